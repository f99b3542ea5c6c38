// Stand-in for the Unity engine's value types, components and services (UnityEngine), with only the members
// the game's scripts and the example call. There is no sound device, screen or browser: sound, a page opened
// in the browser and log lines are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60f; } }
	}

	// The host sets the pointer for a frame; a press or release lasts that one frame.
	public static class Input
	{
		static bool down;
		static bool up;

		public static Vector3 mousePosition { get; private set; }

		public static void SetMouse(Vector3 position, bool press, bool release)
		{
			mousePosition = position;
			down = press;
			up = release;
		}

		internal static void EndOfFrame()
		{
			down = false;
			up = false;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		// The game's own platform.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/'); } }

		// GAME_DATA, else save/ in the current directory; made when asked for, as it always exists on a device.
		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Environment.GetEnvironmentVariable("GAME_DATA") ?? "save").FullName; }
		}

		public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

		public static void OpenURL(string url)
		{
			Console.WriteLine("[browser] " + url);
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}

	// Kept in a file in persistentDataPath, so progress lasts from one run to the next.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath)
						? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	// A named placeholder: the art has no pixels here.
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class SpriteRenderer : Behaviour
	{
		Material shared;

		public Sprite sprite;

		public Material material { get { return shared ?? (shared = new Material()); } }
	}

	public class CircleCollider2D : Behaviour
	{
		public float radius;
	}

	// A 720x1280 screen, 100 pixels a world unit, its centre on the camera.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return PlayerLoop.Hierarchy().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - 360f) / 100f, c.y + (p.y - 640f) / 100f, c.z + p.z);
		}
	}

	// No sound device: Play() on a source that is not muted prints it. A looping source plays until
	// stopped, any other ends at once.
	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool loop;
		public bool playOnAwake;
		public float time;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = loop;
			if (!mute)
				Console.WriteLine("[sound] " + name);
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	// Reads a local file; there is no network.
	public class WWW
	{
		readonly string url;

		public WWW(string url)
		{
			this.url = url;
		}

		public byte[] bytes
		{
			get
			{
				string path = url.Replace("jar:", "").Replace("file://", "");
				return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Text : Behaviour
	{
		public string text;
	}
}
