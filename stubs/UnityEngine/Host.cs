// Stand-in for the Unity player's core: the scene list, prefabs, the frame loop in Unity's order,
// lifecycle messages, SendMessage, coroutines, Invoke, Destroy and contacts. The host program
// registers scenes, prefabs and layers here and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal static bool building, buildingAsset;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<GameObject> pendingAwake = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static readonly Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 } };
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<long> contacts = new HashSet<long>();
		static readonly Dictionary<Tuple<Type, string, Type>, MethodInfo> methods = new Dictionary<Tuple<Type, string, Type>, MethodInfo>();
		static string pendingLoad;
		internal static string levelName = "";
		internal static double time;
		internal static int frameCount;

		/// <summary>Set by Application.Quit; the host program stops when it sees it.</summary>
		public static bool quitRequested;

		/// <summary>Whether the device has a connection; UNITY_NETWORK=none starts without one.</summary>
		public static bool internetReachable = Environment.GetEnvironmentVariable("UNITY_NETWORK") != "none";

		class Invocation {
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		public static void RegisterScene (string name, Action build) { scenes[name] = build; }

		public static void RegisterPrefab (string path, Func<GameObject> build) { prefabBuilders[path] = build; }

		public static void RegisterLayer (string name, int index) { layers[name] = index; }

		internal static bool HasScene (string name) { return scenes.ContainsKey(name); }

		internal static GameObject Prefab (string path) {
			GameObject go;
			if (prefabs.TryGetValue(path, out go)) return go;
			Func<GameObject> build;
			if (!prefabBuilders.TryGetValue(path, out build)) return null;
			bool was = buildingAsset;
			buildingAsset = true;
			try { go = build(); } finally { buildingAsset = was; }
			prefabs[path] = go;
			return go;
		}

		/// <summary>Holds a key for the next frame.</summary>
		public static void HoldKey (KeyCode key) { keys.Add(key); }

		/// <summary>Runs frames for the given seconds at 60 frames a second.</summary>
		public static void Run (float seconds) {
			int frames = (int)Math.Ceiling(seconds * 60 - 1e-6);
			for (int i = 0; i < frames && !quitRequested; i++) Frame();
		}

		public static void Frame () {
			ApplyLoads();
			frameCount++;
			// Every frame is one sixtieth of a second, scaled by timeScale, where Unity measures
			// the real frame time.
			Time.deltaTime = 1f / 60f * Time.timeScale;
			time += Time.deltaTime;
			if (Time.timeScale > 0) {
				RunStarts();
				// FixedUpdate and physics run once a frame with the frame's deltaTime, and
				// fixedDeltaTime is never read, whereas Unity steps them on fixedDeltaTime and may
				// run them zero or several times in one frame.
				ForEach("FixedUpdate");
				StepPhysics(Time.deltaTime);
			}
			RunStarts();
			ForEach("Update");
			StepCoroutines();
			RunInvokes();
			ForEach("LateUpdate");
			UpdateVisibility();
			ProcessDestroys();
			keys.Clear();
		}

		/// <summary>Destroys every object, with their OnDisable and OnDestroy, and starts time afresh.</summary>
		public static void Reset () {
			DestroyBatch(new List<GameObject>(objects));
			objects.Clear();
			behaviours.Clear();
			pendingAwake.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			loading.Clear();
			keys.Clear();
			contacts.Clear();
			prefabs.Clear();
			pendingLoad = null;
			levelName = "";
			time = 0;
			frameCount = 0;
			Time.timeScale = 1;
			quitRequested = false;
		}

		internal static IEnumerable<GameObject> SceneObjects () { return objects; }

		internal static void Register (GameObject go) {
			if (go.isAsset) return;
			objects.Add(go);
			if (building) pendingAwake.Add(go);
		}

		internal static List<Object> FindActive (Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in objects) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
			}
			return found;
		}

		internal static List<Collider> ActiveColliders () {
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in objects) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					Collider col = c as Collider;
					if (col != null && col.enabled && !col.destroyed) found.Add(col);
				}
			}
			return found;
		}

		#region Scenes

		internal static void LoadLevel (string name) {
			if (!scenes.ContainsKey(name)) {
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingLoad = name;
		}

		internal static AsyncOperation LoadLevelAsync (string name, bool additive) {
			if (!scenes.ContainsKey(name)) {
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return null;
			}
			AsyncOperation op = new AsyncOperation { scene = name, additive = additive };
			loading.Add(op);
			return op;
		}

		static void ApplyLoads () {
			if (pendingLoad != null) {
				string name = pendingLoad;
				pendingLoad = null;
				loading.Clear();
				LoadNow(name, false);
			}
			foreach (AsyncOperation op in new List<AsyncOperation>(loading)) {
				if (op.progress < 0.9f) {
					// An async load takes four frames: progress goes 0.3, 0.6 and 0.9, and the
					// next frame builds the scene and sets isDone, whereas Unity's timing follows
					// the real load.
					op.progress = Math.Min(0.9f, op.progress + 0.3f);
					continue;
				}
				loading.Remove(op);
				LoadNow(op.scene, op.additive);
				op.progress = 1;
				op.isDone = true;
			}
		}

		static void LoadNow (string name, bool additive) {
			if (!additive) {
				List<GameObject> gone = new List<GameObject>();
				foreach (GameObject go in objects)
					if (!go.destroyed && !go.transform.root.gameObject.dontDestroy) gone.Add(go);
				DestroyBatch(gone);
				contacts.Clear();
				foreach (KeyValuePair<string, Action> s in scenes) if (string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase)) levelName = s.Key;
			}
			building = true;
			try { scenes[name](); }
			catch (Exception e) { LogException(e); }
			finally { building = false; }
			List<GameObject> built = new List<GameObject>(pendingAwake);
			pendingAwake.Clear();
			foreach (GameObject go in built) WakeObject(go);
		}

		#endregion

		#region Lifecycle

		static void WakeObject (GameObject go) {
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour) WakeUp((MonoBehaviour)c);
		}

		static void WakeUp (MonoBehaviour mb) {
			if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken) {
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
			if (mb.enabled && !mb.enabledNotified && !mb.destroyed && mb.gameObject.activeInHierarchy) {
				mb.enabledNotified = true;
				Call(mb, "OnEnable", null);
			}
		}

		internal static void AwakeComponent (Component c) {
			if (c is MonoBehaviour) WakeUp((MonoBehaviour)c);
		}

		static List<GameObject> Hierarchy (GameObject root, bool activeOnly) {
			List<GameObject> list = new List<GameObject>();
			AddHierarchy(root, activeOnly, list);
			return list;
		}

		static void AddHierarchy (GameObject go, bool activeOnly, List<GameObject> list) {
			if (activeOnly && !go.activeSelfFlag) return;
			list.Add(go);
			foreach (Transform child in go.transform.children.ToArray()) AddHierarchy(child.gameObject, activeOnly, list);
		}

		internal static void Activate (GameObject go) {
			if (go.isAsset || building) return;
			foreach (GameObject g in Hierarchy(go, true)) WakeObject(g);
		}

		internal static void Deactivate (GameObject go) {
			if (go.isAsset || building) return;
			foreach (GameObject g in Hierarchy(go, true)) {
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null) continue;
					foreach (Coroutine co in mb.coroutines) co.done = true;
					if (mb.enabledNotified) {
						mb.enabledNotified = false;
						Call(mb, "OnDisable", null);
					}
				}
			}
		}

		internal static void NotifyEnabled (MonoBehaviour mb, bool value) {
			if (value && !mb.enabledNotified) {
				mb.enabledNotified = true;
				Call(mb, "OnEnable", null);
			} else if (!value && mb.enabledNotified) {
				mb.enabledNotified = false;
				Call(mb, "OnDisable", null);
			}
		}

		static bool Live (MonoBehaviour mb) {
			return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void RunStarts () {
			foreach (MonoBehaviour mb in behaviours.ToArray()) {
				if (mb.started || !Live(mb)) continue;
				mb.started = true;
				Call(mb, "Start", null);
			}
		}

		static void ForEach (string message) {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && Live(mb)) Call(mb, message, null);
		}

		#endregion

		#region Messages

		internal static MethodInfo FindMethod (Type type, string name, object value) {
			Tuple<Type, string, Type> key = Tuple.Create(type, name, value == null ? null : value.GetType());
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { found = m; break; }
					if (ps.Length == 0 && found == null) found = m;
				}
			}
			methods[key] = found;
			return found;
		}

		static bool Call (MonoBehaviour mb, string name, object value) {
			MethodInfo m = FindMethod(mb.GetType(), name, value);
			if (m == null) return false;
			try {
				object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { value });
				IEnumerator routine = result as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine, name);
			} catch (Exception e) {
				LogException(e);
			}
			return true;
		}

		internal static bool Send (GameObject go, string name, object value) {
			bool found = false;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed) found |= Call(mb, name, value);
			}
			return found;
		}

		/// <summary>Sends a message to every active object, as the player does with OnApplicationPause.</summary>
		public static void Broadcast (string name, object value) {
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.activeInHierarchy) Send(go, name, value);
		}

		internal static void LogException (Exception e) {
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Debug.LogException(e);
		}

		#endregion

		#region Coroutines and Invoke

		internal static Coroutine StartCoroutine (MonoBehaviour mb, IEnumerator routine, string name) {
			if (routine == null) return null;
			if (!mb.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = mb, routine = routine, name = name };
			Step(co);
			if (!co.done) mb.coroutines.Add(co);
			return co;
		}

		static void Step (Coroutine co) {
			try {
				if (!co.routine.MoveNext()) {
					co.done = true;
					return;
				}
			} catch (Exception e) {
				co.done = true;
				LogException(e);
				return;
			}
			co.current = co.routine.Current;
			co.lastFrame = frameCount;
			WaitForSeconds w = co.current as WaitForSeconds;
			if (w != null) co.resumeAt = time + w.seconds;
		}

		static bool Ready (Coroutine co) {
			object c = co.current;
			if (c is WaitForSeconds) return time >= co.resumeAt - 1e-6;
			if (c is AsyncOperation) return ((AsyncOperation)c).isDone;
			// A yielded WWW blocks the whole frame loop until its answer is in, whereas in Unity
			// other frames go on while it downloads.
			if (c is WWW) { ((WWW)c).Wait(); return true; }
			if (c is Coroutine) return ((Coroutine)c).done;
			// WaitForEndOfFrame, WaitForFixedUpdate and null all resume at the next frame's
			// coroutine step, whereas Unity resumes WaitForEndOfFrame at the end of the same frame
			// and WaitForFixedUpdate after the next FixedUpdate.
			return true;
		}

		static void StepCoroutines () {
			foreach (MonoBehaviour mb in behaviours.ToArray()) {
				if (mb.destroyed || mb.coroutines.Count == 0 || !mb.gameObject.activeInHierarchy) continue;
				foreach (Coroutine co in mb.coroutines.ToArray())
					if (!co.done && co.lastFrame != frameCount && Ready(co) && !mb.destroyed) Step(co);
				mb.coroutines.RemoveAll(co => co.done);
			}
		}

		internal static void AddInvoke (MonoBehaviour mb, string method, float delay) {
			invokes.Add(new Invocation { target = mb, method = method, due = time + delay });
		}

		internal static void CancelInvoke (MonoBehaviour mb, string method) {
			invokes.RemoveAll(i => i.target == (Object)mb && (method == null || i.method == method));
		}

		internal static bool IsInvoking (MonoBehaviour mb, string method) {
			return invokes.Exists(i => i.target == (Object)mb && i.method == method);
		}

		static void RunInvokes () {
			List<Invocation> due = invokes.FindAll(i => i.due <= time + 1e-6);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Invocation i in due) {
				invokes.Remove(i);
				if (!i.target.destroyed) Call(i.target, i.method, null);
			}
		}

		#endregion

		#region Instantiate and Destroy

		internal static Object Clone (Object original, Vector3? position, Quaternion? rotation) {
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CloneTree(src, null, map, pairs);
			foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) {
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			if (!building && !copy.isAsset && copy.activeInHierarchy) Activate(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneTree (GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs) {
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.layer = src.layer;
			go.activeSelfFlag = src.activeSelfFlag;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.lp = src.transform.lp;
			go.transform.lr = src.transform.lr;
			go.transform.ls = src.transform.ls;
			if (parent != null) go.transform.SetParentLocal(parent);
			foreach (Component c in src.components) {
				if (c is Transform || c.destroyed) continue;
				Component n = go.AddInternal(c.GetType());
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, go.transform, map, pairs);
			return go;
		}

		/// <summary>Copies what Unity serializes: every field of the engine's own components, and the
		/// public or [SerializeField] fields of scripts, with references into the copy remapped.</summary>
		static void CopyFields (Component src, Component dst, Dictionary<Object, Object> map) {
			Assembly engine = typeof(Object).Assembly;
			for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsNotSerialized || !Copyable(f.FieldType)) continue;
					if (t.Assembly != engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static bool Copyable (Type t) {
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Copyable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Copyable(t.GetGenericArguments()[0]);
			return t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object Remap (object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) {
				Object n;
				return map.TryGetValue(o, out n) ? n : o;
			}
			Array a = value as Array;
			if (a != null) {
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType) {
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// An instance of a [Serializable] class falls through here, so the copy shares the
			// same object with the original, whereas Unity's Instantiate gives the copy its own
			// instance.
			return value;
		}

		internal static void QueueDestroy (Object obj, float delay) {
			destroyQueue.Add(new KeyValuePair<Object, double>(obj, time + delay));
		}

		static void ProcessDestroys () {
			List<KeyValuePair<Object, double>> due = destroyQueue.FindAll(d => d.Value <= time + 1e-6);
			destroyQueue.RemoveAll(d => d.Value <= time + 1e-6);
			foreach (KeyValuePair<Object, double> d in due) if (!d.Key.destroyed) DestroyNow(d.Key);
		}

		internal static void DestroyNow (Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				DestroyBatch(Hierarchy(go, false));
				return;
			}
			MonoBehaviour mb = obj as MonoBehaviour;
			if (mb != null) {
				if (mb.enabledNotified) {
					mb.enabledNotified = false;
					Call(mb, "OnDisable", null);
				}
				if (mb.awoken) Call(mb, "OnDestroy", null);
				behaviours.Remove(mb);
			}
			Component c = (Component)obj;
			if (c is Transform) return;
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void DestroyBatch (List<GameObject> gos) {
			foreach (GameObject g in gos)
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.enabledNotified) {
						mb.enabledNotified = false;
						Call(mb, "OnDisable", null);
					}
				}
			foreach (GameObject g in gos)
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy", null);
				}
			foreach (GameObject g in gos) {
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				if (g.transform.parentInternal != null && !g.transform.parentInternal.destroyed) g.transform.SetParentLocal(null);
			}
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
		}

		#endregion

		#region Physics and visibility

		/// <summary>
		/// Contacts are overlaps of bounds boxes, and only OnTriggerEnter and OnCollisionEnter are
		/// sent, never the Stay or Exit messages that Unity sends.
		/// </summary>
		static void StepPhysics (float dt) {
			foreach (GameObject go in objects.ToArray()) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb != null) rb.Step(dt);
			}
			List<Collider> cols = ActiveColliders();
			Rigidbody[] bodies = new Rigidbody[cols.Count];
			Bounds[] bounds = new Bounds[cols.Count];
			for (int i = 0; i < cols.Count; i++) {
				bodies[i] = cols[i].attachedRigidbody;
				bounds[i] = cols[i].bounds;
			}
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++) {
					if ((bodies[i] == null && bodies[j] == null) || bodies[i] == bodies[j] || !bounds[i].Intersects(bounds[j])) continue;
					long key = ((long)Math.Min(cols[i].id, cols[j].id) << 32) | (uint)Math.Max(cols[i].id, cols[j].id);
					now.Add(key);
					if (!contacts.Contains(key)) Enter(cols[i], bodies[i], cols[j], bodies[j]);
				}
			contacts = now;
		}

		static void Enter (Collider a, Rigidbody ra, Collider b, Rigidbody rb) {
			if (a.isTrigger || b.isTrigger) {
				Notify(a, ra, "OnTriggerEnter", b);
				Notify(b, rb, "OnTriggerEnter", a);
				return;
			}
			Vector3 va = ra == null ? Vector3.zero : ra.velocity, vb = rb == null ? Vector3.zero : rb.velocity;
			Notify(a, ra, "OnCollisionEnter", new Collision { collider = b, relativeVelocity = vb - va });
			Notify(b, rb, "OnCollisionEnter", new Collision { collider = a, relativeVelocity = va - vb });
		}

		static void Notify (Collider c, Rigidbody r, string message, object arg) {
			if (c.destroyed) return;
			Send(c.gameObject, message, arg);
			if (r != null && r.gameObject != c.gameObject) Send(r.gameObject, message, arg);
		}

		static void UpdateVisibility () {
			Camera cam = Camera.main;
			foreach (GameObject go in objects.ToArray()) {
				if (go.destroyed) continue;
				Renderer r = go.GetComponent<Renderer>();
				if (r == null) continue;
				// Visibility is judged for Camera.main alone from the object's position, whereas
				// Unity tests the renderer's bounds against every camera.
				bool seen = cam != null && r.enabled && go.activeInHierarchy && cam.Sees(go.transform.position);
				if (seen == r.visible) continue;
				r.visible = seen;
				Send(go, seen ? "OnBecameVisible" : "OnBecameInvisible", null);
			}
		}

		#endregion
	}

	public class YieldInstruction {}

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal bool done;
		internal object current;
		internal double resumeAt;
		internal int lastFrame;
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction {}

	public sealed class WaitForFixedUpdate : YieldInstruction {}

	public class AsyncOperation : YieldInstruction {
		internal string scene;
		internal bool additive;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
