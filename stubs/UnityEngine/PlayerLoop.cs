// A plain stand-in for the Unity engine: the player loop that the host calls one frame at a time,
// with Time, coroutines, Invoke and the tweens of the plugin stand-ins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Tween> tweens = new List<Tween>();
		static readonly List<Action> nextFrame = new List<Action>();

		public static int frameCount { get; private set; }

		/// <summary>One frame: Time, Start, Update, coroutines, Invokes, tweens, then OnGUI.</summary>
		public static void RunFrame(float deltaTime = 1f / 60f)
		{
			frameCount++;
			Time.Advance(deltaTime);
			foreach (Behaviour b in Live().Where(b => !b.started).ToList())
				if (StillLive(b))
				{
					b.started = true;
					b.Send("Start");
				}
			foreach (Behaviour b in Live().ToList())
				if (StillLive(b)) b.Send("Update");
			foreach (Routine r in routines.ToList())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.Ready()) r.Step();
			foreach (Invocation i in invokes.Where(i => Time.time >= i.time).ToList())
			{
				if (i.repeat >= 0) i.time += Math.Max(i.repeat, 0.0001f);
				else invokes.Remove(i);
				if (!i.owner) continue;
				MethodInfo m = Component.FindMethod(i.owner.GetType(), i.method);
				if (m != null) i.owner.Call(m, null);
			}
			foreach (Tween t in tweens.ToList())
				if (!t.target || t.Step()) tweens.Remove(t);
			List<Action> due = nextFrame.ToList();
			nextFrame.Clear();
			foreach (Action a in due) a();
			foreach (Behaviour b in Live().ToList())
				if (StillLive(b)) b.Send("OnGUI");
			Input.EndFrame();
			GUI.EndFrame();
		}

		/// <summary>Runs frames until the given seconds of unscaled time have passed.</summary>
		public static void Run(float seconds, float deltaTime = 1f / 60f)
		{
			for (float t = 0; t < seconds; t += deltaTime)
				RunFrame(deltaTime);
		}

		/// <summary>Clears the scene and the engine's state, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) Object.Destroy(go);
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			tweens.Clear();
			nextFrame.Clear();
			Time.Reset();
			SceneManagement.SceneManager.LoadScene(0);
		}

		static IEnumerable<Behaviour> Live()
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<Behaviour>()
				.Where(b => b.enabled && b.awoken);
		}

		/// <summary>A behaviour that an earlier call of the frame disabled, hid or destroyed is skipped.</summary>
		static bool StillLive(Behaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Later(Action action)
		{
			nextFrame.Add(action);
		}

		internal static void AddTween(Tween tween)
		{
			tweens.Add(tween);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner, body = routine };
			if (r.Step()) routines.Add(r);
			return new Coroutine();
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float time, repeat;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			Func<bool> ready;

			public bool Ready()
			{
				return ready();
			}

			/// <summary>Runs to the next yield; false once the coroutine has ended.</summary>
			public bool Step()
			{
				try
				{
					if (!body.MoveNext())
					{
						routines.Remove(this);
						return false;
					}
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					routines.Remove(this);
					return false;
				}
				object current = body.Current;
				int frame = frameCount;
				if (current is WaitForSeconds)
				{
					float until = Time.time + ((WaitForSeconds)current).seconds;
					ready = () => Time.time >= until;
				}
				else if (current is AsyncOperation)
					ready = () => ((AsyncOperation)current).isDone;
				else
					ready = () => frameCount > frame;
				return true;
			}
		}
	}

	/// <summary>A value moved over time on the player loop, for the LeanTween and iTween stand-ins.</summary>
	internal class Tween
	{
		public GameObject target;
		public float duration, delay, elapsed;
		public bool unscaled;
		public Func<Action<float>> begin;
		public Action onComplete;
		Action<float> apply;

		/// <summary>Moves the value on; true once it has reached its end.</summary>
		public bool Step()
		{
			elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
			if (elapsed < delay) return false;
			if (apply == null) apply = begin();
			float f = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
			apply(f);
			if (f < 1) return false;
			if (onComplete != null) onComplete();
			return true;
		}

		public static float Lerp(float from, float to, float f)
		{
			return from + (to - from) * f;
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float f)
		{
			return from + (to - from) * f;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float unscaledTime { get; private set; }

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			timeScale = 1;
			deltaTime = time = unscaledDeltaTime = unscaledTime = 0;
		}
	}

	public class YieldInstruction
	{
	}

	public class Coroutine : YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
