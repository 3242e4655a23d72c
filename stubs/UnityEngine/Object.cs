// Stand-in for Unity's UnityEngine: objects, components and transforms, with the lifecycle that Unity
// calls. Plain: it simulates no physics, rendering or sound. Host.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return !a || !b ? !a && !b : ReferenceEquals(a, b);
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

		/// <summary>
		/// Clones the original's whole hierarchy as a new root; references that lead inside it are
		/// pointed at the clones.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : original as GameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Clone(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				CopyFields(pair.Key, pair.Value, map);
				GameObject go = pair.Key as GameObject;
				if (go != null)
				{
					((GameObject)pair.Value).active = go.active;
				}
			}
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.Refresh();
			return (T)map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, source.transform.GetType());
			go.active = false;
			map[source] = go;
			foreach (Component c in source.components)
			{
				map[c] = c == source.transform ? go.transform : go.AddComponent(c.GetType());
			}
			go.transform.parent = parent;
			foreach (Transform child in source.transform.children)
			{
				Clone(child.gameObject, go.transform, map);
			}
			return go;
		}

		static object Copy(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Array array = value as Array;
			if (o != null)
			{
				Object clone;
				return map.TryGetValue(o, out clone) ? clone : o;
			}
			if (array != null)
			{
				array = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++)
				{
					array.SetValue(Copy(array.GetValue(i), map), i);
				}
				return array;
			}
			if (value != null && value.GetType().IsClass && value.GetType().IsDefined(typeof(SerializableAttribute)) && value.GetType().Assembly == typeof(Object).Assembly)
			{
				object copy = Activator.CreateInstance(value.GetType());
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}

		/// <summary>
		/// Copies the fields that Unity serializes: public ones, neither NonSerialized nor delegates.
		/// </summary>
		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			// Private fields marked SerializeField are not copied here, though Unity's Instantiate
			// copies them.
			foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (!field.IsDefined(typeof(NonSerializedAttribute)) && !typeof(Delegate).IsAssignableFrom(field.FieldType))
				{
					field.SetValue(to, Copy(field.GetValue(from), map));
				}
			}
		}

		/// <summary>
		/// Destruction happens at once here and no OnDestroy message is sent, unlike Unity, which
		/// defers the actual destruction until after the current frame's update and calls
		/// OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.SetActive(false);
				go.transform.parent = null;
				go.Kill();
				return;
			}
			Behaviour behaviour = obj as Behaviour;
			if (behaviour != null)
			{
				behaviour.enabled = false;
			}
			((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;

		/// <summary>
		/// RectTransform among the components makes it the object's transform, as in Unity.
		/// </summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) < 0 ? new Transform() : new RectTransform();
			transform.gameObject = this;
			this.components.Add(transform);
			Host.objects.Add(this);
			foreach (Type type in components)
			{
				if (!typeof(Transform).IsAssignableFrom(type))
				{
					AddComponent(type);
				}
			}
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Behaviour behaviour = c as Behaviour;
			if (behaviour != null)
			{
				behaviour.Refresh();
			}
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			return (T)(object)components.Find(c => c is T);
		}

		public void SetActive(bool value)
		{
			if (active != value)
			{
				active = value;
				Refresh();
			}
		}

		/// <summary>
		/// Delivers a message to every component of an active object, private methods too.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (activeInHierarchy)
			{
				foreach (Component c in components.ToArray())
				{
					Host.Call(c, methodName, value);
				}
			}
		}

		/// <summary>
		/// Brings the lifecycle of this object and its children in line with their activity.
		/// </summary>
		internal void Refresh()
		{
			foreach (Component c in components.ToArray())
			{
				Behaviour behaviour = c as Behaviour;
				if (behaviour != null)
				{
					behaviour.Refresh();
				}
			}
			if (!activeInHierarchy)
			{
				Host.coroutines.RemoveAll(c => c.owner.gameObject == this);
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Refresh();
			}
		}

		internal void Kill()
		{
			destroyed = true;
			Host.objects.Remove(this);
			foreach (Component c in components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Kill();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool awoken;
		internal bool live;
		internal bool started;

		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; Refresh(); }
		}

		/// <summary>
		/// Awake when first active in the hierarchy, then OnEnable or OnDisable as it goes live or not.
		/// </summary>
		internal void Refresh()
		{
			if (!awoken && gameObject.activeInHierarchy)
			{
				awoken = true;
				Host.Call(this, "Awake");
			}
			bool on = _enabled && awoken && gameObject.activeInHierarchy;
			if (on != live)
			{
				live = on;
				Host.Call(this, on ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add(coroutine);
			Host.Step(coroutine);
			return coroutine;
		}

		public void StopCoroutine(Coroutine routine)
		{
			Host.coroutines.Remove(routine);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform _parent;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Setting the parent keeps the local position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return _parent; }
			// Unity's parent setter keeps the world position instead, so a transform reparented
			// here can move in world space.
			set
			{
				if (_parent != null)
				{
					_parent.children.Remove(this);
				}
				_parent = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Vector3 position
		{
			// Parent scale is left out both ways here, while Unity's world position also applies
			// the parents' scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class RectTransform : Transform
	{
	}
}
