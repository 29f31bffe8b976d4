// Stand-in for the Unity engine: named objects in a hierarchy, components, and the frame loop that
// calls the scripts by name. There is no renderer: positions, scales, texts and colours are kept so
// that a host can print them. Only the members that src/ and its start call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static Object Instantiate(Object original, Vector2 position, Quaternion rotation)
		{
			return Instantiate(original, position, rotation, null);
		}

		// Copies the object with its children, its components and their field values.
		public static Object Instantiate(Object original, Vector2 position, Quaternion rotation, Transform parent)
		{
			GameObject copy = ((GameObject)original).Clone(parent);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			return copy;
		}

		// As in Unity, the object goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.doomed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.roots.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Finds an active object by name, or by the end of its path ("Field1/Point/P3").
		public static GameObject Find(string path) { return Engine.Find(path, false); }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { activeSelf = activeSelf };
			copy.transform.SetParent(parent);
			copy.transform.localScale = transform.localScale;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component c in components) copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal Component CopyTo(GameObject go)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	// World positions add up along the parents without their scale; a scale of zero hides an object
	// and its children from Physics2D.
	public class Transform : Component
	{
		public Vector2 localPosition;
		public Vector2 localScale = new Vector2(1, 1);
		internal List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }

		public Vector2 position
		{
			get { return parent == null ? localPosition : new Vector2(parent.position.x + localPosition.x, parent.position.y + localPosition.y); }
			set { localPosition = parent == null ? value : new Vector2(value.x - parent.position.x, value.y - parent.position.y); }
		}

		internal Vector2 lossyScale
		{
			get { return parent == null ? localScale : new Vector2(parent.lossyScale.x * localScale.x, parent.lossyScale.y * localScale.y); }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		// Keeps the world position, as Unity does.
		public void SetParent(Transform p)
		{
			Vector2 world = position;
			if (parent != null) parent.children.Remove(this); else Engine.roots.Remove(gameObject);
			parent = p;
			if (p != null) p.children.Add(this); else Engine.roots.Add(gameObject);
			position = world;
		}

		// A path below this transform; inactive children are found too.
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string n in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == n);
				if (t == null) return null;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }
	}

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition;
	}

	// The player loop: the host runs it one frame at a time.
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator it; public int frame; public double until; }

		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static Action pending;
		static List<Routine> routines = new List<Routine>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frameCount;
		static double clock;
		public static bool quit;

		// Every object of the scene that is active in the hierarchy (or every one), parents first.
		public static IEnumerable<GameObject> Active(bool all = false)
		{
			foreach (GameObject r in roots.ToList())
			{
				foreach (GameObject g in Walk(r, all)) yield return g;
			}
		}

		static IEnumerable<GameObject> Walk(GameObject g, bool all)
		{
			if (!g.activeSelf && !all) yield break;
			yield return g;
			foreach (Transform c in g.transform.children.ToList())
			{
				foreach (GameObject x in Walk(c.gameObject, all)) yield return x;
			}
		}

		// An object whose name, or the end of whose path, is the given path.
		public static GameObject Find(string path, bool all)
		{
			string[] names = path.Split('/');
			return Active(all).FirstOrDefault(g =>
			{
				Transform t = g.transform;
				for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
				{
					if (t == null || t.name != names[i]) return false;
				}
				return true;
			});
		}

		static List<MonoBehaviour> Live()
		{
			return Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Alive(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		public static void Frame(float dt)
		{
			if (pending != null)
			{
				foreach (GameObject r in roots.ToList()) Remove(r);
				Action build = pending;
				pending = null;
				build();
			}
			frameCount++;
			clock += dt;
			Time.deltaTime = dt;
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour b in live.Where(b => !b.awoken)) { b.awoken = true; Call(b, "Awake"); Call(b, "OnApplicationPause", false); }
			foreach (MonoBehaviour b in live.Where(b => !b.started && Alive(b))) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in live) if (Alive(b)) Call(b, "FixedUpdate");
			foreach (MonoBehaviour b in live) if (Alive(b)) Call(b, "Update");
			foreach (Routine r in routines.ToList())
			{
				if (frameCount >= r.frame && clock >= r.until) Step(r);
			}
			foreach (Object o in doomed.ToList()) Remove(o);
			doomed.Clear();
		}

		// One frame with the mouse button pressed at a screen point, then the button is up.
		public static void Tap(float x, float y, float dt)
		{
			Input.mousePosition = new Vector2(x, y);
			Input.held = Input.down = true;
			Frame(dt);
			Input.held = Input.down = false;
		}

		public static void Pause(bool pauseStatus)
		{
			foreach (MonoBehaviour b in Live()) Call(b, "OnApplicationPause", pauseStatus);
		}

		// Calls a method by name, private or not, as Unity does; a script's exception is printed and the
		// frame goes on.
		public static void Call(object target, string name, params object[] args)
		{
			(Type, string) key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				methods[key] = m = key.Item1.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			}
			try
			{
				m?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			routines.Add(r);
			Step(r);
		}

		// Runs a coroutine to its next yield; it ends with its object.
		static void Step(Routine r)
		{
			bool more = false;
			try
			{
				more = !r.owner.destroyed && r.owner.gameObject.activeInHierarchy && r.it.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
			if (!more) { routines.Remove(r); return; }
			WaitForSeconds w = r.it.Current as WaitForSeconds;
			r.frame = frameCount + 1;
			r.until = clock + (w == null ? 0 : w.seconds);
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			Component c = o as Component;
			if (c != null) { c.gameObject.components.Remove(c); return; }
			GameObject g = (GameObject)o;
			foreach (Component x in g.components) x.destroyed = true;
			foreach (Transform t in g.transform.children.ToList()) Remove(t.gameObject);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform); else roots.Remove(g);
		}
	}
}
