// Stand-in for the Unity engine's frame loop, scene loading and Resources. The host (example/) registers the
// scenes and assets that the engine's files would hold, and calls Frame() once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// An empty engine: no objects, scenes or assets.
		public static void Reset()
		{
			roots.Clear();
			components.Clear();
			destroyQueue.Clear();
			SceneManager.Reset();
			Resources.Reset();
		}

		// Every object of the loaded scene and the kept ones, in hierarchy order.
		public static IEnumerable<GameObject> Hierarchy()
		{
			return roots.ToList().SelectMany(Walk);
		}

		static IEnumerable<GameObject> Walk(Transform t)
		{
			return new[] { t.gameObject }.Concat(t.children.ToList().SelectMany(Walk));
		}

		// Start before the first Update, in the order the components were added; then Update;
		// at the end of the frame Destroy and a scene load take effect.
		public static void Frame()
		{
			List<Component> ready;
			List<AudioSource> awake = new List<AudioSource>();
			while ((ready = components.Where(c => !c.started && roots.Contains(c.transform.root) && c.gameObject.activeInHierarchy).ToList()).Count > 0)
				foreach (Component c in ready)
				{
					c.started = true;
					Send(c, "Start");
					if (c is AudioSource && ((AudioSource)c).playOnAwake)
						awake.Add((AudioSource)c);
				}
			foreach (AudioSource a in awake)
				a.Play();
			foreach (Component c in components.ToList())
				if (c.started && !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled))
					Send(c, "Update");
			foreach (GameObject g in destroyQueue.ToList())
				Kill(g);
			destroyQueue.Clear();
			SceneManager.EndOfFrame();
			Input.EndOfFrame();
		}

		internal static void Kill(GameObject g)
		{
			if (g.destroyed)
				return;
			foreach (Transform child in g.transform.children.ToList())
				Kill(child.gameObject);
			foreach (Component c in g.components)
			{
				Send(c, "OnDestroy");
				c.destroyed = true;
				components.Remove(c);
			}
			g.destroyed = true;
			g.transform.Siblings().Remove(g.transform);
		}

		// Calls a parameterless method found by name, private ones too, as the engine does.
		internal static void Send(Component c, string name)
		{
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object[]> folders = new Dictionary<string, Object[]>();

		internal static void Reset()
		{
			assets.Clear();
			folders.Clear();
		}

		// The host's part: a prefab is an asset, in no scene.
		public static void Register(string path, GameObject prefab)
		{
			PlayerLoop.roots.Remove(prefab.transform);
			assets[path] = prefab;
		}

		public static void Register(string folder, Object[] items)
		{
			folders[folder.TrimEnd('/')] = items;
		}

		public static Object Load(string path)
		{
			Object found;
			assets.TryGetValue(path, out found);
			return found;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			Object[] items;
			return folders.TryGetValue(path.TrimEnd('/'), out items) ? items.OfType<T>().ToArray() : new T[0];
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static string active;
		static string next;

		internal static void Reset()
		{
			builders.Clear();
			active = null;
			next = null;
		}

		// The host's part: how a scene's objects are built. Names match without regard to case.
		public static void Register(string name, Action build)
		{
			builders[name] = build;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = active };
		}

		// The load happens at the end of the frame.
		public static void LoadScene(string sceneName)
		{
			next = sceneName;
		}

		internal static void EndOfFrame()
		{
			if (next == null)
				return;
			Action build = builders[next];
			active = builders.Keys.First(k => string.Equals(k, next, StringComparison.OrdinalIgnoreCase));
			next = null;
			foreach (Transform root in PlayerLoop.roots.ToList())
				if (!root.gameObject.kept)
					PlayerLoop.Kill(root.gameObject);
			build();
		}
	}
}
