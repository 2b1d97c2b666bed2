// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform. Not Unity: only what the game and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		[NonSerialized] internal readonly int id = ++lastId;
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Copies the original's whole object tree; references into it point at the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, copies);
			foreach (var pair in copies)
				if (pair.Key is Component)
					CopyFields(pair.Key, pair.Value, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// The copy is always made active here, unlike Unity, where a clone keeps the
			// original's active state.
			copy.SetActive(true);
			return copies[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.activeFlag = source.activeFlag;
			copies[source] = copy;
			foreach (Component c in source.components)
				copies[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CloneTree(child.gameObject, copies);
				childCopy.transform.parentTransform = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> copies)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly)
						f.SetValue(to, Remap(f.GetValue(from), copies));
		}

		static object Remap(object value, Dictionary<Object, Object> copies)
		{
			Object copy;
			if (value is Object && copies.TryGetValue((Object)value, out copy))
				return copy;
			var array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				var result = (Array)array.Clone();
				for (int i = 0; i < result.Length; i++)
					result.SetValue(Remap(result.GetValue(i), copies), i);
				return result;
			}
			return value;
		}

		/// <summary>Takes effect at the end of the frame: until then the object stays as it was.</summary>
		public static void Destroy(Object obj)
		{
			Player.doomed.Add(obj);
		}

		/// <summary>
		/// No OnDisable or OnDestroy is sent here, unlike Unity, which sends both to the destroyed
		/// behaviours.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			var go = obj as GameObject;
			if (go == null)
			{
				obj.destroyed = true;
				return;
			}
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				DestroyNow(child.gameObject);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			return FindObjectsOfType(type).FirstOrDefault();
		}

		/// <summary>Active objects only.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var live = Player.objects.Where(o => o.activeInHierarchy && !o.destroyed);
			if (type == typeof(GameObject))
				return live.ToArray();
			return live.SelectMany(o => o.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeFlag = true;
		public string tag = "Untagged";

		public GameObject(string name, params Type[] components) : this(name, false)
		{
			Attach(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
			foreach (Type t in components)
				if (GetComponent(t) == null)
					AddComponent(t);
		}

		internal GameObject(string name, bool unused)
		{
			this.name = name;
			Player.objects.Add(this);
		}

		internal Component Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			return c;
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy
		{
			get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>
		/// Only the flag changes here, unlike Unity, which sends OnEnable or OnDisable to the
		/// object's behaviours at once.
		/// </summary>
		public void SetActive(bool value) { activeFlag = value; }
		public bool active { get { return activeFlag; } set { activeFlag = value; } }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found) where T : Component
		{
			if (!go.activeInHierarchy || go.destroyed)
				return;
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, found);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds the [RequireComponent] types too; null art and styles get placeholders.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type needed in r.types)
					if (GetComponent(needed) == null)
						AddComponent(needed);
			// Awake and OnEnable wait for the next Player.Frame here, unlike Unity, which calls
			// them inside AddComponent when the object is active.
			var c = Attach((Component)Activator.CreateInstance(type, true));
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && f.GetValue(c) == null)
					{
						if (f.FieldType == typeof(GUIStyle))
							f.SetValue(c, new GUIStyle { name = f.Name });
						else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D) || f.FieldType == typeof(Sprite))
							f.SetValue(c, Resources.Placeholder(f.FieldType, f.Name));
					}
			return c;
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>Calls the method of that name on each behaviour of the object.</summary>
		public void SendMessage(string methodName, params object[] value)
		{
			if (destroyed)
				return;
			// A missing method is skipped without notice, unlike Unity's SendMessage, which by
			// default logs an error when there is no receiver.
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				Player.Send(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			// Only an exact name matches here, unlike Unity, where a name holding '/' is read as a
			// path through parents.
			return (GameObject)FindObjectsOfType(typeof(GameObject)).FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined finds nothing here, unlike Unity, which throws.
			return (GameObject)FindObjectsOfType(typeof(GameObject)).FirstOrDefault(o => ((GameObject)o).tag == tag);
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public bool active { get { return owner.active; } set { owner.active = value; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool awoken, started;
		bool isEnabled = true;

		/// <summary>Turning it on calls OnEnable.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (value && !was && awoken && owner.activeInHierarchy)
					Player.Send(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Player.Resume(new Player.Routine { owner = this, steps = routine });
		}

		/// <summary>Starts this behaviour's iterator method of that name with one argument.</summary>
		public void StartCoroutine(string methodName, object value)
		{
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, new[] { value }));
		}

		/// <summary>Stops this behaviour's coroutines made by that iterator method.</summary>
		public void StopCoroutine(string methodName)
		{
			// Stopping by name here also reaches coroutines started with an IEnumerator, unlike
			// Unity, where it reaches only those started by name.
			foreach (Player.Routine r in Player.routines)
				if (r.owner == this && r.steps.GetType().Name.StartsWith("<" + methodName + ">"))
					r.stopped = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Player.Routine r in Player.routines)
				if (r.owner == this)
					r.stopped = true;
		}

		public void Invoke(string methodName, float time)
		{
			Player.invokes.Add(new Player.Call { owner = this, method = methodName, due = Time.now + time });
		}

		public void CancelInvoke(string methodName)
		{
			Player.invokes.RemoveAll(c => c.owner == this && c.method == methodName);
		}
	}

	public class Transform : Component
	{
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		/// <summary>Setting it keeps the world pose.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				// World scale is not kept here, unlike Unity, which changes localScale to keep it.
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

		Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
		}
	}

	/// <summary>Anchors are taken as one point: the size is offsetMax - offsetMin.</summary>
	public class RectTransform : Transform
	{
		public Vector2 offsetMin, offsetMax;
		public Vector2 pivot = new Vector2(0.5f, 0.5f);

		public Rect rect
		{
			get
			{
				Vector2 size = offsetMax - offsetMin;
				return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
			}
		}
	}
}
