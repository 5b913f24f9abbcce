// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform and
// MonoBehaviour, with the few members the game's scripts call. Engine (below) plays the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool IsDestroyed { get { return destroyed; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.IsDestroyed; }
		public static bool operator ==(Object a, Object b) { return Alive(a) ? ReferenceEquals(a, b) : !Alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && !Alive(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) { Engine.Destroy(o); }
		public static void Destroy(Object o, float t) { Engine.Later(t, () => Engine.Destroy(o)); }

		public static Object Instantiate(Object original, Transform parent) {
			return Engine.Instantiate(original, go => go.transform.SetParent(parent, false));
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Instantiate(original, go => { go.transform.position = position; go.transform.rotation = rotation; });
		}
	}

	public sealed class GameObject : Object {
		public readonly Transform transform;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal Func<GameObject> prefab;
		bool active = true;

		public GameObject(string name) : this(name, null) { }
		internal GameObject(string name, Func<GameObject> prefab) {
			this.name = name;
			this.prefab = prefab;
			transform = new Transform();
			Attach(transform);
			if (prefab == null) {
				Engine.objects.Add(this);
			}
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag. Unity also sends OnEnable or OnDisable to the object's behaviours.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public bool CompareTag(string t) { return tag == t; }

		public T GetComponent<T>() where T : class {
			return components.FirstOrDefault(c => c is T && !c.destroyed) as T;
		}
		public T[] GetComponents<T>() where T : class {
			return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			Engine.Woke(c);
			return c;
		}
		void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		/// <summary>
		/// A component without the method is skipped silently. Unity's default SendMessage logs an
		/// error when no component receives the message.
		/// </summary>
		public void SendMessage(string method, object value) {
			foreach (Component c in components.ToArray()) {
				Engine.Send(c, method, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool IsDestroyed { get { return destroyed || gameObject.destroyed; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public bool CompareTag(string t) { return gameObject.CompareTag(t); }
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get { return parentTransform; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p, bool worldPositionStays) {
			Vector3 world = position;
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = p;
			if (p != null) {
				p.children.Add(this);
			}
			if (worldPositionStays) {
				position = world;
			}
		}
		public Vector3 position {
			// World position is only the sum of the parents' positions, and rotation below is the
			// local one. Unity also applies each parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Vector3 forward { get { return rotation * new Vector3(0f, 0f, 1f); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string method, float time) {
			Engine.Later(time, () => Engine.Send(this, method));
		}
		public void StartCoroutine(string method) {
			Engine.StartCoroutine(this, method);
		}
		public void StopCoroutine(string method) {
			Engine.coroutines.RemoveAll(c => c.owner == this && c.method == method);
		}
	}

	public class WaitForFixedUpdate { }
}
