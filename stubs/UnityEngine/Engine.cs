// Stand-in of the Unity engine (UnityEngine): the frame loop, time, input, scenes, saved values,
// resources and the console. Plain own code, only the members that the scripts, the example and
// the tests call. The host (a test or the example) builds the scene, then calls Engine.Step or
// Engine.Run; Engine.Reset empties the scene between tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static string levelToLoad;
		internal static double clock;
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		/// <summary>One frame: Start, the mouse press, Update and FixedUpdate, contacts, due invokes, then destroys and a level load.</summary>
		public static void Step()
		{
			// Every frame lasts exactly FrameTime scaled by timeScale, unlike Unity, where
			// deltaTime is the measured time of the last frame.
			Time.deltaTime = FrameTime * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started)
				{
					b.started = true;
					Message(b, "Start", null, false);
				}
			Camera cam = Camera.main;
			if (Input.GetMouseButtonDown(0) && cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.PositiveInfinity))
				hit.collider.gameObject.SendMessage("OnMouseDown");
			// FixedUpdate runs exactly once per frame, right after every Update, unlike Unity,
			// which runs it on its own fixed timestep, zero or more times a frame.
			foreach (string name in new[] { "Update", "FixedUpdate" })
				foreach (MonoBehaviour b in Behaviours())
					if (b.started)
						Message(b, name, null, false);
			Contacts();
			foreach (Invocation i in invokes.Where(i => i.due <= clock + 1e-6).ToList())
			{
				if (i.rate > 0)
					i.due += i.rate;
				else
					invokes.Remove(i);
				if (!i.target.dead)
					Message(i.target, i.method, null, true);
			}
			EndOfFrame();
			Input.EndFrame();
		}

		/// <summary>Steps frames for that many seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--)
				Step();
		}

		/// <summary>Empties the scene and the engine's state, for the next test.</summary>
		public static void Reset()
		{
			foreach (GameObject g in scene)
				g.destroyed = true;
			scene.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			contacts.Clear();
			levelToLoad = null;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			clock = 0;
			Input.mousePosition = Vector3.zero;
			Input.SetMouseButton(0, false);
			Input.EndFrame();
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (MonoBehaviour b in scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (b.enabled && !b.dead && b.gameObject.activeInHierarchy)
					yield return b;
		}

		internal static List<Collider> Colliders() =>
			scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => !c.dead).ToList();

		/// <summary>Enter when two boxes start to overlap, exit when they part.</summary>
		static void Contacts()
		{
			var live = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			// Any two colliders on different objects make a contact here even with no Rigidbody,
			// unlike Unity, where at least one of the pair needs a Rigidbody for these messages.
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].gameObject != live[j].gameObject && Overlap(live[i], live[j]))
						now.Add((live[i], live[j]));
			foreach (var (a, b) in now.Where(p => contacts.Add(p)).ToList())
				if (a.isTrigger || b.isTrigger)
				{
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
				else
				{
					a.gameObject.SendMessage("OnCollisionEnter", new Collision(b));
					b.gameObject.SendMessage("OnCollisionEnter", new Collision(a));
				}
			// Only triggers get an exit message here, unlike Unity, which also sends
			// OnCollisionExit when two colliding objects part.
			foreach (var (a, b) in contacts.Where(p => !now.Contains(p)).ToList())
			{
				contacts.Remove((a, b));
				if ((a.isTrigger || b.isTrigger) && !a.dead && !b.dead && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
				{
					a.gameObject.SendMessage("OnTriggerExit", b);
					b.gameObject.SendMessage("OnTriggerExit", a);
				}
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			a.Box(out Vector3 amin, out Vector3 amax);
			b.Box(out Vector3 bmin, out Vector3 bmax);
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		static void EndOfFrame()
		{
			foreach (Object o in destroyQueue.ToList())
				Kill(o);
			destroyQueue.Clear();
			if (levelToLoad == null)
				return;
			foreach (GameObject g in scene.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
				Kill(g);
			Application.loadedLevelName = levelToLoad;
			levelToLoad = null;
		}

		static void Kill(Object o)
		{
			if (o is Component c)
			{
				c.removed = true;
				c.gameObject?.components.Remove(c);
			}
			else if (o is GameObject g && !g.destroyed)
			{
				g.transform.parent?.children.Remove(g.transform);
				foreach (GameObject d in g.GetComponentsInChildren<Transform>().Select(t => t.gameObject).ToList())
				{
					d.destroyed = true;
					scene.Remove(d);
				}
				invokes.RemoveAll(i => i.target.dead);
			}
		}

		/// <summary>Calls a method found by name, any access, with or without its one argument.</summary>
		internal static void Message(MonoBehaviour target, string name, object arg, bool logMissing)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null)
			{
				if (logMissing)
					Debug.LogError("Trying to Invoke method: " + type.Name + "." + name + " couldn't be called.");
				return;
			}
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
				args = new[] { arg is IConvertible && ps[0].ParameterType.IsPrimitive ? Convert.ChangeType(arg, ps[0].ParameterType) : arg };
			m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>The host places the mouse and presses or releases a button between frames.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly bool[] held = new bool[3], before = new bool[3];

		public static void SetMouseButton(int button, bool pressed) => held[button] = pressed;
		public static bool GetMouseButton(int button) => held[button];
		public static bool GetMouseButtonDown(int button) => held[button] && !before[button];
		public static bool GetMouseButtonUp(int button) => !held[button] && before[button];
		internal static void EndFrame() => held.CopyTo(before, 0);
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size in this stub, unlike Unity, where Screen.width and Screen.height give the
		/// real window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Takes effect at the end of the frame: every object not kept on load goes.</summary>
		public static void LoadLevel(string name) => Engine.levelToLoad = name;

		/// <summary>Opens nothing; logs the address.</summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetString(string key, string value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	/// <summary>Loads the file of that base name from Resources beside the program.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (!loaded.TryGetValue(path, out Object asset))
			{
				string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
				string file = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
					.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
				switch (Path.GetExtension(file))
				{
					case ".png": asset = new Sprite { name = path }; break;
					case ".wav": asset = new AudioClip { name = path }; break;
					case ".prefab": asset = new GameObject(path, false); break;
				}
				loaded[path] = asset;
			}
			return asset;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}
}
