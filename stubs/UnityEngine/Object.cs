// Stand-in for the Unity engine (UnityEngine.dll): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the engine's lifetime rules (fake null, deferred Destroy,
// Instantiate of a whole hierarchy, activation and the Awake/OnDestroy messages).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextInstanceId;
		readonly int instanceId = ++nextInstanceId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public int GetInstanceID() { return instanceId; }

		static bool IsAlive(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>A destroyed Object equals null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if ((object)b == null) return !IsAlive(a);
			if ((object)a == null) return !IsAlive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return IsAlive(o); }

		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && !IsAlive(this)); }

		public override int GetHashCode() { return instanceId; }

		public override string ToString() { return name; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj, 0f); }

		/// <summary>Takes effect once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }

		/// <summary>Copies the whole hierarchy of the original and returns the copy of the original's type.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// A null original ends here in a NullReferenceException, and an Object that is neither
			// a GameObject nor a Component ends in an InvalidCastException. Unity instead throws
			// an ArgumentException for null and can also copy other Objects, such as assets.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneTree(map);
			foreach (var pair in map)
			{
				if (pair.Key is Component) ((Component)pair.Value).CopyFrom((Component)pair.Key, map);
			}
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			if (Engine.onInstantiate != null) Engine.onInstantiate(copy);
			copy.WakeTree();
			return map[original];
		}

		/// <summary>The live components of that type on active objects, in an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			// Only components are gathered, so asking for GameObject gives an empty array here,
			// while Unity returns the active GameObjects.
			foreach (GameObject go in Engine.gameObjects)
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;
		bool activeSelf = true;

		public int layer;

		string ownTag = "Untagged";

		/// <summary>Only a tag that Engine.tags defines can be set, as Unity allows only the Tag Manager's tags.</summary>
		public string tag
		{
			get { return ownTag; }
			set
			{
				if (!Engine.tags.Contains(value)) throw new UnityException("Tag: " + value + " is not defined.");
				ownTag = value;
			}
		}

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			Engine.gameObjects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Unity 4's active: reads whether the object is active in the hierarchy, sets only this object.</summary>
		public bool active
		{
			get { return activeInHierarchy; }
			set
			{
				bool was = activeInHierarchy;
				activeSelf = value;
				if (!was && activeInHierarchy) WakeTree();
			}
		}

		public void SetActiveRecursively(bool state)
		{
			bool was = activeInHierarchy;
			SetActiveSelfDown(state);
			if (!was && activeInHierarchy) WakeTree();
		}

		void SetActiveSelfDown(bool state)
		{
			activeSelf = state;
			foreach (Transform child in ownTransform.children) child.gameObject.SetActiveSelfDown(state);
		}

		public bool CompareTag(string t) { return tag == t; }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(r.type) == null) AddComponent(r.type);
			}
			Component c = Engine.Construct(type);
			c.owner = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Awake(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T[] GetComponents<T>() where T : Component
		{
			var found = new List<T>();
			foreach (Component c in components)
			{
				if (!c.destroyed && c is T) found.Add((T)c);
			}
			return found.ToArray();
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.gameObjects)
			{
				// The name must match exactly. Unlike Unity, a name containing a slash is not
				// followed as a path down the hierarchy.
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		internal GameObject CloneTree(Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.layer = layer;
			copy.tag = tag;
			map[this] = copy;
			map[ownTransform] = copy.ownTransform;
			foreach (Component c in components)
			{
				if (c == ownTransform || c.destroyed) continue;
				Component cc = Engine.Construct(c.GetType());
				cc.owner = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in ownTransform.children)
			{
				if (child.destroyed) continue;
				GameObject childCopy = child.gameObject.CloneTree(map);
				childCopy.ownTransform.SetParentLocal(copy.ownTransform);
			}
			return copy;
		}

		/// <summary>Sends Awake to every component not yet awake on the active objects of this tree.</summary>
		internal void WakeTree()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray()) Engine.Awake(c);
			foreach (Transform child in ownTransform.children.ToArray()) child.gameObject.WakeTree();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public bool CompareTag(string t) { return owner.tag == t; }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public Component GetComponentInChildren(Type type)
		{
			foreach (Component c in GetComponentsInChildren(type)) return c;
			return null;
		}

		/// <summary>Includes this object's own components, then its children's, depth first.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			Collect(owner, type, found);
			return found.ToArray();
		}

		static void Collect(GameObject go, Type type, List<Component> found)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			foreach (Transform child in go.transform.children) Collect(child.gameObject, type, found);
		}

		/// <summary>Copies the state of the component that this one is an Instantiate copy of.</summary>
		internal virtual void CopyFrom(Component source, Dictionary<Object, Object> map) { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			isEnabled = ((Behaviour)source).isEnabled;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Copies the public fields that are not [NonSerialized], pointing references inside the copied hierarchy at the copies.</summary>
		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			// Only public fields are read, so a private field marked SerializeField is not copied
			// to the clone, while Unity copies such fields too.
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.IsNotSerialized || f.IsInitOnly) continue;
				object value;
				if (Copy(f.GetValue(source), map, out value)) f.SetValue(this, value);
			}
		}

		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);

		static bool Copy(object value, Dictionary<Object, Object> map, out object result)
		{
			result = value;
			if (value == null || value is string || value.GetType().IsValueType) return true;
			Object o = value as Object;
			if ((object)o != null)
			{
				Object mapped;
				if (map.TryGetValue(o, out mapped)) result = mapped;
				return true;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					object element;
					Copy(copy.GetValue(i), map, out element);
					copy.SetValue(element, i);
				}
				result = copy;
				return true;
			}
			// MemberwiseClone copies one level only, so objects that a serializable field refers
			// to, such as a list's storage, are shared by the original and the copy. Unity's
			// serialization gives the copy its own nested objects.
			if (value.GetType().IsSerializable)
			{
				result = memberwiseClone.Invoke(value, null);
				return true;
			}
			return false;
		}
	}

	public class Transform : Component, System.Collections.IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 lp;
		Quaternion lr = Quaternion.identity;
		Vector3 ls = Vector3.one;
		Vector3 eulerHint;
		bool hasEulerHint;

		/// <summary>The children, as foreach over a Transform gives them.</summary>
		public System.Collections.IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Vector3 localPosition { get { return lp; } set { lp = value; } }

		public Quaternion localRotation { get { return lr; } set { lr = value; hasEulerHint = false; } }

		public Vector3 localScale { get { return ls; } set { ls = value; } }

		public Vector3 localEulerAngles
		{
			get { return hasEulerHint ? eulerHint : lr.eulerAngles; }
			set { lr = Quaternion.Euler(value); eulerHint = value; hasEulerHint = true; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				ls = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		public Vector3 lossyScale { get { return parentTransform == null ? ls : Vector3.Scale(parentTransform.lossyScale, ls); } }

		public Vector3 position
		{
			get { return parentTransform == null ? lp : parentTransform.TransformPoint(lp); }
			set { lp = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? lr : parentTransform.rotation * lr; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }

		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = lp + lr * Vector3.Scale(ls, p);
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(lr) * (q - lp);
			return new Vector3(Div(v.x, ls.x), Div(v.y, ls.y), Div(v.z, ls.z));
		}

		/// <summary>Rotates in local space: z, then x, then y degrees.</summary>
		public void Rotate(float x, float y, float z) { localRotation = lr * Quaternion.Euler(x, y, z); }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Transform t = (Transform)source;
			lp = t.lp;
			lr = t.lr;
			ls = t.ls;
			eulerHint = t.eulerHint;
			hasEulerHint = t.hasEulerHint;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type) { this.type = type; }
	}
}
