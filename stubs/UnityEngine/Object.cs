// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): the scene's objects kept in memory, with no renderer, physics or input.
// Only the members the game's scripts call; EngineHost runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps Unity-style objects in memory. Destroy marks an object and its subtree and queues them
	/// on EngineHost, while comparisons and bool conversion read a destroyed object as null.
	/// Instantiate rebuilds a tree from fresh component instances before EngineHost fills in their
	/// fields.
	/// </summary>
	public class Object
	{
		public string name;

		// dying: Destroy was called; destroyed: the end of that frame has come and it reads as null.
		internal bool dying, destroyed;

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (GameObject o in go.Tree())
				{
					o.dying = true;
				}
			}
			obj.dying = true;
			EngineHost.destroyQueue.Add(obj);
		}

		/// <summary>
		/// Does nothing in this stub, whereas Unity keeps the target through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return EngineHost.Live().SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Copies the object's tree: each component is a new instance with its public and
		/// [SerializeField] fields copied, references into the tree pointing at the copies.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = source.Copy(copies, null);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					EngineHost.CopyFields(pair.Key, pair.Value, copies);
				}
			}
			EngineHost.Awaken(copy);
			return (T)copies[original];
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted here, whereas Unity throws when a tag not defined in the project
		/// is assigned.
		/// </summary>
		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component>();

		internal bool active = true;

		// The root of a prefab: it and its tree are not in the scene.
		internal bool asset;

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			EngineHost.Awaken(this);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			EngineHost.Awaken(this);
			return component;
		}

		/// <summary>
		/// Calls the named method, public or private, on every MonoBehaviour of this object; a
		/// method without parameters is called without the value.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				EngineHost.Call(behaviour, methodName, value);
			}
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				t.gameObject.SendMessage(methodName, value);
			}
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineHost.Live().Where(o => o.tag == tag).ToArray();
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
		}

		internal GameObject Copy(Dictionary<Object, Object> copies, Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				Component c = (Component)Activator.CreateInstance(component.GetType());
				c.gameObject = copy;
				copy.components.Add(c);
				copies[component] = c;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copies, copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			gameObject.SendMessageUpwards(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { target = this, method = methodName, due = Time.time + time, rate = -1f });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			EngineHost.invokes.RemoveAll(i => i.target == this);
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		public Vector3 localPosition;

		public Quaternion localRotation;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		/// <summary>
		/// The parent's position plus the local one: there is no rotation or scale in between.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public void SetParent(Transform newParent, bool worldPositionStays = true)
		{
			Vector3 world = position;
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = world;
			}
			EngineHost.Awaken(gameObject);
		}

		public Transform GetChild(int index)
		{
			// An index out of range throws the list's ArgumentOutOfRangeException in this stub,
			// where Unity throws a UnityException.
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}
}
