// Stand-in for the Unity engine (UnityEngine): objects, components and the hierarchy, with only the
// members the game's scripts and the example call. Not the engine: no renderer, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Instantiate(original, position, rotation, null);
		}

		// Copies the object with its children and components; position is a world position.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(parent, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			foreach (Object c in copies.Values)
				if (c is Component)
					PointInside((Component)c, copies);
			return copy;
		}

		// A field that points inside the original object points to the copy.
		static void PointInside(Component c, Dictionary<Object, Object> copies)
		{
			for (Type t = c.GetType(); t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Object value = f.GetValue(c) as Object;
					if (!ReferenceEquals(value, null) && copies.ContainsKey(value))
						f.SetValue(c, copies[value]);
				}
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			PlayerLoop.destroyQueue.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.transform.root.gameObject.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public Transform transform { get; private set; }

		// A new object lies in the loaded scene; typeof(RectTransform) makes its transform a RectTransform.
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			PlayerLoop.roots.Add(transform);
			foreach (Type t in types)
				if (t != typeof(RectTransform))
					Attach((Component)Activator.CreateInstance(t));
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			PlayerLoop.components.Add(c);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		// Calls the named method, public or not, on every component that has it.
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToList())
				PlayerLoop.Send(c, methodName);
		}

		// An active object of that name in the loaded scene or among the kept ones.
		public static GameObject Find(string name)
		{
			return PlayerLoop.Hierarchy().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name, transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			copy.active = active;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.Clone();
				copy.Attach(cc);
				copies[c] = cc;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		internal Component Clone()
		{
			Component c = (Component)MemberwiseClone();
			c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		// The stand-in has no frame waits: the routine runs through at once.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
			return new Coroutine();
		}
	}

	public class Coroutine
	{
	}

	// World position is the parent's world position plus the local one; scale and rotation are kept as values.
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// A direct child, active or not.
		public Transform Find(string n)
		{
			return children.FirstOrDefault(c => c.name == n);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 world = position;
			Siblings().Remove(this);
			parentTransform = p;
			Siblings().Add(this);
			if (worldPositionStays)
				position = world;
		}

		internal List<Transform> Siblings()
		{
			return parentTransform == null ? PlayerLoop.roots : parentTransform.children;
		}

		public void SetAsFirstSibling()
		{
			if (Siblings().Remove(this))
				Siblings().Insert(0, this);
		}

		public void SetAsLastSibling()
		{
			if (Siblings().Remove(this))
				Siblings().Add(this);
		}

		public void Rotate(Vector3 eulers)
		{
			localEulerAngles = localEulerAngles + eulers;
		}
	}

	// anchoredPosition is the local position in canvas pixels, 100 to a world unit.
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x * 100f, localPosition.y * 100f); }
			set { localPosition.x = value.x / 100f; localPosition.y = value.y / 100f; }
		}
	}
}
