// Part of the stand-in for the game engine: the scene, the frame loop and the host's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the engine does around the scripts. The host registers a builder per scene, keeps
	/// prefabs out of the scene, taps the screen, runs frames and starts new play sessions.
	/// </summary>
	public static class Engine
	{
		internal const float step = 0.02f;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly HashSet<Type> scripts = new HashSet<Type>();
		internal static string pendingLoad;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Touch> nextTouches = new List<Touch>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Timer
		{
			public MonoBehaviour owner;
			public float left;
			public Action fire;
			public string invoked;
		}

		/// <summary>
		/// The live objects of the scene, in creation order.
		/// </summary>
		public static IReadOnlyList<GameObject> objects
		{
			get { return scene; }
		}

		/// <summary>
		/// Set once a script called Application.Quit.
		/// </summary>
		public static bool quit { get; internal set; }

		public static void AddScene(string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>
		/// Takes a finished object and its children out of the scene, to be copied by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root))
				scene.Remove(go);
			return root;
		}

		/// <summary>
		/// A touch that begins at this screen point in the next frame.
		/// </summary>
		public static void Tap(Vector2 point)
		{
			nextTouches.Add(new Touch { position = point, phase = TouchPhase.Began });
		}

		public static void Run(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
				Frame();
		}

		/// <summary>
		/// As a fresh launch: the scene emptied, the scripts' static fields back to their
		/// defaults, time and audio running. PlayerPrefs stay.
		/// </summary>
		public static void NewSession()
		{
			foreach (GameObject go in scene.ToArray())
				Remove(go);
			toDestroy.Clear();
			timers.Clear();
			nextTouches.Clear();
			Input.current = new Touch[0];
			pendingLoad = null;
			Application.loadedLevelName = string.Empty;
			quit = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			foreach (Type type in scripts)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		}

		static void Frame()
		{
			Input.current = nextTouches.ToArray();
			nextTouches.Clear();
			Wake(scene.ToArray());
			foreach (MonoBehaviour mb in Scripts(false))
			{
				mb.started = true;
				Call(mb, "Start", null);
			}
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour mb in Scripts(true))
					Call(mb, "FixedUpdate", null);
				foreach (GameObject go in scene.ToArray())
				{
					Rigidbody2D body = go.GetComponent<Rigidbody2D>();
					if (body != null && go.activeInHierarchy)
						go.transform.position = go.transform.position + (Vector3)(body.velocity * step);
				}
			}
			foreach (MonoBehaviour mb in Scripts(true))
				Call(mb, "Update", null);
			float time = step * Time.timeScale;
			foreach (Timer t in timers.ToArray())
			{
				t.left -= time;
				if (t.left <= 0.0001f && timers.Remove(t) && t.owner)
					t.fire();
			}
			Input.current = new Touch[0];
			Flush();
			if (pendingLoad != null)
				Load();
		}

		/// <summary>
		/// Scripts of active objects, each once: not yet started ones, or started ones.
		/// </summary>
		static IEnumerable<MonoBehaviour> Scripts(bool started)
		{
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.started == started && mb.awoken && go.activeInHierarchy && !mb.destroyed)
						yield return mb;
		}

		static void Wake(IEnumerable<GameObject> objects)
		{
			foreach (GameObject go in objects)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.awoken && go.activeInHierarchy && !mb.destroyed)
					{
						mb.awoken = true;
						Call(mb, "Awake", null);
					}
		}

		static void Load()
		{
			string name = pendingLoad;
			pendingLoad = null;
			foreach (GameObject go in scene.ToArray())
			{
				Transform root = go.transform;
				while (root.parent != null)
					root = root.parent;
				if (!root.gameObject.kept)
					Remove(go);
			}
			Application.loadedLevelName = name;
			builders[name]();
			Wake(scene.ToArray());
			foreach (GameObject go in scene.ToArray())
				Send(go, "OnLevelWasLoaded", null);
			Flush();
		}

		static void Flush()
		{
			while (toDestroy.Count > 0)
			{
				Object[] list = toDestroy.ToArray();
				toDestroy.Clear();
				foreach (Object o in list)
				{
					if (o is GameObject go)
						Remove(go);
					else if (o is Component c)
					{
						c.gameObject.components.Remove(c);
						c.destroyed = true;
					}
				}
			}
			timers.RemoveAll(t => t.owner.destroyed);
		}

		static void Remove(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root))
			{
				go.destroyed = true;
				scene.Remove(go);
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			root.transform.parent = null;
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Hierarchy(child.gameObject))
					yield return go;
		}

		internal static void Send(GameObject go, string methodName, object value)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb)
					Call(mb, methodName, value);
		}

		/// <summary>
		/// Calls a script's method by name, private ones too; a script without it is skipped.
		/// </summary>
		internal static object Call(MonoBehaviour mb, string methodName, object value)
		{
			Type type = mb.GetType();
			if (!methods.TryGetValue((type, methodName), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				methods[(type, methodName)] = method;
			}
			if (method == null)
				return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Schedule(MonoBehaviour owner, float delay, Action fire, string invoked = null)
		{
			timers.Add(new Timer { owner = owner, left = delay, fire = fire, invoked = invoked });
		}

		internal static void Cancel(MonoBehaviour owner, string invoked)
		{
			timers.RemoveAll(t => t.owner == owner && t.invoked == invoked);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				Schedule(owner, routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Resume(owner, routine));
		}

		/// <summary>
		/// Copies a hierarchy: each component's fields, each array its own, and every reference
		/// to an object inside the hierarchy pointing at its copy. The copy wakes at once.
		/// </summary>
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<GameObject> originals = Hierarchy(original).ToList();
			foreach (GameObject go in originals)
			{
				GameObject copy = (GameObject)go.Copy();
				copy.kept = false;
				copy.components = new List<Component>();
				map[go] = copy;
				foreach (Component c in go.components)
				{
					Component cc = (Component)c.Copy();
					map[c] = cc;
					copy.components.Add(cc);
				}
			}
			foreach (GameObject go in originals)
			{
				GameObject copy = (GameObject)map[go];
				foreach (Component c in copy.components)
				{
					RemapFields(c, c.GetType(), map);
					if (c is MonoBehaviour mb)
						mb.awoken = mb.started = false;
				}
				copy.transform = (Transform)map[go.transform];
				copy.transform.children = go.transform.children.Select(t => (Transform)map[t]).ToList();
				scene.Add(copy);
			}
			GameObject result = (GameObject)map[original];
			result.name = original.name + "(Clone)";
			result.transform.parent = null;
			result.transform.position = position;
			result.transform.rotation = rotation;
			Wake(originals.Select(go => (GameObject)map[go]));
			return result;
		}

		static void RemapFields(object target, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != typeof(Object) && t != typeof(ValueType); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(target, Remap(f.GetValue(target), map));
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null)
				return null;
			if (map.TryGetValue(value, out object copy))
				return copy;
			if (value is Array array)
			{
				Array arrayCopy = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++)
					arrayCopy.SetValue(Remap(array.GetValue(i), map), i);
				return arrayCopy;
			}
			Type type = value.GetType();
			if (type.IsValueType && !type.IsPrimitive && !type.IsEnum && type.Namespace != "UnityEngine")
				RemapFields(value, type, map);
			return value;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// Every frame lasts 0.02 s of game time, scaled.
		/// </summary>
		public static float deltaTime
		{
			get { return Engine.step * timeScale; }
		}
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	/// <summary>
	/// The touches of the current frame only.
	/// </summary>
	public static class Input
	{
		internal static Touch[] current = new Touch[0];

		public static Touch[] touches
		{
			get { return (Touch[])current.Clone(); }
		}

		public static int touchCount
		{
			get { return current.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return current[index];
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLoad = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Console.WriteLine("[quit]");
		}
	}

	/// <summary>
	/// Kept in memory for the whole process; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string s ? s : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		/// <summary>
		/// For the host: as a fresh install.
		/// </summary>
		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}
