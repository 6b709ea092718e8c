// Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform (live hierarchy, life cycle messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = ++lastId;
		string _name;
		internal bool destroyed, pendingDestroy;
		// Grows with each object made, so a later object has a higher ID.
		public int GetInstanceID() { return id; }
		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object b ? this == b : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Takes effect at the end of the current frame (EngineLoop.Step).
		public static void Destroy(Object obj)
		{
			if (obj && !obj.pendingDestroy) { obj.pendingDestroy = true; EngineLoop.toDestroy.Add(obj); }
		}

		public static Object Instantiate(Object original) { return Instantiate(original, null); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
		public static Object Instantiate(Object original, Transform parent)
		{
			var c = original as Component;
			var src = c ? c.gameObject : original as GameObject;
			// A null or destroyed original comes back as the original itself, and so does anything
			// that is neither a GameObject nor a Component. Unity clones any Object and throws on
			// null.
			if (!src) return original;
			var go = Prefabs.Build(src, parent);
			if (!c) return go;
			int i = src.components.Where(x => x.GetType() == c.GetType()).ToList().IndexOf(c);
			return go.components.Where(x => x.GetType() == c.GetType()).ElementAt(i);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live, isActiveSelf = true;
		internal string resId;
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) { this.name = name; Create(!EngineLoop.building); }
		internal GameObject(string name, bool live) { this.name = name; Create(live); }
		void Create(bool isLive)
		{
			live = isLive;
			components.Add(new Transform { gameObject = this });
			if (live) EngineLoop.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return isActiveSelf; } }
		public bool activeInHierarchy { get { return isActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == isActiveSelf) return;
			bool was = activeInHierarchy;
			isActiveSelf = value;
			if (live && was != activeInHierarchy) EngineLoop.Activation(this, value);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (live) { EngineLoop.liveComponents.Add(c); if (activeInHierarchy) EngineLoop.Wake(c); }
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return transform.Subtree(includeInactive).SelectMany(g => g.components.OfType<T>()).ToArray(); }

		// Finds an active object of the scene by name, or by path ("Root/Child") from a scene root.
		public static GameObject Find(string name)
		{
			foreach (var r in EngineLoop.roots.ToArray())
			{
				if (!r.activeSelf) continue;
				if (name.Contains("/"))
				{
					var p = name.TrimStart('/').Split(new[] { '/' }, 2);
					if (r.name != p[0]) continue;
					var t = p.Length > 1 ? r.transform.Find(p[1]) : r.transform;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				else
				{
					var g = r.transform.Subtree(false).FirstOrDefault(x => x.name == name);
					if (g != null) return g;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (awoken && gameObject.live && gameObject.activeInHierarchy) EngineLoop.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return _enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = this, routine = routine };
			EngineLoop.coroutines.Add(co);
			co.Resume();
			return co;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		/// <summary>
		/// Only parent positions are added here; parent rotation and scale are ignored, while Unity
		/// applies the parent's full transform.
		/// </summary>
		public Vector3 position { get { return _parent == null ? localPosition : _parent.position + localPosition; } set { localPosition = _parent == null ? value : value - _parent.position; } }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return _parent; } set { SetParent(value); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform p) { SetParent(p, true); }
		/// <summary>
		/// worldPositionStays is never read: localPosition is kept, so the world position follows
		/// the new parent. Unity, given true, adjusts the local values to keep the world position.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == _parent) return;
			var go = gameObject;
			bool was = go.activeInHierarchy;
			if (_parent != null) _parent.children.Remove(this); else EngineLoop.roots.Remove(go);
			_parent = p;
			if (p != null) p.children.Add(this); else if (go.live) EngineLoop.roots.Add(go);
			if (p != null && p.gameObject.live && !go.live) EngineLoop.GoLive(go);
			else if (go.live && was != go.activeInHierarchy) EngineLoop.Activation(go, !was);
		}

		// Child by name, or a path "a/b/c" below this transform; inactive children are found too.
		public Transform Find(string n)
		{
			var t = this;
			foreach (var part in n.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		// This object and its descendants in depth-first order, skipping inactive ones unless asked.
		internal IEnumerable<GameObject> Subtree(bool includeInactive)
		{
			if (!includeInactive && !gameObject.activeInHierarchy) yield break;
			yield return gameObject;
			foreach (var c in children.ToArray())
				foreach (var g in c.Subtree(includeInactive)) yield return g;
		}
	}
}
