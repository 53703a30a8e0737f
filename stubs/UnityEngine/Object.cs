// Stand-in for the Unity engine, written for the scripts in src/: objects, components and
// behaviours, with only the members that the scripts and the host call. Not Unity's code.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Puts a copy of the original into the scene: its name, tag and a shallow copy of each component.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Children of the original are not copied here, unlike Unity, which copies the whole
			// hierarchy under it.
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					copy.components.Add(c.Clone(copy));
				}
			}
			return copy;
		}

		// The object leaves the scene at the end of the frame.
		public static void Destroy(GameObject obj)
		{
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return SceneManager.objects.Find(o => o.name == name);
		}

		// Calls the method of that name, private ones too, on each behaviour of this object.
		internal void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour b) {
					b.Call(methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Repeat> repeats = new List<Repeat>();

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeats.Add(new Repeat { methodName = methodName, due = Time.time + time, rate = repeatRate });
		}

		internal void Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, args);
			}
		}

		internal override Component Clone(GameObject owner)
		{
			MonoBehaviour c = (MonoBehaviour)base.Clone(owner);
			c.started = false;
			c.repeats = new List<Repeat>();
			return c;
		}
	}

	internal class Repeat
	{
		public string methodName;
		public float due;
		public float rate;
	}

	public class Transform : Component
	{
		/// <summary>
		/// Moving a parent here leaves its children where they are, unlike Unity, where children
		/// follow their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parent;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition {
			get { return parent == null ? position : position - parent.position; }
		}

		public Vector3 right {
			get { float a = rotation.eulerAngles.z * Mathf.Deg2Rad; return new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0); }
		}

		public Vector3 up {
			get { float a = rotation.eulerAngles.z * Mathf.Deg2Rad; return new Vector3(-Mathf.Sin(a), Mathf.Cos(a), 0); }
		}

		public int childCount {
			get { return children.Count; }
		}

		public void Rotate(Vector3 eulers)
		{
			// Only the z part of eulers is used, unlike Unity's Rotate, which turns about all
			// three axes.
			rotation = Quaternion.Euler(0, 0, rotation.eulerAngles.z + eulers.z);
		}

		public void SetParent(Transform p)
		{
			if (parent != null) {
				parent.children.Remove(this);
			}
			parent = p;
			if (p != null) {
				p.children.Add(this);
			}
		}
	}
}
