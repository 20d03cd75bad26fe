// Stand-in for Unity's player loop: loads the levels that the host registers, sends the scripts their messages
// frame by frame, runs coroutines and box collisions, and takes a player's input. Nothing is rendered: Look prints the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour> ();
		internal static List<string> drawn = new List<string> ();
		internal static Vector2? tap;
		internal static string pendingLevel;
		private static List<string> shown = new List<string> ();
		private static readonly List<Routine> routines = new List<Routine> ();
		private static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();
		private static int frame, loads;
		private static float time;

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float wake;
		}

		// Starts a new run on a screen of width x height with the saved settings, at the given level.
		public static void Start (string level, int width, int height)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Screen.width = width;
			Screen.height = height;
			objects.Clear ();
			fresh.Clear ();
			routines.Clear ();
			touching.Clear ();
			shown.Clear ();
			Time.timeScale = 1;
			Input.acceleration = default;
			quit = false;
			tap = null;
			pendingLevel = null;
			frame = 0;
			time = 0;
			PlayerPrefs.Load ();
			Load (level);
			Step ();
		}

		private static void Load (string level)
		{
			pendingLevel = null;
			if (!levels.TryGetValue (level, out Action build)) {
				Console.WriteLine ("Error: level '" + level + "' is not in the build");
				return;
			}
			objects.RemoveAll (o => !o.root.kept);
			routines.RemoveAll (r => !r.owner.gameObject.root.kept);
			touching.Clear ();
			Application.loadedLevelName = level;
			Time.timeSinceLevelLoad = 0;
			loads++;
			Console.WriteLine ("Level " + level);
			build ();
			List<MonoBehaviour> scripts = new List<MonoBehaviour> (fresh);
			fresh.Clear ();
			foreach (string message in new[] { "Awake", "Start" })
				foreach (MonoBehaviour script in scripts)
					Send (script, message);
		}

		// One frame: Update, coroutines, collisions, OnGUI, then the level that was asked for.
		public static void Frame ()
		{
			frame++;
			// The step is a fixed 1/60 s times timeScale, unlike Unity, which measures real frame
			// time. At timeScale 0, WaitForSeconds never ends.
			Time.deltaTime = Time.timeScale / 60;
			Time.timeSinceLevelLoad += Time.deltaTime;
			time += Time.deltaTime;
			List<MonoBehaviour> scripts = Active<MonoBehaviour> ();
			foreach (MonoBehaviour script in scripts)
				Send (script, "Update");
			foreach (Routine routine in routines.ToArray ())
				if (frame >= routine.frame && time >= routine.wake)
					Resume (routine);
			Collide ();
			drawn = new List<string> ();
			foreach (MonoBehaviour script in scripts)
				Send (script, "OnGUI");
			shown = drawn;
			tap = null;
			Input.down = KeyCode.None;
			if (pendingLevel != null)
				Load (pendingLevel);
		}

		// The components of type T on active objects, in the order the objects were made.
		private static List<T> Active<T> () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();

		// A frame, and one more after each level load so that the new level has run.
		private static void Step ()
		{
			for (int i = 0, before = 0; i < 10 && !quit && (i == 0 || before != loads); i++) {
				before = loads;
				Frame ();
			}
		}

		public static void Wait (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds * 60) && !quit; i++)
				Frame ();
		}

		// A tap at pixel (x, y), origin top left, for the next OnGUI pass.
		public static void Tap (float x, float y)
		{
			tap = new Vector2 (x, y);
			Step ();
		}

		public static void Key (KeyCode key)
		{
			Input.down = key;
			Step ();
		}

		public static void Tilt (float x)
		{
			Input.acceleration = new Vector3 (x, 0, 0);
		}

		// Runs what the level wired to the named UI button, when it is active and its Image, if any, is shown.
		public static void Press (string name)
		{
			GameObject ui = GameObject.Find (name);
			UI.Button button = ui?.GetComponent<UI.Button> ();
			if (button != null && ui.GetComponent<UI.Image> ()?.enabled != false) {
				try {
					button.onClick ();
				} catch (Exception e) {
					Report (e);
				}
			}
			Step ();
		}

		public static void Look ()
		{
			foreach (GameObject o in objects.Where (o => o.activeInHierarchy))
				foreach (Component c in o.components)
					if (c is GUITexture t)
						Console.WriteLine ($"{o.name} GUITexture {t.texture?.name} {t.pixelInset} {t.color}");
					else if (c is GUIText text)
						Console.WriteLine ($"{o.name} GUIText \"{text.text}\" {text.pixelOffset} size {text.fontSize}");
					else if (c is UI.Image image)
						Console.WriteLine ($"{o.name} Image {image.sprite?.name} {(image.enabled ? "shown" : "hidden")} at {o.transform.position}");
			foreach (string call in shown)
				Console.WriteLine (call);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Resume (routine);
		}

		private static void Resume (Routine routine)
		{
			try {
				if (routine.body.MoveNext ()) {
					routine.frame = frame + 1;
					routine.wake = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
					return;
				}
			} catch (Exception e) {
				Report (e);
			}
			routines.Remove (routine);
		}

		// Messages are found by name whatever their visibility; a returned IEnumerator runs as a coroutine.
		private static void Send (MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				if (method.Invoke (script, args) is IEnumerator routine)
					StartCoroutine (script, routine);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
		}

		private static void Report (Exception e)
		{
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}

		// OnCollisionEnter goes to both objects when their boxes begin to overlap.
		private static void Collide ()
		{
			List<BoxCollider> boxes = Active<BoxCollider> ();
			// Unlike Unity, no Rigidbody is needed: any two active boxes that begin to overlap get
			// OnCollisionEnter.
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					if (!Overlap (boxes[i], boxes[j]))
						touching.Remove ((boxes[i], boxes[j]));
					else if (touching.Add ((boxes[i], boxes[j]))) {
						Hit (boxes[i].gameObject, boxes[j].gameObject);
						Hit (boxes[j].gameObject, boxes[i].gameObject);
					}
				}
		}

		private static bool Overlap (BoxCollider a, BoxCollider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Near (p.x + a.center.x - q.x - b.center.x, a.size.x + b.size.x)
				&& Near (p.y + a.center.y - q.y - b.center.y, a.size.y + b.size.y)
				&& Near (p.z + a.center.z - q.z - b.center.z, a.size.z + b.size.z);
		}

		private static bool Near (float distance, float sizes) => Math.Abs (distance) * 2 < sizes;

		private static void Hit (GameObject target, GameObject other)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour> ().ToList ())
				Send (script, "OnCollisionEnter", new Collision { gameObject = other });
		}
	}
}
