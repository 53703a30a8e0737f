/*
 * Registers a builder for each scene name with the stub SceneManager and builds that scene's
 * objects in code when it opens. Six menu scenes get only a Buttons object and Dialog gets a text
 * box. The main scene gets the whole level: Player, camera, health bar, walls, barriers,
 * objectives, enemies and background. Solid, Heart, Barrier and Bullet make collider objects at
 * given spots. Prefab takes templates back out of the scene so that scripts can copy them with
 * Instantiate.
 */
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
		// The Dialog component's intro field refers to the Text on its own object, and the menu
		// tests read the shown line from that Text.
		dialog.AddComponent<Dialog>().intro = dialog.AddComponent<Text>();
	}

	// The level: a row of sections along x, a wall between each two. The Player starts in the
	// first, at the origin, with nothing touching it; the Boss waits in the last.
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
		// After all six objectives, fireRate ends at 1 − 0.9 = 0.1 and thrust at 24, so the fire
		// rate stays above zero.
		p.fireRate = 1;

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		// The camera starts over the Player. With the stub's 60 pixels a unit around pixel (400,
		// 300), a cursor at (580, 540) is then 3 units right of the Player and 4 above.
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

		Heart(-5, 3);
		Solid("Electro", "Electro", -5, -3);

		// Seven walls at x = −10, 10, …, 110, each 20 tall, split the level into six sections 20
		// wide, centred on x = 0, 20, …, 100.
		for (int x = -10; x <= 110; x += 20) {
			Solid("Wall", "Untagged", x, 0, 1, 20).AddComponent<Walls>();
		}
		Solid("Wall", "Untagged", 50, 10, 120, 1).AddComponent<Walls>();
		Solid("Wall", "Untagged", 50, -10, 120, 1).AddComponent<Walls>();
		Barrier("TopBarrier", 10);
		Barrier("BottomBarrier", 10);
		Barrier("TopBarrier1", 30);
		Barrier("BottomBarrier1", 30);
		Barrier("TopBarrier2", 50);
		Barrier("BottomBarrier2", 50);
		Barrier("TopBarrier3", 70);
		Barrier("TopBarrier5", 90);
		Barrier("TopBarrier6", 110);
		Solid("Objective", "Untagged", 5, 5).AddComponent<Objective>();
		Solid("Objective2", "Untagged", 25, 7).AddComponent<Objective2>();
		Solid("Objective3", "Untagged", 45, 7).AddComponent<Objective3>();
		Solid("Objective4", "Untagged", 65, 7).AddComponent<Objective4>();
		Solid("Objective5", "Untagged", 85, 7).AddComponent<Objective5>();
		Solid("Objective6", "Untagged", 95, 7).AddComponent<Objective6>();

		GameObject enemyBullet = Bullet("EnemyBullet", "EnemyBullet");
		GameObject friendlyVirus = Prefab(new GameObject("FriendlyVirus"));

		EnemyBasic basic = Solid("EnemyBasic", "Untagged", 20, 0).AddComponent<EnemyBasic>();
		basic.enemyBullet = enemyBullet;
		basic.friendlyVirus = friendlyVirus;
		basic.health = 100;
		basic.thrust = 4;
		basic.fireRate = 2;
		basic.moveUp = true;
		basic.speed = 0.01f;
		basic.turnRate = 2;

		StationaryEnemy stationary = Solid("StationaryEnemy", "Untagged", 40, 0).AddComponent<StationaryEnemy>();
		stationary.enemyBullet = enemyBullet;
		stationary.friendlyVirus = friendlyVirus;
		stationary.health = 100;
		stationary.thrust = 4;
		stationary.fireRate = 2;

		Enemy1 enemy1 = Solid("Enemy1", "Untagged", 60, 0).AddComponent<Enemy1>();
		enemy1.enemyBullet = enemyBullet;
		enemy1.friendlyVirus = friendlyVirus;
		enemy1.health = 100;
		enemy1.thrust = 4;
		enemy1.fireRate = 2;
		enemy1.turnRate = 2;

		// Killing both Fodder brings a Heart.
		GameObject counter = new GameObject("ChildrenCounter");
		counter.transform.position = new Vector3(80, 0, 0);
		// Heart puts the object into the scene and Prefab takes it out again. The template
		// therefore never touches the Player at the origin, and only copies of it appear.
		counter.AddComponent<ChildrenCounter>().spawn = Prefab(Heart(0, 0));
		foreach (int y in new[] { 2, -2 }) {
			Fodder fodder = Solid("Fodder", "Untagged", 80, y).AddComponent<Fodder>();
			fodder.friendlyVirus = friendlyVirus;
			fodder.health = 100;
			// Parenting lets the counter count the two Fodder as children. In the stub a child
			// keeps its own position, so they stay at (80, ±2).
			fodder.transform.SetParent(counter.transform);
		}

		GameObject endGame = new GameObject("EndGame");
		endGame.transform.position = new Vector3(100, 0, 0);
		endGame.AddComponent<EndGame>();
		Boss boss = Solid("Boss", "Untagged", 100, 0).AddComponent<Boss>();
		boss.enemyBullet = enemyBullet;
		boss.friendlyVirus = friendlyVirus;
		boss.health = 100;
		boss.thrust = 3;
		boss.fireRate = 1.5f;
		boss.turnSpeed = 1;
		boss.turnRate = 3;
		boss.transform.SetParent(endGame.transform);

		CreateParticles background = new GameObject("Background").AddComponent<CreateParticles>();
		background.blood1 = Prefab(new GameObject("Blood1"));
		background.blood2 = Prefab(new GameObject("Blood2"));
		background.blood3 = Prefab(new GameObject("Blood3"));
		background.blood1.AddComponent<Particles>();
		background.blood2.AddComponent<Particles>();
		background.blood3.AddComponent<Particles>();
	}

	/// <summary>
	/// No Rigidbody2D is added, so the stub never reports a contact between two Solids alone. A
	/// contact needs a body such as the Player or a bullet.
	/// </summary>
	static GameObject Solid(string name, string tag, float x, float y, float width = 1, float height = 1)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<Collider2D>().size = new Vector2(width, height);
		return o;
	}

	static GameObject Heart(float x, float y)
	{
		GameObject heart = Solid("Heart", "Heart", x, y);
		heart.GetComponent<Collider2D>().isTrigger = true;
		return heart;
	}

	// Stands in the wall at x, above or below the middle; a top barrier opens upwards, a bottom one downwards.
	static void Barrier(string name, float x)
	{
		// Any name not starting with "Top" makes a bottom barrier. Centred at ±1.5 with height 3,
		// a top barrier spans y 0 to 3 and a bottom one 0 to −3.
		bool top = name.StartsWith("Top");
		OpenDoor door = Solid(name, "Untagged", x, top ? 1.5f : -1.5f, 1, 3).AddComponent<OpenDoor>();
		door.isTop = top;
		door.isBottom = !top;
		door.turnSpeed = 0.05f;
	}

	static GameObject Bullet(string name, string tag)
	{
		GameObject bullet = Solid(name, tag, 0, 0, 0.3f, 0.3f);
		bullet.AddComponent<Rigidbody2D>();
		return Prefab(bullet);
	}

	// A prefab: kept out of the scene, for Instantiate to copy.
	static GameObject Prefab(GameObject o)
	{
		// Left out of objects, the template is never stepped and never found by GameObject.Find.
		// Instantiate's copy joins the scene through the GameObject constructor.
		SceneManager.objects.Remove(o);
		return o;
	}
}
