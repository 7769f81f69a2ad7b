// Stand-in for the rest of the Unity engine that the scripts call: math types, time, input, saved
// ints, random numbers, scene loading, logging, gizmos, sprites, cameras, sound and the WWW download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color blue { get { return new Color { b = 1, a = 1 }; } }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Input
	{
		internal static KeyCode? down;

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out int v) ? v : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Application
	{
		internal static string level;

		// Takes effect at the end of the frame.
		public static void LoadLevel (string name)
		{
			level = name;
		}

		// No browser here: the address is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	// No editor here: what is drawn is printed.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine (Vector3 from, Vector3 to)
		{
			Console.WriteLine ("Gizmos line " + from + " " + to);
		}

		public static void DrawWireSphere (Vector3 center, float radius)
		{
			Console.WriteLine ("Gizmos sphere " + center + " " + radius);
		}
	}

	public class Texture2D
	{
		public int width, height;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite
	{
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class Camera : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Collision
	{
	}

	// Fetches at once, so a coroutine's `yield return` on it resumes on the next frame. http(s)
	// and file:// addresses; a texture's size is read from the PNG header, nothing is decoded.
	public class WWW : IDisposable
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		public string error;
		public string text;
		public Texture2D texture;

		public WWW (string url)
		{
			try {
				Uri uri = new Uri (url);
				byte[] data = uri.IsFile ? File.ReadAllBytes (uri.LocalPath) : client.GetByteArrayAsync (uri).Result;
				text = Encoding.UTF8.GetString (data);
				bool png = data.Length >= 24 && Encoding.ASCII.GetString (data, 1, 3) == "PNG";
				texture = png ? new Texture2D (BigEndian (data, 16), BigEndian (data, 20)) : new Texture2D (0, 0);
			} catch (Exception e) {
				error = e.InnerException?.Message ?? e.Message;
			}
		}

		static int BigEndian (byte[] data, int at)
		{
			return data [at] << 24 | data [at + 1] << 16 | data [at + 2] << 8 | data [at + 3];
		}

		public void Dispose ()
		{
		}
	}
}
