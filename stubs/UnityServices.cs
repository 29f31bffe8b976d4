// Stand-in for the Unity engine: values, time, input, 2D physics, screen, application, PlayerPrefs,
// resources, scenes, web requests, sound and UI components. No renderer and no sound device: what
// they would show or play is kept in fields, and an address to open is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static System.Random rnd = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max) { return min < max ? rnd.Next(min, max) : min; }

		public static float Range(float min, float max) { return min + (float)rnd.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Input
	{
		public static Vector2 mousePosition;
		internal static bool held, down;

		public static bool GetMouseButton(int button) { return held; }

		public static bool GetMouseButtonDown(int button) { return down; }
	}

	// The camera maps world units to screen pixels one to one.
	public class Camera
	{
		public static Camera main = new Camera();

		public Vector2 ScreenToWorldPoint(Vector2 p) { return p; }

		public Vector2 WorldToScreenPoint(Vector2 p) { return p; }
	}

	// A box of size (in local units) centred on its object.
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(100, 100);
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 p)
		{
			foreach (GameObject g in Engine.Active())
			{
				Vector2 o = g.transform.position, s = g.transform.lossyScale;
				foreach (Collider2D c in g.components.OfType<Collider2D>())
				{
					if (c.enabled && Math.Abs(p.x - o.x) * 2 < Math.Abs(c.size.x * s.x) && Math.Abs(p.y - o.y) * 2 < Math.Abs(c.size.y * s.y)) return c;
				}
			}
			return null;
		}
	}

	public enum ScreenOrientation { Landscape, LandscapeLeft }

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		// PERSISTENT_DATA_PATH points it elsewhere.
		public static string persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? "save";

		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class ScreenCapture
	{
		// No renderer: the screenshot is a blank placeholder file.
		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), new byte[0]);
		}
	}

	// Kept in a plain file, one "key<TAB>value" a line, under persistentDataPath.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static string loaded;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Prefs()
		{
			if (loaded != FilePath)
			{
				loaded = FilePath;
				prefs = File.Exists(loaded) ? File.ReadAllLines(loaded).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
			return prefs;
		}

		public static string GetString(string key, string defaultValue)
		{
			return Prefs().TryGetValue(key, out string v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Prefs()[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	// The prefabs that the host registers.
	public static class Resources
	{
		static Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

		public static void Add(GameObject prefab)
		{
			Engine.roots.Remove(prefab);
			assets[prefab.name] = prefab;
		}

		public static Object Load(string path) { return assets.TryGetValue(path, out GameObject g) ? g : null; }
	}

	// A request made at once (http and file addresses); a failed one leaves text empty.
	public class WWW : IDisposable
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string text = string.Empty;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			try
			{
				Uri uri = new Uri(url);
				if (uri.IsFile) text = File.ReadAllText(uri.LocalPath);
				else if (form == null) text = client.GetStringAsync(uri).Result;
				else text = client.PostAsync(uri, new FormUrlEncodedContent(form.fields)).Result.Content.ReadAsStringAsync().Result;
			}
			catch (Exception)
			{
			}
		}

		// The request is done when it is made; there is no native buffer to free.
		public void Dispose() { }
	}

	public class WWWForm
	{
		internal Dictionary<string, string> fields = new Dictionary<string, string>();

		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying;

		public void Play() { isPlaying = true; }

		public void PlayOneShot(AudioClip clip, float volumeScale) { isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1;
	}

	public class SpriteRenderer : Component { }
}

namespace UnityEngine.SceneManagement
{
	// The scenes that the host registers, each built by its own code.
	public static class SceneManager
	{
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static void Add(string sceneName, Action build) { scenes[sceneName] = build; }

		// As in Unity, the new scene replaces the old one at the next frame.
		public static void LoadScene(string sceneName) { Engine.pending = scenes[sceneName]; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string t = string.Empty;
		public Color color = new Color(1, 1, 1, 1);

		public string text { get { return t; } set { t = value ?? string.Empty; } }
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Button : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	// Imported by src/; nothing of it is used.
	internal class Imported { }
}
