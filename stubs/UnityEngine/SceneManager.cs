// Stand-in for the Unity engine, written for the scripts in src/: the scene and its frames. The
// host gives a builder for each scene name and steps frames; there is no rendering, sound,
// collision response or scene file.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		public static string sceneName;
		public static event Action<string> sceneLoaded;
		static string nextScene;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		// Takes effect at the end of the frame.
		public static void LoadScene(string sceneName)
		{
			nextScene = sceneName;
		}

		// Replaces the scene now: every object goes, then the builder of that name makes the new ones.
		public static void Open(string name)
		{
			nextScene = null;
			objects.Clear();
			touching.Clear();
			sceneName = name;
			if (builders.TryGetValue(name, out Action build)) {
				build();
			}
			sceneLoaded?.Invoke(name);
		}

		// As in Unity, the bodies move and their contacts are sent before Update.
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour b) {
						behaviours.Add(b);
					}
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (GameObject o in objects) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D>();
				if (body != null) {
					o.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * deltaTime;
				}
			}
			SendContacts();
			foreach (MonoBehaviour b in behaviours) {
				b.Call("Update");
			}
			foreach (MonoBehaviour b in behaviours) {
				foreach (Repeat r in b.repeats.ToArray()) {
					if (r.due <= Time.time) {
						r.due += r.rate;
						b.Call(r.methodName);
					}
				}
			}
			foreach (GameObject o in objects.FindAll(o => o.destroyed)) {
				objects.Remove(o);
				o.transform.SetParent(null);
			}
			Input.keyDown = KeyCode.None;
			if (nextScene != null) {
				Open(nextScene);
			}
		}

		// Two colliders that begin to overlap, where at least one object has a Rigidbody2D.
		static void SendContacts()
		{
			HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
			List<GameObject> solid = objects.FindAll(o => o.GetComponent<Collider2D>() != null);
			for (int i = 0; i < solid.Count; i++) {
				for (int j = i + 1; j < solid.Count; j++) {
					GameObject a = solid[i], b = solid[j];
					Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
					Vector3 d = a.transform.position - b.transform.position;
					if ((a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null)
						|| Math.Abs(d.x) * 2 >= ca.size.x + cb.size.x || Math.Abs(d.y) * 2 >= ca.size.y + cb.size.y) {
						continue;
					}
					now.Add((a, b));
					if (!touching.Contains((a, b))) {
						if (ca.isTrigger || cb.isTrigger) {
							a.SendMessage("OnTriggerEnter2D", cb);
							b.SendMessage("OnTriggerEnter2D", ca);
						} else {
							a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
							b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
						}
					}
				}
			}
			touching = now;
		}
	}
}
