// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Transform, Collider and
// MonoBehaviour: the members that the game's scripts call, on plain objects that live in the
// running scene, whose messages Engine's player loop finds by name and calls.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Copies a GameObject, with its components' public field values, into the scene.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components) {
				Component clone = copy.Add (component.GetType ());
				foreach (FieldInfo field in component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
					field.SetValue (clone, field.GetValue (component));
				Engine.Awake (clone);
			}
			return copy as T;
		}

		public static void Destroy (Object obj) {
			Destroy (obj, 0f);
		}

		/// <summary>
		/// The object leaves the scene at the end of the frame once t scaled seconds have passed.
		/// </summary>
		public static void Destroy (Object obj, float t) {
			Engine.Destroy (obj as GameObject, t);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal bool inScene;
		internal List<Component> components = new List<Component> ();
		Transform ownTransform;

		/// <summary>
		/// A new GameObject joins the running scene.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.gameObject = this;
			Engine.Add (this);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component {
			Component component = Add (typeof(T));
			Engine.Awake (component);
			return component as T;
		}

		internal Component Add (System.Type type) {
			Component component = (Component)System.Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T)
					return component as T;
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			return FindGameObjectWithTag (tag);
		}

		/// <summary>
		/// The first active object with that tag, or null.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.FindAll (obj => obj.active && obj.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}

		/// <summary>
		/// Turns forward toward the target, keeping up as up.
		/// </summary>
		public void LookAt (Transform target) {
			Vector3 to = target.position - position;
			if (to.magnitude > 0f)
				rotation = Quaternion.LookRotation (to);
		}
	}

	/// <summary>
	/// A sphere around its object's position; overlaps start OnTriggerEnter on both objects.
	/// </summary>
	public class Collider : Component {
		public float radius = 1f;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Debug.Log (message);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}
	}
}
