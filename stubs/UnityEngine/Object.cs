// Stand-in for Unity's engine: the scene's objects and components, with Unity's rules for
// finding, activating and destroying them. No rendering, no physics simulation, no sound output.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool marked, removed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj)
		{
			if (obj) Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		/// <summary>
		/// Gives a new empty object named as the original, with no components or children copied,
		/// whereas Unity clones the whole object and adds "(Clone)" to its name.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// An object counts as null once it is destroyed, as Unity's do.
		public static implicit operator bool(Object obj) { return !(obj is null) && !obj.removed; }
		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag { get; set; }
		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag, whereas Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// Depth first through the object and all its descendants, inactive ones included.
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		internal T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>(components.OfType<T>());
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		// Calls the method of that name, private ones too, on every script of the object.
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = Engine.Method(script.GetType(), methodName);
				if (method == null) continue;
				received = true;
				Engine.Call(script, method, value);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// Active objects only, and none that is being destroyed.
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => !o.marked && o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		/// <summary>
		/// Inactive descendants are included here, whereas Unity's GetComponentsInChildren skips
		/// them unless asked.
		/// </summary>
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	}

	// Positions and rotations are kept as set: there is no hierarchy arithmetic.
	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (!(parentTransform is null)) parentTransform.children.Remove(this);
				parentTransform = value;
				if (!(value is null)) value.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the behaviour's IEnumerator method of that name to its first yield.
		public void StartCoroutine(string methodName)
		{
			MethodInfo method = Engine.Method(GetType(), methodName);
			Engine.StartRoutine(this, methodName, (System.Collections.IEnumerator)method.Invoke(this, null));
		}

		public void StopCoroutine(string methodName) { Engine.StopRoutines(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
