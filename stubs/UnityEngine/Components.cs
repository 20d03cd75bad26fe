// Stand-in for Unity: the components, assets and UI parts that the game's scripts use, holding their values; nothing is drawn.
using System;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		PingPong = 4
	}

	// No clip lengths: a clip plays until another one is played.
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		private string clip;

		public void Play (string animation)
		{
			clip = animation;
		}

		public bool IsPlaying (string name)
		{
			return clip == name;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public int width;
		public int height;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, name = texture.name };
		}
	}

	public class Font : Object
	{
	}

	// Only the levels use it: a box around the object's position.
	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	namespace UI
	{
		public class Image : Behaviour
		{
			public Sprite sprite;
		}

		// What a level wires to a UI button; Engine.Press runs it.
		public class Button : Behaviour
		{
			public Action onClick;
		}
	}
}
