// Stand-in for the Unity engine's player loop: it wakes components, calls Start, FixedUpdate,
// Update and LateUpdate by name as Unity does, runs Invoke timers and coroutines, destroys objects
// and loads scene 0 again through the builder that the host gives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Coroutine {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		static readonly List<Component> pendingStart = new List<Component>();
		static List<Component> pendingAwake;

		public static Func<GameObject> SceneBuilder;
		public static bool QuitRequested;

		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

		/// <summary>Builds objects as a scene or prefab loads: every Awake runs after the builder has wired the fields.</summary>
		public static GameObject Build(Func<GameObject> builder, Action<GameObject> before = null) {
			bool outer = pendingAwake == null;
			if (outer) {
				pendingAwake = new List<Component>();
			}
			GameObject go = builder();
			if (before != null) {
				before(go);
			}
			if (outer) {
				List<Component> woke = pendingAwake;
				pendingAwake = null;
				foreach (Component c in woke) {
					Woke(c);
				}
			}
			return go;
		}

		internal static void Woke(Component c) {
			if (pendingAwake != null) {
				pendingAwake.Add(c);
			} else if (c is MonoBehaviour) {
				pendingStart.Add(c);
				// Awake is sent whether or not the object is active. Unity only calls Awake on
				// objects that are active.
				Send(c, "Awake");
			}
		}

		internal static Object Instantiate(Object original, Action<GameObject> place) {
			GameObject prefab = original as GameObject;
			GameObject go = Build(prefab.prefab ?? (() => new GameObject(prefab.name)), place);
			go.name = prefab.name + "(Clone)";
			return go;
		}

		/// <summary>
		/// Destruction takes effect at once, including the OnDestroy calls. Unity defers Destroy to
		/// the end of the current frame.
		/// </summary>
		internal static void Destroy(Object o) {
			if (o == null) {
				return;
			}
			GameObject go = o as GameObject;
			if (go == null) {
				o.destroyed = true;
				return;
			}
			go.transform.SetParent(null, false);
			Kill(go);
		}

		static void Kill(GameObject go) {
			foreach (Transform child in go.transform) {
				Kill(child.gameObject);
			}
			foreach (Component c in go.components) {
				Send(c, "OnDestroy");
			}
			go.destroyed = true;
		}

		public static void Later(float delay, Action action) {
			timers.Add(new KeyValuePair<float, Action>(Time.time + delay, action));
		}

		internal static void StartCoroutine(MonoBehaviour owner, string method) {
			Coroutine c = new Coroutine { owner = owner, method = method, routine = (IEnumerator)Send(owner, method) };
			if (c.routine.MoveNext()) {
				coroutines.Add(c);
			}
		}

		/// <summary>Calls a message by name, public or private, as Unity does; null where the script has none.</summary>
		public static object Send(Component c, string method, params object[] args) {
			MethodInfo m = Find(c.GetType(), method, args.Length);
			return m == null || c.IsDestroyed ? null : m.Invoke(c, args);
		}

		static readonly Dictionary<string, MethodInfo> found = new Dictionary<string, MethodInfo>();

		public static MethodInfo Find(Type type, string method, int count) {
			string key = type.FullName + "." + method + "/" + count;
			MethodInfo m;
			if (!found.TryGetValue(key, out m)) {
				for (Type t = type; t != null && m == null; t = t.BaseType) {
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count);
				}
				found[key] = m;
			}
			return m;
		}

		static bool Running(Component c) {
			Behaviour b = c as Behaviour;
			return !c.IsDestroyed && c.gameObject.activeInHierarchy && b.enabled;
		}

		/// <summary>One fixed step of game time.</summary>
		public static void Step() {
			foreach (Component c in pendingStart.ToArray()) {
				if (c.IsDestroyed) {
					pendingStart.Remove(c);
				} else if (Running(c)) {
					pendingStart.Remove(c);
					Send(c, "Start");
				}
			}
			Time.time += Time.fixedDeltaTime;
			// Each step calls FixedUpdate, Update and LateUpdate exactly once, so Update runs at
			// the fixed rate. In Unity, Update runs once per rendered frame instead.
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" }) {
				foreach (MonoBehaviour b in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray()) {
					if (Running(b) && !pendingStart.Contains(b)) {
						Send(b, message);
					}
				}
			}
			foreach (KeyValuePair<float, Action> t in timers.ToArray()) {
				if (t.Key <= Time.time && timers.Remove(t)) {
					t.Value();
				}
			}
			foreach (Coroutine c in coroutines.ToArray()) {
				// Every yield waits exactly one step, whatever was yielded. In Unity, a yield such
				// as WaitForSeconds waits for its own time.
				if (c.owner.IsDestroyed || !c.routine.MoveNext()) {
					coroutines.Remove(c);
				}
			}
			objects.RemoveAll(g => g.destroyed);
		}

		/// <summary>Destroys every object and builds scene 0 again with the host's builder.</summary>
		public static void LoadScene() {
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null) {
					Destroy(go);
				}
			}
			objects.Clear();
			coroutines.Clear();
			timers.Clear();
			pendingStart.Clear();
			Build(SceneBuilder);
		}
	}
}
