// Stand-in for the Unity engine: objects, components and scripts, with only the members that the
// game's scripts, the plug-in stand-ins and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A copy of a GameObject with its children and its components' field values; Awake and
		/// OnEnable run at once when the copy is active.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject copy = Engine.Copy ((GameObject)original, null);
			if (copy.activeSelf) {
				Engine.Activate (copy, true);
			}
			return copy;
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.Destroy ((GameObject)obj, t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keep = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get {
				return gameObject.transform;
			}
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> ()
		{
			return gameObject.GetComponents<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.CompareTag (tag);
		}

		internal virtual Component CopyTo (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Engine.Routine> routines = new List<Engine.Routine> ();

		/// <summary>
		/// Runs the routine up to its first yield at once, then on from there in the frames after.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Routine running = new Engine.Routine { body = routine };
			routines.Add (running);
			Engine.Resume (this, running);
		}

		public void StopAllCoroutines ()
		{
			routines.Clear ();
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal override Component CopyTo (GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo (owner);
			copy.awoken = copy.started = false;
			copy.routines = new List<Engine.Routine> ();
			return copy;
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Quaternion rotation;

		/// <summary>
		/// The world position; a child keeps its offset from its parent.
		/// </summary>
		public Vector3 position {
			get {
				return parentTransform == null ? localPosition : parentTransform.position + localPosition;
			}
			set {
				localPosition = parentTransform == null ? value : value - parentTransform.position;
			}
		}

		public Transform parent {
			get {
				return parentTransform;
			}
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = world;
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, keep, seen;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf {
			get {
				return active;
			}
		}

		public bool activeInHierarchy {
			get {
				return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!Engine.building && was != activeInHierarchy) {
				Engine.Activate (this, value);
			}
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// Outside a scene's build, a script added to an active object wakes at once, as in Unity.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour && !Engine.building && activeInHierarchy) {
				Engine.Wake (component as MonoBehaviour);
			}
			return component;
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				Engine.Send (script, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (go => go.activeInHierarchy && go.tag == tag).ToArray ();
		}
	}
}
