// A plain stand-in for the Unity engine: its value types, math, random numbers, input and the
// immediate-mode GUI, answering from what the host presses and types for a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// This stub's identity carries no components; Unity's identity is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>An int between min and max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}

		/// <summary>A float between min and max, both included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed in this stub; Unity reports the actual window or display size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum KeyCode
	{
		None = 0,
		R = 114
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>The host presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}

		internal static void EndFrame()
		{
			pressed.Clear();
		}
	}

	/// <summary>Immediate-mode GUI: a field answers the text the host typed, a button the label it pressed, for one frame.</summary>
	public static class GUI
	{
		static string typed;
		static string pressedButton;

		public static void Type(string text)
		{
			typed = text;
		}

		public static void Press(string buttonText)
		{
			pressedButton = buttonText;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			string result = typed ?? text;
			return result.Length > maxLength ? result.Substring(0, maxLength) : result;
		}

		public static bool Button(Rect position, string text)
		{
			return pressedButton == text;
		}

		internal static void EndFrame()
		{
			typed = null;
			pressedButton = null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class UnassignedReferenceException : Exception
	{
	}
}
