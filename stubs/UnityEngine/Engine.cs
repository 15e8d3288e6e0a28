// Not a Unity type: the stand-in's player loop, which the play host and the tests drive in Unity's
// place. It holds the build's scenes and the running one, runs each frame's messages in Unity's
// order, and keeps what the frame drew (screen) and what the game logged (log).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<string> log = new List<string> ();
		public static List<string> screen = new List<string> ();
		public static List<GameObject> scene = new List<GameObject> ();
		public static bool quit;
		/// <summary>
		/// The frame's input: a key, and a click in screen pixels.
		/// </summary>
		public static KeyCode key;
		public static Vector3? click;
		static (string name, Action layout)[] build;
		static List<Component> waking;
		static List<Routine> routines = new List<Routine> ();
		static List<AsyncOperation> loads = new List<AsyncOperation> ();
		static Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static int pending;
		internal static float time;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
		}

		/// <summary>
		/// Starts the game afresh on the build's scenes, given in build order, at the first one.
		/// </summary>
		public static void Start (params (string name, Action layout)[] scenes) {
			build = scenes;
			log.Clear ();
			quit = false;
			key = KeyCode.None;
			click = null;
			time = 0f;
			Time.timeScale = 1f;
			AudioListener.pause = false;
			PlayerPrefs.values = null;
			Screen.width = 640;
			Screen.height = 1136;
			Switch (0);
		}

		/// <summary>
		/// One frame: Start, Update, coroutines, LateUpdate, trigger enters, the OnGUI pass, then
		/// what waits for the end of the frame (destroys, a scene load).
		/// </summary>
		public static void Frame () {
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ())
				if (!behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ())
				Send (behaviour, "Update");
			foreach (AsyncOperation load in loads.ToArray ()) {
				load.progress = Math.Min (1f, load.progress + 0.25f);
				if (load.isDone) {
					loads.Remove (load);
					pending = load.scene;
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				AsyncOperation load = routine.steps.Current as AsyncOperation;
				if (load != null ? load.isDone : routine.until <= time)
					Step (routine);
			}
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ())
				Send (behaviour, "LateUpdate");
			Triggers ();
			screen.Clear ();
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ()) {
				GUI.matrix = Matrix4x4.identity;
				Send (behaviour, "OnGUI");
			}
			key = KeyCode.None;
			click = null;
			time += Time.deltaTime;
			foreach (KeyValuePair<GameObject, float> entry in new List<KeyValuePair<GameObject, float>> (doomed))
				if (entry.Value <= time)
					Remove (entry.Key);
			if (pending >= 0)
				Switch (pending);
		}

		/// <summary>
		/// Calls the method on each behaviour of the scene that has it, as SendMessage does; returns
		/// how many had it.
		/// </summary>
		public static int SendMessage (string message, params object[] args) {
			int count = 0;
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour> ())
				if (Send (behaviour, message, args))
					count++;
			return count;
		}

		/// <summary>
		/// An object held outside the scene, such as a prefab that Instantiate copies.
		/// </summary>
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject (name);
			scene.Remove (prefab);
			prefab.inScene = false;
			return prefab;
		}

		internal static void Add (GameObject obj) {
			scene.Add (obj);
			obj.inScene = true;
		}

		/// <summary>
		/// Awake runs when a component is added, or once the whole scene is laid out while it loads.
		/// </summary>
		internal static void Awake (Component component) {
			if (!component.gameObject.inScene || !(component is MonoBehaviour))
				return;
			if (waking != null)
				waking.Add (component);
			else
				Send ((MonoBehaviour)component, "Awake");
		}

		internal static void Destroy (GameObject obj, float t) {
			if (!doomed.ContainsKey (obj))
				doomed[obj] = time + t;
		}

		internal static int Find (string name) {
			for (int i = 0; i < build.Length; i++)
				if (build[i].name == name)
					return i;
			Debug.Log ("Error: scene '" + name + "' is not in the build");
			return -1;
		}

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		internal static void Load (int index) {
			if (InBuild (index))
				pending = index;
		}

		/// <summary>
		/// Its progress rises each frame, and the scene loads at the end of the frame that ends it.
		/// </summary>
		internal static AsyncOperation LoadAsync (int index) {
			AsyncOperation load = new AsyncOperation ();
			load.scene = index;
			if (InBuild (index))
				loads.Add (load);
			return load;
		}

		/// <summary>
		/// False for an index past the build, which is logged, and for -1, which Find has logged.
		/// </summary>
		static bool InBuild (int index) {
			if (index >= build.Length)
				Debug.Log ("Error: scene " + index + " is not in the build");
			return index >= 0 && index < build.Length;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			Routine routine = new Routine ();
			routine.owner = owner;
			routine.steps = steps;
			routines.Add (routine);
			Step (routine);
		}

		/// <summary>
		/// The components of that type on the scene's active objects.
		/// </summary>
		internal static List<T> Active<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (GameObject obj in scene)
				if (obj.active)
					foreach (Component component in obj.components)
						if (component is T)
							found.Add ((T)component);
			return found;
		}

		/// <summary>
		/// A message is a method of that name, private or not; what it throws is logged, as Unity
		/// does, and the frame goes on.
		/// </summary>
		static bool Send (MonoBehaviour behaviour, string message, params object[] args) {
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters ().Length != args.Length)
				return false;
			try {
				method.Invoke (behaviour, args);
			} catch (TargetInvocationException e) {
				Fail (e.InnerException);
			}
			return true;
		}

		static void Fail (Exception e) {
			Debug.Log (e.GetType ().Name + ": " + e.Message);
		}

		static void Step (Routine routine) {
			bool going;
			try {
				going = routine.steps.MoveNext ();
			} catch (Exception e) {
				Fail (e);
				going = false;
			}
			WaitForSeconds delay = going ? routine.steps.Current as WaitForSeconds : null;
			routine.until = time + (delay != null ? delay.seconds : 0f);
			if (!going)
				routines.Remove (routine);
		}

		/// <summary>
		/// OnTriggerEnter runs on both objects when two colliders start to overlap.
		/// </summary>
		static void Triggers () {
			List<Collider> colliders = Active<Collider> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || Vector3.Distance (a.transform.position, b.transform.position) >= a.radius + b.radius)
						touching.Remove ((a, b));
					else if (touching.Add ((a, b))) {
						Enter (a.gameObject, b);
						Enter (b.gameObject, a);
					}
				}
		}

		static void Enter (GameObject obj, Collider other) {
			foreach (Component component in obj.components.ToArray ())
				if (component is MonoBehaviour)
					Send ((MonoBehaviour)component, "OnTriggerEnter", other);
		}

		static void Remove (GameObject obj) {
			scene.Remove (obj);
			obj.inScene = false;
			doomed.Remove (obj);
			routines.RemoveAll (routine => routine.owner.gameObject == obj);
			touching.RemoveWhere (pair => pair.Item1.gameObject == obj || pair.Item2.gameObject == obj);
		}

		/// <summary>
		/// The old scene's objects are gone, and the new one is laid out: Awake, then Start before
		/// each script's first Update.
		/// </summary>
		static void Switch (int index) {
			pending = -1;
			foreach (GameObject obj in scene.ToArray ())
				Remove (obj);
			loads.Clear ();
			screen.Clear ();
			Application.loadedLevel = index;
			Application.loadedLevelName = build[index].name;
			Debug.Log ("Loaded scene " + index + " " + build[index].name);
			waking = new List<Component> ();
			build[index].layout ();
			List<Component> woken = waking;
			waking = null;
			foreach (Component component in woken)
				Awake (component);
		}
	}
}
