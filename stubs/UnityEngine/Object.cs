// A plain stand-in for the Unity engine: the object model (Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform) with Unity's activation and message rules. PlayerLoop runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aLive = a, bLive = b;
			if (!aLive || !bLive) return aLive == bLive;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied in this stub; a component passed in throws an
			// invalid cast, whereas Unity copies its whole object and returns the copied
			// component.
			var source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = GameObject.CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Value is Component && !(pair.Value is Transform))
					GameObject.Remap((Component)pair.Value, map);
			foreach (GameObject go in copy.Tree())
				if (go.activeInHierarchy) go.Activated(true);
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored here; Unity sets the copy's rotation from it.
			var copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			var go = obj as GameObject;
			// A component passed in is left alone and no OnDestroy is sent, whereas Unity removes
			// the component and sends OnDestroy; a GameObject also goes at once, not at the end of
			// the frame as in Unity.
			if (!go) return;
			foreach (GameObject child in go.Tree().ToList())
			{
				if (child.activeInHierarchy) child.Activated(false);
				child.destroyed = true;
				foreach (Component c in child.components) c.destroyed = true;
				PlayerLoop.objects.Remove(child);
			}
			go.transform.Detach();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene) PlayerLoop.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return inScene && !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			var before = Tree().ToDictionary(go => go, go => go.activeInHierarchy);
			activeSelf = value;
			foreach (var pair in before)
				if (pair.Key.activeInHierarchy != pair.Value) pair.Key.Activated(!pair.Value);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) c.Wake();
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return PlayerLoop.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}

		/// <summary>Calls the named method, private ones too, on every behaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = Component.FindMethod(b.GetType(), methodName);
				// A message with no receiver is skipped silently here; Unity's SendMessage logs an
				// error for it by default.
				if (m == null) continue;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) };
				b.Call(m, args);
			}
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			if (type == typeof(int) && value is IConvertible) return (int)Math.Round(System.Convert.ToDouble(value));
			return System.Convert.ChangeType(value, type);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject go in child.gameObject.Tree())
					yield return go;
		}

		internal void Activated(bool active)
		{
			foreach (Component c in components.ToList())
			{
				if (active) c.Wake();
				else if (c.awoken && c.sendsEnable) c.Send("OnDisable");
			}
		}

		internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, true);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var clone = (Component)Activator.CreateInstance(c.GetType(), true);
				clone.gameObject = copy;
				foreach (FieldInfo f in Fields(c.GetType()))
					f.SetValue(clone, f.GetValue(c));
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, map).transform.Attach(copy.transform);
			return copy;
		}

		/// <summary>Points references inside a copy at the copy, and gives it its own arrays.</summary>
		internal static void Remap(Component clone, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(clone.GetType()))
			{
				object value = f.GetValue(clone);
				Object mapped;
				if (value is Object && map.TryGetValue((Object)value, out mapped))
					f.SetValue(clone, mapped);
				else if (value is Array)
				{
					var array = (Array)((Array)value).Clone();
					for (int i = 0; i < array.Length; i++)
						if (array.GetValue(i) is Object && map.TryGetValue((Object)array.GetValue(i), out mapped))
							array.SetValue(mapped, i);
					f.SetValue(clone, array);
				}
			}
		}

		/// <summary>The fields that a component's own classes declare, down to Component.</summary>
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInParent<T>()
		{
			// Inactive parents are searched too in this stub, while Unity by default only returns
			// components on active objects.
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		/// <summary>OnEnable and OnDisable go to any component but a disabled behaviour.</summary>
		internal bool sendsEnable
		{
			get
			{
				var behaviour = this as Behaviour;
				return ReferenceEquals(behaviour, null) || behaviour.enabled;
			}
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
			if (sendsEnable) Send("OnEnable");
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(Component); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			methods[key] = m;
			return m;
		}

		internal void Send(string message)
		{
			MethodInfo m = FindMethod(GetType(), message);
			if (m != null && m.GetParameters().Length == 0) Call(m, null);
		}

		/// <summary>As in Unity, an exception thrown by a script is logged and the frame goes on.</summary>
		internal object Call(MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (awoken && gameObject.activeInHierarchy) Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.AddInvoke(this, methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			PlayerLoop.invokes.RemoveAll(i => i.owner == this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			// Parent rotation and scale play no part in the world position here, unlike Unity,
			// which applies both.
			get { return _parent != null ? _parent.position + localPosition : localPosition; }
			set { localPosition = _parent != null ? value - _parent.position : value; }
		}

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value); }
		}

		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			Detach();
			if (newParent != null) Attach(newParent);
			position = world;
		}

		internal void Attach(Transform newParent)
		{
			_parent = newParent;
			newParent.children.Add(this);
		}

		internal void Detach()
		{
			if (_parent != null) _parent.children.Remove(this);
			_parent = null;
		}

		public Transform root
		{
			get { return _parent == null ? this : _parent.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string name)
		{
			// Only a direct child's exact name is matched; Unity resolves a slash-separated path
			// through descendants.
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}

		public void SetSiblingIndex(int index)
		{
			if (_parent == null) return;
			_parent.children.Remove(this);
			_parent.children.Insert(Math.Min(index, _parent.children.Count), this);
		}

		public void Translate(Vector3 translation)
		{
			localPosition = localPosition + translation;
		}
	}
}
