// Stand-in for Unity: objects, components and scripts, with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Keeps the object's whole root, with its children, through the next level loads.
		public static void DontDestroyOnLoad (Object target)
		{
			// A child's whole root is kept here, whereas Unity applies this only to root objects.
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.root.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name, GameObject parent = null)
		{
			this.name = name;
			AddComponent<Transform> ().parent = parent?.transform;
			Engine.objects.Add (this);
		}

		internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		// A Transform replaces the one the object has, as a RectTransform does in Unity; a new script gets its messages once the level is built.
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			if (component is Transform t) {
				if (transform != null) {
					t.parent = transform.parent;
					components.Remove (transform);
				}
				transform = t;
			}
			components.Add (component);
			if (component is MonoBehaviour script)
				Engine.fresh.Add (script);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (typeof (T).IsInstanceOfType);
		}

		public static GameObject Find (string name)
		{
			// Whole names only, whereas Unity reads a name with '/' as a path.
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin;
		public Vector2 anchorMax;
	}
}
