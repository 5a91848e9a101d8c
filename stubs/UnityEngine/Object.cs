// Stand-in for the Unity engine: objects, game objects, components and transforms (not Unity's code).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool doomed, destroyed;

		public virtual string name { get; set; }

		public int GetInstanceID() { return id; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object other) { return other is Object o && this == o; }

		public override int GetHashCode() { return id; }

		// Takes effect at the end of the frame.
		public static void Destroy(Object o)
		{
			if (o == null) return;
			o.doomed = true;
			Engine.doomed.Add(o);
		}

		/// <summary>
		/// Any object is marked kept here, whereas Unity keeps only root GameObjects and components
		/// on root GameObjects across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
			(o as GameObject ?? ((Component)o).gameObject).kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] found = Engine.objects.Cast<Object>().Concat(Engine.objects.SelectMany(g => g.components)).Where(type.IsInstanceOfType).ToArray();
			Array result = Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = source.Copy();
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Awake();
			return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components.First(c => c.GetType() == original.GetType());
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public int layer;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			Engine.objects.Add(this);
		}

		T Attach<T>(T component) where T : Component
		{
			component.owner = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToList()) Engine.Call(c, methodName);
		}

		// By name, or by a path from a top object: "Parent/Child".
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			if (path.Length == 1) return Engine.objects.FirstOrDefault(g => g.name == name);
			Transform found = Engine.objects.Select(g => g.transform).FirstOrDefault(t => t.parent == null && t.name == path[0]);
			for (int i = 1; i < path.Length && found != null; i++)
				found = found.children.FirstOrDefault(t => t.name == path[i]);
			return found == null ? null : found.gameObject;
		}

		// The copy of this object, its children and components with their field values, not yet awake.
		internal GameObject Copy()
		{
			var copy = new GameObject(name) { layer = layer };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component cc = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
				// Every instance field is copied as it stands, so a reference into the original
				// hierarchy still points there. Unity instead copies serialized fields and
				// redirects references within the copied hierarchy to the clone.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(cc, f.GetValue(c));
				if (cc is Behaviour b) b.started = false;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy().transform.SetParent(copy.transform);
			return copy;
		}

		internal void Awake()
		{
			foreach (Component c in components.ToList()) Engine.Call(c, "Awake");
			foreach (Transform child in transform.children.ToList()) child.gameObject.Awake();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Writes to standard output in this stub, whereas Unity logs the message through
		/// Debug.Log.
		/// </summary>
		public static void print(object message) { Console.WriteLine(message); }
	}

	// Place and turn are kept against the parent; the world values go through the parents.
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// The parents' scale plays no part in the world position here, unlike Unity, where a
			// parent's scale also scales the child's local position.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		// Setting the parent keeps the world place and turn.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParent(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		// In the object's own space.
		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}
}
