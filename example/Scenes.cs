using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part: builds each scene of the game in code, in place of Unity's scene files.
public static class Scenes
{
	static Scenes()
	{
		foreach (string name in new[] { "Menu", "Instructions", "Credits", "Lose", "Win", "Win2" }) {
			SceneManager.builders[name] = Buttons;
		}
		SceneManager.builders["Dialog"] = Dialog;
		SceneManager.builders["main"] = Level;
	}

	public static void Load(string name)
	{
		SceneManager.Open(name);
	}

	// The scene's buttons call changeScene on this object.
	static void Buttons()
	{
		new GameObject("Buttons").AddComponent<SwitchScenes>();
	}

	static void Dialog()
	{
		GameObject dialog = new GameObject("Dialog");
		dialog.AddComponent<Dialog>().intro = dialog.AddComponent<Text>();
	}

	// The level: the Player starts at the origin, with nothing touching it.
	static void Level()
	{
		GameObject player = Solid("Player", "Player", 0, 0);
		Player p = player.AddComponent<Player>();
		p.rb = player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		p.virusBullet = Bullet("VirusBullet", "playerBullet");
		// The objectives take 0.9 off fireRate in all, and add 14 to thrust.
		p.speed = 5;
		p.thrust = 10;
		p.fireRate = 1;

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraScript>();

		foreach (string name in new[] { "LeftHealth", "MidHealth", "RightHealth" }) {
			GameObject segment = new GameObject(name);
			segment.AddComponent<Image>();
			Health health = segment.AddComponent<Health>();
			health.noLife = new Sprite { name = "noLife" };
			health.halfLife = new Sprite { name = "halfLife" };
			health.fullLife = new Sprite { name = "fullLife" };
			health.health = 2;
		}

		Solid("Heart", "Heart", -5, 3).GetComponent<Collider2D>().isTrigger = true;
		Solid("Electro", "Electro", -5, -3);
	}

	static GameObject Solid(string name, string tag, float x, float y)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<Collider2D>();
		return o;
	}

	// A prefab: kept out of the scene, for Instantiate to copy.
	static GameObject Bullet(string name, string tag)
	{
		GameObject bullet = Solid(name, tag, 0, 0);
		bullet.AddComponent<Rigidbody2D>();
		bullet.GetComponent<Collider2D>().size = new Vector2(0.3f, 0.3f);
		SceneManager.objects.Remove(bullet);
		return bullet;
	}
}
