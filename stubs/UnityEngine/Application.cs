// A plain stand-in for the Unity engine: Application, Debug, PlayerPrefs (kept in a file under
// persistentDataPath) and WWW for jar:file URLs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXPlayer = 1,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		/// <summary>This runs as the desktop player; a host may play another device.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		/// <summary>The device's network state, which the host may set.</summary>
		public static NetworkReachability internetReachability { get; set; } =
			NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		/// <summary>The folder that holds the game's data in the build output.</summary>
		public static string dataPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Data"); }
		}

		public static string persistentDataPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "PersistentData"); }
		}

		/// <summary>The device would open the address; here it is logged.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		internal static void Raise(string condition, string stackTrace, LogType type)
		{
			if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Write(Convert.ToString(message), "", LogType.Log);
		}

		public static void LogError(object message)
		{
			Write(Convert.ToString(message), "", LogType.Error);
		}

		public static void LogException(Exception exception)
		{
			Write(exception.GetType().Name + ": " + exception.Message + " " + (exception.StackTrace ?? "").Split('\n')[0].Trim(), exception.StackTrace ?? "", LogType.Exception);
		}

		static void Write(string message, string stackTrace, LogType type)
		{
			Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
			Application.Raise(message, stackTrace, type);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string>();
				return prefs;
			}
		}

		static string Get(string key, string kind)
		{
			string value;
			return Prefs.TryGetValue(key, out value) && value.StartsWith(kind) ? value.Substring(kind.Length) : null;
		}

		static void Set(string key, string value)
		{
			Prefs[key] = value;
			Save();
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value = Get(key, "i:");
			return value == null ? defaultValue : int.Parse(value);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, "i:" + value);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, "s:") ?? defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, "s:" + value);
		}

		public static bool HasKey(string key)
		{
			return Prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		/// <summary>Writes the preferences to disk; the setters call it too, so nothing is lost when the host stops.</summary>
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
		}
	}

	/// <summary>Reads the entry of an APK (a zip) that a jar:file URL names; the load ends at once.</summary>
	public class WWW
	{
		public bool isDone { get; private set; }
		public byte[] bytes { get; private set; }
		public string error { get; private set; }

		public WWW(string url)
		{
			bytes = new byte[0];
			isDone = true;
			try
			{
				if (url.StartsWith("jar:file://"))
				{
					string[] parts = url.Substring("jar:file://".Length).Split(new[] { "!/" }, 2, StringSplitOptions.None);
					using (ZipArchive apk = ZipFile.OpenRead(parts[0]))
					using (var entry = new MemoryStream())
					{
						apk.GetEntry(parts[1]).Open().CopyTo(entry);
						bytes = entry.ToArray();
					}
				}
				else
					error = "Cannot reach " + url;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}
}
