// Stand-in of the Unity engine (UnityEngine): objects, game objects, components and transforms.
// Plain own code, only the members that the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		internal bool keepOnLoad;
		public virtual string name { get; set; }

		/// <summary>False when null or destroyed.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.dead;
		internal virtual bool dead => destroyed;

		/// <summary>Copies a game object with its children and components into the scene, named "name(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			// Anything but a game object throws here. Unity also clones a component, together with
			// its game object.
			if (!(original is GameObject go))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = go.CloneInto(null);
			copy.name = go.name + "(Clone)";
			copy.WakeTree();
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		/// <summary>Enters the current scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform { go = this };
			components.Add(transform);
			if (inScene)
				Engine.scene.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				WakeTree();
		}

		/// <summary>Awake for every component of an active object of this tree that has not had it.</summary>
		internal void WakeTree()
		{
			if (!inScene || !activeInHierarchy)
				return;
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour b && !b.awoken)
				{
					b.awoken = true;
					Engine.Message(b, "Awake", null, false);
				}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.WakeTree();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (components.All(c => !r.type.IsInstanceOfType(c)))
					AddComponent((Component)Activator.CreateInstance(r.type));
			return (T)AddComponent(new T());
		}

		internal Component AddComponent(Component c)
		{
			c.go = this;
			components.Add(c);
			WakeTree();
			return c;
		}

		public T GetComponent<T>() where T : class => components.Where(c => !c.dead).OfType<T>().FirstOrDefault();

		/// <summary>This object first, then its children, depth first.</summary>
		public T GetComponentInChildren<T>() where T : class => GetComponentsInChildren<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>() where T : class
		{
			var found = components.Where(c => !c.dead).OfType<T>().ToList();
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		/// <summary>Calls the named method, with or without its one argument, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Message(b, methodName, value, false);
		}

		/// <summary>The first active object of that name in the scene.</summary>
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

		internal GameObject CloneInto(Transform parent)
		{
			var copy = new GameObject(name, true) { tag = tag, active = active };
			copy.transform.parentRaw = parent;
			parent?.children.Add(copy.transform);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform) && !c.dead))
				copy.components.Add(c.CopyFor(copy));
			foreach (Transform child in transform.children)
				child.gameObject.CloneInto(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool removed;
		internal override bool dead => removed || go == null || go.destroyed;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() where T : class => go.GetComponent<T>();

		internal Component CopyFor(GameObject owner)
		{
			// This is a shallow copy, so fields pointing into the original tree still point there.
			// Unity redirects them to the copied objects.
			var copy = (Component)MemberwiseClone();
			copy.go = owner;
			if (copy is MonoBehaviour b)
				b.awoken = b.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the named method after that many seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Engine.clock + time, rate = repeatRate });

		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Transform : Component, IEnumerable
	{
		internal Transform parentRaw;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>The parent's position plus the local position.</summary>
		public Vector3 position
		{
			// Parent rotation and scale are ignored here, while Unity applies both.
			get => parentRaw == null ? localPosition : parentRaw.position + localPosition;
			set => localPosition = parentRaw == null ? value : value - parentRaw.position;
		}

		public Quaternion rotation
		{
			get => parentRaw == null ? localRotation : parentRaw.rotation * localRotation;
			set => localRotation = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentRaw;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentRaw?.children.Remove(this);
				parentRaw = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount => children.Count;
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
	}
}
