// Stand-in for the Unity engine (not Unity itself): the scene's objects, components and behaviours, with only
// the members that the game's scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Takes a GameObject and its children, or a component, out of the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Host.destroyed.Add(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		/// <summary>
		/// Copies a GameObject with its children and components; the copy has no parent and keeps the original's active flag.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// The components of type T on active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Host.scene.Where(o => o.active).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		internal bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		/// <summary>
		/// Deactivating stops the coroutines of this object's behaviours and its children's.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value)
				Host.StopRoutines(this);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Host.scene.FirstOrDefault(o => o.name == name && o.active);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.scene.FirstOrDefault(o => o.tag == tag && o.active);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Its messages (Start, FixedUpdate, Update, OnTriggerEnter2D, animation events) are called by name by the Host.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartRoutine(this, routine, null);
		}

		public void StartCoroutine(string methodName)
		{
			Host.StartRoutine(this, (IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Host.StopRoutines(r => r.owner == this && r.name == methodName);
		}

		public void StopAllCoroutines()
		{
			Host.StopRoutines(r => r.owner == this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// position is the world position: a child keeps its offset from its parent and moves with it.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		internal void Adopt(Transform child)
		{
			child.parentTransform = this;
			children.Add(child);
		}

		internal IEnumerable<Transform> Tree()
		{
			return new[] { this }.Concat(children.SelectMany(c => c.Tree()));
		}
	}
}
