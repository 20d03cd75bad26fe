// Stand-in for Unity: screen, time, levels, saved settings, immediate-mode GUI, input and web requests, as the game's scripts call them.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = name;
		}

		public static void OpenURL (string url)
		{
			// Unity opens the URL in the system browser, while this stub only prints it to the
			// console.
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Quit");
			Engine.quit = true;
		}
	}

	// Kept between runs as key=value lines in the file at path; Save writes it.
	public static class PlayerPrefs
	{
		public static string path;
		private static Dictionary<string, string> values = new Dictionary<string, string> ();

		internal static void Load ()
		{
			values = File.Exists (path) ? File.ReadAllLines (path).Select (l => l.Split ('=', 2)).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out string value) ? int.Parse (value) : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value.ToString ();
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (path, values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public Font font;
		public GUIStyle box = new GUIStyle ();
	}

	// One pass a frame; what it draws is kept for Engine.Look.
	public static class GUI
	{
		public static Color backgroundColor = Color.white;
		public static GUISkin skin = new GUISkin ();

		public static bool Button (Rect position, Texture image)
		{
			Engine.drawn.Add ("Button " + position + " " + image?.name);
			if (Engine.tap is Vector2 tap && position.Contains (tap)) {
				Engine.tap = null;
				return true;
			}
			return false;
		}

		public static void Box (Rect position, string text)
		{
			// Runs of whitespace in the text are collapsed to single spaces in the record kept for
			// Engine.Look, while Unity draws the text exactly as given.
			Engine.drawn.Add ("Box " + position + " " + string.Join (" ", text.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries)));
		}
	}

	public static class Input
	{
		internal static KeyCode down;

		public static Vector3 acceleration { get; internal set; }

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Fetches its URL over HTTP (through http_proxy when set) before the coroutine that yields it resumes.
	public class WWW
	{
		public string text = "";
		public string error;
		public Texture2D texture;

		public WWW (string url)
		{
			try {
				using HttpClient client = new HttpClient ();
				// The download blocks inside the constructor. Unity's WWW fetches in the
				// background and reports progress through isDone.
				byte[] body = client.GetByteArrayAsync (url).GetAwaiter ().GetResult ();
				text = Encoding.UTF8.GetString (body);
				if (body.Length >= 24 && body.AsSpan (1, 3).SequenceEqual ("PNG"u8))
					texture = new Texture2D (BinaryPrimitives.ReadInt32BigEndian (body.AsSpan (16)), BinaryPrimitives.ReadInt32BigEndian (body.AsSpan (20))) { name = Path.GetFileName (new Uri (url).AbsolutePath) };
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}
}
