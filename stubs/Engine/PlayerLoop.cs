// Stand-in for the engine's player loop and scene loading: the host calls Frame to run one frame.
// Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	/// <summary>
	/// Runs frames on the host's call: each Frame calls Start, FixedUpdate, Update, due Invokes and
	/// one coroutine step on running scripts by reflection, then builds any pending scene, with
	/// Awake put off while a builder runs.
	/// </summary>
	public static class PlayerLoop {
		internal static float time;
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static bool building;
		internal static string pendingScene;

		// The host registers a builder per scene: it creates the scene's objects as the scene file would.
		public static void RegisterScene(string name, Action builder) {
			scenes[name] = builder;
		}

		// An object that is no part of any scene and whose copies are (a prefab).
		public static GameObject Prefab(string name) {
			GameObject go = new GameObject(name);
			go.prefab = true;
			return go;
		}

		// Starts afresh, as a new run of the player: every object goes, and the game's static fields
		// take their first values again (kept from the first call, before the game ran).
		public static void Reload(Assembly game) {
			foreach (GameObject go in GameObject.all.ToList()) {
				if (go.transform.parent == null) Object.Destroy(go);
			}
			behaviours.Clear();
			scenes.Clear();
			pendingScene = null;
			time = 0;
			if (firstValues == null) {
				firstValues = new Dictionary<FieldInfo, object>();
				foreach (Type t in game.GetTypes().Where(t => !t.IsGenericTypeDefinition)) {
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = Copy(f.GetValue(null));
					}
				}
			}
			foreach (KeyValuePair<FieldInfo, object> first in firstValues) first.Key.SetValue(null, Copy(first.Value));
		}

		private static Dictionary<FieldInfo, object> firstValues;

		private static object Copy(object value) {
			if (value is Array a) return a.Clone();
			if (value is ICollection && (value is ArrayList || value.GetType().IsGenericType)) return Activator.CreateInstance(value.GetType(), value);
			return value;
		}

		// Runs one frame: Start, FixedUpdate, Update, due Invokes, coroutines, then a pending scene load.
		public static void Frame(float dt) {
			Time.deltaTime = dt;
			time += dt;
			foreach (MonoBehaviour mb in Live()) {
				if (!mb.started && Running(mb)) {
					mb.started = true;
					Call(mb, "Start");
				}
			}
			// FixedUpdate runs exactly once per Frame, whatever dt is; Unity instead runs it zero
			// or more times per frame on its own fixed timestep.
			foreach (MonoBehaviour mb in Live()) {
				if (Running(mb)) Call(mb, "FixedUpdate");
			}
			foreach (MonoBehaviour mb in Live()) {
				if (Running(mb)) Call(mb, "Update");
			}
			foreach (MonoBehaviour mb in Live()) {
				foreach (KeyValuePair<float, string> due in mb.invokes.Where(i => i.Key <= time).ToList()) {
					if (mb.destroyed || !mb.invokes.Remove(due)) continue;
					Call(mb, due.Value);
				}
				foreach (IEnumerator routine in mb.routines.ToList()) {
					if (Running(mb)) Step(mb, routine);
				}
			}
			if (pendingScene != null) LoadPending();
		}

		// Tells every running script that the application was paused or resumed.
		public static void Pause(bool paused) {
			foreach (MonoBehaviour mb in Live()) {
				if (Running(mb)) Call(mb, "OnApplicationPause", paused);
			}
		}

		private static List<MonoBehaviour> Live() {
			return behaviours.Where(b => !b.destroyed).ToList();
		}

		private static bool Running(MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy;
		}

		internal static void Register(MonoBehaviour mb) {
			behaviours.Add(mb);
			Wake(mb);
		}

		internal static void Unregister(MonoBehaviour mb) {
			behaviours.Remove(mb);
		}

		private static void Wake(MonoBehaviour mb) {
			if (building || mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		internal static void WakeTree(GameObject go) {
			if (building || !go.activeInHierarchy) return;
			foreach (GameObject g in go.Tree().ToList()) {
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) Wake(mb);
			}
		}

		internal static void Step(MonoBehaviour mb, IEnumerator routine) {
			// Only an unfinished WWW holds a coroutine back; any other yielded value resumes it on
			// the next frame, unlike Unity, where for example WaitForSeconds waits its time.
			if (routine.Current is WWW www && !www.isDone) return;
			bool more;
			try {
				more = routine.MoveNext();
			} catch (Exception e) {
				Console.Error.WriteLine(e);
				more = false;
			}
			if (!more) mb.routines.Remove(routine);
		}

		internal static void LoadPending() {
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in GameObject.all.ToList()) {
				if (go.transform.parent == null && !go.keep && !go.prefab && !go.destroyed) Object.Destroy(go);
			}
			if (!scenes.TryGetValue(name, out Action builder)) {
				Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded: no builder is registered");
				return;
			}
			building = true;
			try {
				builder();
			} finally {
				building = false;
			}
			foreach (MonoBehaviour mb in Live()) Wake(mb);
		}

		private static void Call(MonoBehaviour mb, string name, params object[] args) {
			Type type = mb.GetType();
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo method)) {
				for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null);
				}
				methods[key] = method;
			}
			if (method == null) return;
			try {
				method.Invoke(mb, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
