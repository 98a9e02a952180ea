// Stand-in of the Unity engine: the built-in components and assets the scripts use. Nothing is
// drawn or heard: renderers, sounds and particles keep their state only.
using System;
using System.IO;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>Its box is the object's world position +- size x scale / 2, in x and y.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collision2D
	{
	}

	public class Renderer : Behaviour
	{
		public int sortingOrder;
	}

	public enum SpriteMaskInteraction { None, VisibleInsideMask }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public SpriteMaskInteraction maskInteraction;
	}

	/// <summary>A placeholder sprite has no texture; Create makes one over a texture.</summary>
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
	}

	public class Texture2D : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	/// <summary>
	/// Clip playback: while enabled, each time clipLength seconds pass it sends eventName (where
	/// the clip has an animation event) to its object.
	/// </summary>
	public class Animator : Behaviour
	{
		public float clipLength = 1f;
		public string eventName;
		internal float played;

		internal override void Enabled() => played = 0f;
	}

	/// <summary>Orthographic at z = -10, 100 pixels a unit, screen centre = world origin.</summary>
	public class Camera : Behaviour
	{
		internal const float PixelsPerUnit = 100f, Width = 1280f, Height = 720f;
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) =>
			new Vector3((position.x - Width / 2) / PixelsPerUnit, (position.y - Height / 2) / PixelsPerUnit, -10f + position.z);

		internal static Vector3 WorldToScreenPoint(Vector3 position) =>
			new Vector3(position.x * PixelsPerUnit + Width / 2, position.y * PixelsPerUnit + Height / 2, 0f);
	}

	/// <summary>Reads a file path or file:// URL, or fetches http(s), when it is made.</summary>
	public class WWW : IDisposable
	{
		byte[] bytes;

		public WWW(string url)
		{
			try
			{
				if (url.StartsWith("http://") || url.StartsWith("https://"))
					using (var client = new System.Net.Http.HttpClient())
						bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
				else
					bytes = File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url);
			}
			catch (Exception e)
			{
				Debug.Log($"WWW {url}: {e.Message}");
			}
		}

		/// <summary>Takes the size from a PNG header; other data leaves the texture as it was.</summary>
		public void LoadImageIntoTexture(Texture2D texture)
		{
			if (bytes == null || bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G') return;
			texture.width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
			texture.height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
		}

		public void Dispose() => bytes = null;
	}
}
