// Stand-in for the Unity engine, the host of the game's scripts (not rebuilt): only the members the
// scripts call, plus Engine, through which the host program loads scenes, runs frames and presses keys.
// Messages (Awake, OnEnable, OnDisable, Start, Update, FixedUpdate) go out by reflection, as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] BuildList = new string[0];
		public static Action<int> Builder;
		public static string Scene = "";
		public static readonly List<GameObject> Roots = new List<GameObject>();
		public const float Step = 1 / 60f;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Tuple<Component, IEnumerator>> routines = new List<Tuple<Component, IEnumerator>>();
		internal static readonly List<Tuple<Component, string, float>> invokes = new List<Tuple<Component, string, float>>();
		static bool loading;

		// An object that stands outside the scene until Instantiate clones it in.
		public static GameObject Prefab(string name)
		{
			GameObject g = new GameObject(name);
			Roots.Remove(g);
			return g;
		}

		public static void Press(KeyCode key) { keys.Add(key); }

		public static void Load(int i)
		{
			foreach (GameObject g in Roots.ToArray())
				if (!g.kept) Object.Destroy(g);
			Scene = BuildList[i];
			loading = true;
			try { Builder(i); }
			finally { loading = false; }
			foreach (GameObject g in Roots.ToArray()) Refresh(g);
		}

		public static void Frame()
		{
			List<Component> fresh;
			while ((fresh = Live().FindAll(c => !c.started)).Count > 0)
				foreach (Component c in fresh)
					if (c.on && !c.started) { c.started = true; Call(c, "Start"); }
			// FixedUpdate runs exactly once a frame while timeScale is above zero, whereas Unity
			// runs it on its own fixed clock, zero or more times a frame.
			if (Time.timeScale > 0)
				foreach (Component c in Live()) if (c.on) Call(c, "FixedUpdate");
			foreach (Component c in Live()) if (c.on && c.started) Call(c, "Update");
			// Every yielded value, WaitForSeconds as much as null, waits exactly one frame here,
			// whereas Unity honours the wait. A routine also ends once its component is merely
			// disabled, while Unity stops coroutines on deactivation but not on disabling.
			foreach (var r in routines.ToArray())
				if (!r.Item1.on || !r.Item2.MoveNext()) routines.Remove(r);
			Time.time += Time.deltaTime;
			foreach (var v in invokes.ToArray())
				if (v.Item3 <= Time.time)
				{
					invokes.Remove(v);
					if (v.Item1.on) Call(v.Item1, v.Item2);
				}
			keys.Clear();
		}

		// Every object of the scene, parents before their children.
		public static List<GameObject> All()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject g in Roots.ToArray()) Walk(g.transform, all);
			return all;
		}

		static void Walk(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform c in t.children) Walk(c, all);
		}

		static List<Component> Live()
		{
			List<Component> live = new List<Component>();
			foreach (GameObject g in All()) live.AddRange(g.components.FindAll(c => c.on));
			return live;
		}

		internal static bool Call(Component c, string method, object value = null)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			return true;
		}

		// Sends Awake, OnEnable and OnDisable to the components whose state has changed.
		internal static void Refresh(GameObject g)
		{
			// While a scene is being built, Awake and OnEnable are held back until the build ends,
			// whereas Unity's AddComponent calls Awake at once.
			if (loading) return;
			bool live = g.activeInHierarchy;
			foreach (Component c in g.components.ToArray())
			{
				if (live && !c.awoken) { c.awoken = true; Call(c, "Awake"); }
				bool on = live && c.Enabled;
				if (on != c.on) { c.on = on; Call(c, on ? "OnEnable" : "OnDisable"); }
			}
			foreach (Transform t in g.transform.children.ToArray()) Refresh(t.gameObject);
		}
	}

	public class Object
	{
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		public override string ToString() { return name; }

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Clone(original, map);
			foreach (object o in map.Values)
				for (Type t = o.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(o);
						if (v is Object && map.ContainsKey(v)) f.SetValue(o, map[v]);
						else if (v is Object[] a)
						{
							Array b = (Array)a.Clone();
							for (int i = 0; i < a.Length; i++)
								if (a[i] != null && map.ContainsKey(a[i])) b.SetValue(map[a[i]], i);
							f.SetValue(o, b);
						}
					}
			copy.name = original.name + "(Clone)";
			copy.transform._parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Roots.Add(copy);
			Engine.Refresh(copy);
			return copy;
		}

		static GameObject Clone(GameObject g, Dictionary<object, object> map)
		{
			GameObject c = (GameObject)g.MemberwiseClone();
			map[g] = c;
			c.components = new List<Component>();
			foreach (Component k in g.components)
			{
				Component kc = (Component)k.MemberwiseClone();
				kc.awoken = kc.on = kc.started = false;
				map[k] = kc;
				c.components.Add(kc);
			}
			Transform t = (Transform)map[g.transform];
			t.children = new List<Transform>();
			foreach (Transform child in g.transform.children)
			{
				Clone(child.gameObject, map);
				t.children.Add((Transform)map[child]);
			}
			return c;
		}

		// Takes the object out of the scene and out of its parent at once.
		public static void Destroy(Object o)
		{
			// Takes effect at once and accepts only game objects, so passing a component throws an
			// invalid cast. Unity also destroys components and delays destruction until the end of
			// the frame.
			GameObject g = (GameObject)o;
			if (g.transform._parent != null) g.transform._parent.children.Remove(g.transform);
			g.transform._parent = null;
			Engine.Roots.Remove(g);
			Engine.Refresh(g);
		}

		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public Transform transform;
		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Roots.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform._parent != null ? transform._parent.gameObject.activeInHierarchy : Engine.Roots.Contains(this)); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Engine.Refresh(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T>() where T : class { return components.FindAll(c => c is T).ConvertAll(c => c as T).ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			Engine.Refresh(this);
			return c;
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name, whereas Unity reads a name containing slashes as a path.
			foreach (GameObject g in Engine.All()) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public void SendMessage(string method, object value = null)
		{
			bool got = false;
			foreach (Component c in components.ToArray()) got |= Engine.Call(c, method, value);
			if (!got) Debug.Log("SendMessage " + method + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, on, started;
		internal virtual bool Enabled { get { return true; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal override bool Enabled { get { return _enabled; } }
		public bool enabled { get { return _enabled; } set { _enabled = value; Engine.Refresh(gameObject); } }
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.routines.Add(Tuple.Create((Component)this, routine));
		}

		public void Invoke(string method, float delay)
		{
			Engine.invokes.Add(Tuple.Create((Component)this, method, Time.time + delay));
		}
	}

	public class Transform : Component
	{
		internal Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// A child set under a new parent goes to the end of its children.
		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null) _parent.children.Remove(this); else Engine.Roots.Remove(gameObject);
				_parent = value;
				if (value != null) value.children.Add(this); else Engine.Roots.Add(gameObject);
				Engine.Refresh(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			Func<float, float> s = d => (float)Math.Sin(d * Math.PI / 360), c = d => (float)Math.Cos(d * Math.PI / 360);
			return new Quaternion(0, s(y), 0, c(y)) * new Quaternion(s(x), 0, 0, c(x)) * new Quaternion(0, 0, s(z), c(z));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format("({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		// Hue, saturation and value each drawn from 0 to 1; opaque.
		public static Color ColorHSV()
		{
			float h = (float)rng.NextDouble() * 6, s = (float)rng.NextDouble(), v = (float)rng.NextDouble();
			int i = (int)h % 6;
			float f = h - (int)h, p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
			return new Color(new[] { v, q, p, p, t, v }[i], new[] { t, v, v, q, p, p }[i], new[] { p, p, t, v, v, q }[i], 1);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		internal static float time;
		/// <summary>
		/// A fixed step of 1/60 s scaled by timeScale, whereas Unity's deltaTime follows the real
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}

	public class AudioListener : Behaviour { public static float volume = 1; }
	public class AudioSource : Behaviour { public float volume = 1; }

	// Kept in memory; a missing key reads 0.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> Saved = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static int GetInt(string key) { return Saved.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Saved.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static void SetInt(string key, int value) { Saved[key] = value; }
		public static void SetFloat(string key, float value) { Saved[key] = value; }
	}

	public static class Application
	{
		/// <summary>
		/// Loads at once, inside the call, whereas Unity completes a scene load in a following
		/// frame.
		/// </summary>
		public static void LoadLevel(int index) { Engine.Load(index); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }
	public class Rigidbody : Component { }
	public class CharacterJoint : Component { public Rigidbody connectedBody; }
	public class MeshRenderer : Component { public bool enabled = true; }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public override string ToString() { return color.ToString(); }
	}

	public class Sprite : Object { }

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(0.196f, 0.196f, 0.196f, 1);
	}

	public class Toggle : Behaviour { public bool isOn; }
	public class Slider : Behaviour { public float value; }
	public class Button : Behaviour { public bool interactable = true; }
	public class Image : Behaviour { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Engine.Scene }; }
	}
}

namespace UnityEngine.Advertisements
{
	// The scripts name this namespace and call nothing in it.
	public static class Advertisement { }
}
