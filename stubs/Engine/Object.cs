// Stand-in for the engine's object model (Object, GameObject, Component, MonoBehaviour): enough of
// it for the game's scripts to run here. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		private string objectName;
		internal bool destroyed;

		public string name {
			get { return this is Component c ? c.gameObject.name : objectName; }
			set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
		}

		// A destroyed object equals null, as in the engine.
		private static bool IsNull(Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object o) {
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b) {
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public override string ToString() {
			return name;
		}

		// The game copies whole objects only.
		public static T Instantiate<T>(T original) where T : Object {
			// Only a GameObject can be passed here. The engine also accepts a component, copying
			// its object and returning the matching component, whereas this cast throws.
			return (T)(Object)((GameObject)(Object)original).Clone();
		}

		/// <summary>
		/// Destruction takes effect at once here, while the engine defers Destroy to the end of the
		/// current frame.
		/// </summary>
		public static void Destroy(Object o) {
			if (IsNull(o)) return;
			if (o is GameObject go) go.DestroyTree();
			else if (o is Component c) c.DestroyComponent();
			else o.destroyed = true;
		}

		// Every active component of the type (inactive ones too if asked, but no prefab's), in the
		// order their objects were made.
		public static Object[] FindObjectsOfType(Type type, bool includeInactive = false) {
			return GameObject.all.Where(g => includeInactive ? !g.Root().prefab : g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}

		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o is Component c ? c.gameObject : o as GameObject;
			// Here a child marks its whole root tree to be kept, while the engine keeps only root
			// objects and warns for others.
			if (go != null) go.Root().keep = true;
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		internal bool prefab;
		private bool active = true;
		private Transform tr;

		/// <summary>
		/// Any string is accepted here, while the engine throws when a tag is set that is not
		/// defined in its tag list.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			// Every object gets a RectTransform here, while the engine gives a plain Transform
			// unless a UI component requires otherwise.
			tr = (Transform)AddComponent(typeof(RectTransform));
		}

		public Transform transform {
			get { return tr; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get {
				if (destroyed || !active) return false;
				Transform p = tr.parent;
				return p == null ? !prefab : p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			if (value) PlayerLoop.WakeTree(this);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.Attach(this);
			components.Add(c);
			Serialized.FillBlanks(c);
			if (c is MonoBehaviour mb) PlayerLoop.Register(mb);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T t) return t;
			}
			return default(T);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal GameObject Root() {
			Transform root = tr;
			while (root.parent != null) root = root.parent;
			return root.gameObject;
		}

		// Every object in this one's tree, itself first.
		internal IEnumerable<GameObject> Tree() {
			yield return this;
			foreach (Transform child in tr.children.ToArray()) {
				foreach (GameObject g in child.gameObject.Tree()) yield return g;
			}
		}

		internal void DestroyTree() {
			foreach (GameObject g in Tree().ToList()) {
				foreach (Component c in g.components.ToArray()) c.DestroyComponent();
				g.destroyed = true;
				all.Remove(g);
			}
			tr.SetParentInternal(null);
		}

		// Copies the tree with its components; references inside the tree point at the copies.
		internal GameObject Clone() {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> sources = Tree().ToList();
			foreach (GameObject src in sources) {
				GameObject copy = new GameObject(src.name);
				copy.tag = src.tag;
				copy.active = src.active;
				copy.components.Clear();
				map[src] = copy;
				foreach (Component c in src.components) {
					Component cc = c.Copy();
					cc.Attach(copy);
					copy.components.Add(cc);
					map[c] = cc;
				}
				copy.tr = (Transform)map[src.tr];
			}
			foreach (GameObject src in sources) {
				GameObject copy = (GameObject)map[src];
				Transform p = src.tr.parent;
				if (src != this && p != null) copy.tr.SetParentInternal((Transform)map[p]);
				foreach (Component cc in copy.components) Serialized.Remap(cc, map);
			}
			GameObject root = (GameObject)map[this];
			root.tr.parentTransform = null;
			foreach (GameObject src in sources) {
				foreach (Component c in ((GameObject)map[src]).components) {
					if (c is MonoBehaviour mb) PlayerLoop.Register(mb);
				}
			}
			PlayerLoop.WakeTree(root);
			return root;
		}
	}

	public class Component : Object {
		private GameObject owner;

		internal void Attach(GameObject go) {
			owner = go;
		}

		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}

		internal virtual void DestroyComponent() {
			destroyed = true;
			owner.components.Remove(this);
		}

		public GameObject gameObject {
			get { return owner; }
		}

		public Transform transform {
			get { return owner.transform; }
		}

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public T GetComponent<T>() {
			return owner.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			return owner.Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field here: switching it calls no OnEnable or OnDisable, as the engine would.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;
		internal readonly List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>>();
		internal readonly List<IEnumerator> routines = new List<IEnumerator>();

		// A copy is a new script whose serialized (public) fields are copied, as the engine does.
		internal override Component Copy() {
			MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(GetType());
			Serialized.CopyFields(this, copy);
			return copy;
		}

		internal override void DestroyComponent() {
			base.DestroyComponent();
			PlayerLoop.Unregister(this);
		}

		public void Invoke(string methodName, float time) {
			invokes.Add(new KeyValuePair<float, string>(PlayerLoop.time + time, methodName));
		}

		public void CancelInvoke() {
			invokes.Clear();
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			routines.Add(routine);
			PlayerLoop.Step(this, routine);
			return new Coroutine();
		}
	}

	public class Coroutine {
	}
}
