// Stand-in for the Unity engine's objects: GameObject, its components and Transform, with the
// members the scripts and the example call. Positions are world positions; nothing is rendered.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			Engine.Call (c, "Awake", null, out _);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		// Finds an active object by name.
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour> ().ToArray ())
				received |= Engine.Call (b, methodName, value, out _);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		// This object's components of type T and those of all its children, depth first.
		public T[] GetComponentsInChildren<T> ()
		{
			var found = gameObject.components.OfType<T> ().ToList ();
			foreach (Transform child in transform.children)
				found.AddRange (child.GetComponentsInChildren<T> ());
			return found.ToArray ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs to the first yield now, then resumes once a frame.
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.coroutines.Add (routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform mParent;

		public Transform parent {
			get { return mParent; }
			set {
				mParent?.children.Remove (this);
				mParent = value;
				value?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 to = worldPosition - position;
			if (to.magnitude > 0)
				forward = to * (1 / to.magnitude);
		}
	}
}
