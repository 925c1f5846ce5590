// Stand-in for the Unity engine: Object, GameObject and the component base classes, with Unity's
// null rule, Instantiate, Destroy and the lifecycle messages that Host delivers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		static int nextId;
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal readonly int id = ++nextId;
		[NonSerialized] string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		public int GetInstanceID () { return id; }

		static bool IsNull (Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator == (Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return !IsNull(o); }

		public override bool Equals (object o) { return o is Object && this == (Object)o; }

		public override int GetHashCode () { return id; }

		public override string ToString () { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate (Object original) {
			return Host.Clone(original, null, null);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Host.Clone(original, position, rotation);
		}

		public static void Destroy (Object obj) { Destroy(obj, 0f); }

		public static void Destroy (Object obj, float t) {
			if (!IsNull(obj)) Host.QueueDestroy(obj, t);
		}

		public static void DestroyImmediate (Object obj) {
			if (!IsNull(obj)) Host.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			// The root of the target's hierarchy is flagged, whatever object is passed. Unity only
			// accepts root GameObjects and logs a warning for a child instead.
			go.transform.root.gameObject.dontDestroy = true;
		}

		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = Host.FindActive(type);
			Array typed = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) typed.SetValue(found[i], i);
			return (Object[])typed;
		}

		public static Object FindObjectOfType (Type type) {
			List<Object> found = Host.FindActive(type);
			return found.Count > 0 ? found[0] : null;
		}

		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType(typeof(T)); }
	}

	public sealed class GameObject : Object {
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool isAsset, dontDestroy;
		[NonSerialized] internal bool activeSelfFlag = true;
		[NonSerialized] Transform _transform;
		public string tag = "Untagged";
		public int layer;

		public GameObject () : this("New Game Object") {}

		public GameObject (string name) {
			this.name = name;
			isAsset = Host.buildingAsset;
			_transform = (Transform)AddInternal(typeof(Transform));
			Host.Register(this);
		}

		public GameObject (string name, params Type[] components) : this(name) {
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy {
			get {
				for (Transform t = _transform; t != null; t = t.parentInternal)
					if (!t.gameObject.activeSelfFlag || t.gameObject.destroyed) return false;
				return true;
			}
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public bool CompareTag (string t) { return tag == t; }

		public void SetActive (bool value) {
			if (activeSelfFlag == value) return;
			if (value) {
				activeSelfFlag = true;
				if (activeInHierarchy) Host.Activate(this);
			} else {
				bool was = activeInHierarchy;
				if (was) Host.Deactivate(this);
				activeSelfFlag = false;
			}
		}

		internal Component AddInternal (Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			if (!isAsset && c is MonoBehaviour) Host.behaviours.Add((MonoBehaviour)c);
			return c;
		}

		public Component AddComponent (Type type) {
			Component c = AddInternal(type);
			if (!isAsset && !Host.building && activeInHierarchy) Host.AwakeComponent(c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent (Type type) {
			if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponentInChildren (Type type) {
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in _transform.children) {
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T> () { return (T)(object)GetComponentInChildren(typeof(T)); }

		public T[] GetComponentsInChildren<T> () { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T> (bool includeInactive) {
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T> (GameObject go, bool includeInactive, List<T> found) {
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.components)
				if (c is T && !c.destroyed) found.Add((T)(object)c);
			foreach (Transform child in go._transform.children) Collect(child.gameObject, includeInactive, found);
		}

		public T[] GetComponents<T> () {
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T && !c.destroyed) found.Add((T)(object)c);
			return found.ToArray();
		}

		public void SendMessage (string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			if (!Host.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) {
			// Only a whole-name match is found. Unity also treats a name containing '/' as a
			// hierarchy path, so such paths find nothing here.
			foreach (GameObject go in Host.SceneObjects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		/// <summary>
		/// A tag that was never defined gives an empty array in this stub. Unity throws a
		/// UnityException for an undefined tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Host.SceneObjects())
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		public static GameObject FindWithTag (string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
	}

	public class Component : Object {
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public bool CompareTag (string t) { return owner.tag == t; }
		public Component GetComponent (Type type) { return owner.GetComponent(type); }
		public T GetComponent<T> () { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T> () { return owner.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T> () { return owner.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T> (bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
		public T[] GetComponents<T> () { return owner.GetComponents<T>(); }
		public void SendMessage (string methodName) { owner.SendMessage(methodName); }
		public void SendMessage (string methodName, object value) { owner.SendMessage(methodName, value); }
		public void SendMessage (string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }

		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Collider collider { get { return owner.collider; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public Light light { get { return owner.light; } }
		public Camera camera { get { return owner.camera; } }
		public ParticleEmitter particleEmitter { get { return owner.particleEmitter; } }
	}

	public class Behaviour : Component {
		bool _enabled = true;

		public bool enabled {
			get { return _enabled; }
			set {
				if (_enabled == value) return;
				_enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && !destroyed && owner.activeInHierarchy) Host.NotifyEnabled(mb, value);
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started, enabledNotified;
		[NonSerialized] internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public static void print (object message) { Debug.Log(message); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine (string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine (string methodName, object value) {
			MethodInfo m = Host.FindMethod(GetType(), methodName, value);
			if (m == null) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			return Host.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine (string methodName) {
			foreach (Coroutine c in coroutines) if (c.name == methodName) c.done = true;
		}

		public void StopAllCoroutines () {
			foreach (Coroutine c in coroutines) c.done = true;
		}

		public void Invoke (string methodName, float time) { Host.AddInvoke(this, methodName, time); }

		public void CancelInvoke () { Host.CancelInvoke(this, null); }

		public void CancelInvoke (string methodName) { Host.CancelInvoke(this, methodName); }

		public bool IsInvoking (string methodName) { return Host.IsInvoking(this, methodName); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute {}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {}

	public class UnityException : Exception {
		public UnityException (string message) : base(message) {}
	}

	public class MissingReferenceException : Exception {
		public MissingReferenceException (string message) : base(message) {}
	}
}
