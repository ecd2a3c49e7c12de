// Stand-in of Unity: objects, game objects and components, as plain .NET classes with no rendering or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		internal bool keep;

		public virtual string name { get; set; }

		// A destroyed object counts as null, as in Unity.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return ReferenceEquals(this, o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) { if (o) Player.destroyQueue.Add(o); }

		public static void DontDestroyOnLoad(Object o) { if (o) o.keep = true; }

		public static Object FindObjectOfType(Type type)
		{
			return Player.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).FirstOrDefault(c => c && type.IsInstanceOfType(c));
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		internal virtual void DestroyNow() { destroyed = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;
		bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform { gameObject = this };
			components.Add(ownTransform);
			Player.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only flips the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name) { return Player.objects.FirstOrDefault(go => go.activeInHierarchy && go.name == name); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			return AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)components.FirstOrDefault(c => c is T && c); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		// This object first, then its children depth first.
		public T GetComponentInChildren<T>() where T : Component
		{
			// Active state is never checked here, while Unity skips inactive objects unless asked
			// to include them.
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				if (!found) found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && c) Player.Call(c, methodName, value);
		}

		internal override void DestroyNow()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
			foreach (Component c in components.ToArray()) c.DestroyNow();
			if (transform.parent) transform.parent.children.Remove(transform);
			Player.objects.Remove(this);
			base.DestroyNow();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		internal override void DestroyNow()
		{
			gameObject.components.Remove(this);
			base.DestroyNow();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Runs the routine at once up to its first yield; the frames go on with it.
		public void StartCoroutine(IEnumerator routine) { Player.StartRoutine(this, routine); }

		// Finds the method by name, private ones of base types too.
		public void StartCoroutine(string methodName, object value = null)
		{
			var method = Player.FindMethod(GetType(), methodName);
			StartCoroutine((IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }));
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Vector3 angles;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// A plain value: moving a parent leaves its children's positions unchanged, unlike Unity,
		/// where children follow their parent.
		/// </summary>
		public Vector3 position { get; set; }

		public Vector3 localEulerAngles { get { return angles; } set { angles = new Vector3(Repeat(value.x), Repeat(value.y), Repeat(value.z)); } }

		/// <summary>
		/// Read-only here, while Unity's eulerAngles can also be set.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				if (!parent) return angles;
				Vector3 sum = parent.eulerAngles + angles;
				return new Vector3(Repeat(sum.x), Repeat(sum.y), Repeat(sum.z));
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
			}
		}

		// Rotations about one axis at a time, all the scripts make, add up as Euler angles.
		public void Rotate(Vector3 axis, float angle) { Rotate(axis.x * angle, axis.y * angle, axis.z * angle); }

		public void Rotate(float xAngle, float yAngle, float zAngle) { localEulerAngles = angles + new Vector3(xAngle, yAngle, zAngle); }

		static float Repeat(float angle) { return angle - (float)Math.Floor(angle / 360) * 360; }
	}

	public class Rigidbody : Component
	{
		bool kinematic;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }

		public bool isKinematic
		{
			get { return kinematic; }
			set
			{
				kinematic = value;
				if (value) velocity = angularVelocity = Vector3.zero;
			}
		}

		/// <summary>
		/// The mode is ignored and velocity changes at once, while Unity applies a velocity change
		/// at its next physics step.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { if (!kinematic) velocity += force; }

		public void AddTorque(Vector3 torque, ForceMode mode) { if (!kinematic) angularVelocity += torque; }
	}

	public enum ForceMode { VelocityChange = 2 }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}
}
