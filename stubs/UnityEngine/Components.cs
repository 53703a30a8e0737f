// Stand-in for the Unity engine, written for the scripts in src/: input, camera, 2D physics
// bodies, animator, sprites and UI, with only the members that the scripts and the host call.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Space }

	// The host sets the input; keyDown holds for the coming frame only.
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		public static bool[] mouseButtons = new bool[3];
		public static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
		public static bool GetMouseButton(int button) { return mouseButtons[button]; }
	}

	// An orthographic camera of size 5 on an 800 x 600 pixel screen: 60 pixels a unit, with the
	// camera's position at pixel (400, 300); a screen point's z is its distance in front of the camera.
	public class Camera : Behaviour
	{
		const float pixelsPerUnit = 60;

		public static Camera main {
			get { return SceneManagement.SceneManager.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>(); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) * pixelsPerUnit + 400, (position.y - c.y) * pixelsPerUnit + 300, position.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - 400) / pixelsPerUnit + c.x, (position.y - 300) / pixelsPerUnit + c.y, position.z + c.z);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		// Mass 1: the force is added to the velocity.
		public void AddForce(Vector2 force)
		{
			velocity += force;
		}
	}

	// An axis-aligned box of the given size, centred on its object.
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public class Sprite : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
