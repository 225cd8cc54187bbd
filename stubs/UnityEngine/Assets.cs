// A plain stand-in for the Unity engine: Resources and the asset and media components. Prefabs
// and text assets are the project's own, read from the Resources folder in Application.dataPath;
// art that the project does not hold comes back as a blank placeholder named after its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>Each prefab is a line group of this file: "path | object under it | components | field=objects".</summary>
		public const string PrefabFile = "Prefabs.txt";
		static Dictionary<string, GameObject> prefabs;

		static string Folder
		{
			get { return Path.Combine(Application.dataPath, "Resources"); }
		}

		public static Object Load(string path)
		{
			GameObject prefab;
			if (Prefabs().TryGetValue(path, out prefab)) return prefab;
			return LoadText(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			Object found = Load(path);
			if (found is T || typeof(T) == typeof(GameObject) || typeof(T) == typeof(TextAsset)) return found as T;
			// Unity's Resources.Load<T> gives null for a path with no asset of that type; this
			// stub instead builds a blank instance of T named after the path.
			var placeholder = (T)Activator.CreateInstance(typeof(T));
			placeholder.name = path;
			return placeholder;
		}

		static TextAsset LoadText(string path)
		{
			string folder = Path.Combine(Folder, Path.GetDirectoryName(path));
			if (!Directory.Exists(folder)) return null;
			string file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault(f => Path.GetFileName(f) != PrefabFile);
			return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) };
		}

		static Dictionary<string, GameObject> Prefabs()
		{
			if (prefabs != null) return prefabs;
			prefabs = new Dictionary<string, GameObject>();
			string file = Path.Combine(Folder, PrefabFile);
			if (!File.Exists(file)) return prefabs;
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
				string[] cols = line.Split('|').Select(c => c.Trim()).ToArray();
				GameObject root;
				if (!prefabs.TryGetValue(cols[0], out root))
					prefabs[cols[0]] = root = new GameObject(Path.GetFileName(cols[0]), false);
				GameObject go = Child(root, cols[1]);
				Component last = null;
				foreach (string type in cols.Length > 2 ? cols[2].Split(',') : new string[0])
					if (type.Trim().Length > 0) last = go.AddComponent(FindType(type.Trim()));
				foreach (string assignment in cols.Skip(3))
				{
					string[] kv = assignment.Split('=');
					FieldInfo field = last.GetType().GetField(kv[0].Trim(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					Type element = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
					Object[] values = kv[1].Split(',').Select(n => Reference(Child(root, n.Trim()), element)).ToArray();
					if (field.FieldType.IsArray)
					{
						Array array = Array.CreateInstance(element, values.Length);
						Array.Copy(values, array, values.Length);
						field.SetValue(last, array);
					}
					else
						field.SetValue(last, values[0]);
				}
			}
			return prefabs;
		}

		static GameObject Child(GameObject root, string path)
		{
			GameObject go = root;
			if (path == ".") return go;
			foreach (string part in path.Split('/'))
			{
				Transform child = go.transform.FindChild(part);
				if (child == null)
				{
					child = new GameObject(part, false).transform;
					child.Attach(go.transform);
				}
				go = child.gameObject;
			}
			return go;
		}

		static Object Reference(GameObject go, Type type)
		{
			if (type == typeof(GameObject)) return go;
			return go.components.FirstOrDefault(type.IsInstanceOfType) ?? go.AddComponent(type);
		}

		static Type FindType(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name);
				if (type != null && typeof(Component).IsAssignableFrom(type)) return type;
			}
			throw new TypeLoadException(name);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool mute;
		bool paused;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			// In Unity isPlaying turns false once a non-looping clip finishes; here it stays true
			// until Pause, since no audio is ever played.
			isPlaying = true;
			paused = false;
		}

		public void Pause()
		{
			if (!isPlaying) return;
			isPlaying = false;
			paused = true;
		}

		public void UnPause()
		{
			if (!paused) return;
			isPlaying = true;
			paused = false;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		/// <summary>A trigger stays set until a transition would consume it.</summary>
		public void SetTrigger(string name)
		{
			bools[name] = true;
		}
	}
}
