/*
 * Loads the main level through Play and checks its scripts by placing objects, copying bullet
 * templates onto targets and stepping frames. The tests cover enemies dying after four hits, enemy
 * aim and spin, objectives opening barriers and changing the Player, walls taking bullets, the
 * fodder counter and EndGame reacting to their children, and blood drifting and wrapping. Every
 * test reloads the scene first, since the scene and Input are static state shared between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
	static GameObject Player {
		get { return GameObject.Find("Player"); }
	}

	static GameObject[] Tagged(string tag)
	{
		return SceneManager.objects.Where(o => o.tag == tag).ToArray();
	}

	/// <summary>
	/// The copy is placed right on the target, so the next Step finds the two overlapping.
	/// </summary>
	static GameObject Shoot(GameObject target)
	{
		return Object.Instantiate(Player.GetComponent<Player>().virusBullet, target.transform.position, Quaternion.identity);
	}

	static GameObject EnemyBullet(Vector3 position)
	{
		return Object.Instantiate(GameObject.Find("StationaryEnemy").GetComponent<StationaryEnemy>().enemyBullet, position, Quaternion.identity);
	}

	/// <summary>
	/// The vectors must match in number and order, each part to 3 decimal places.
	/// </summary>
	static void Expect(Vector2[] velocities, params Vector3[] expected)
	{
		Assert.Equal(expected.Length, velocities.Length);
		for (int i = 0; i < expected.Length; i++) {
			Assert.Equal(expected[i].x, velocities[i].x, 3);
			Assert.Equal(expected[i].y, velocities[i].y, 3);
		}
	}

	[Fact]
	public void EachEnemyTakesFourBulletsAndLeavesAFriendlyVirus()
	{
		foreach (string name in new[] { "EnemyBasic", "StationaryEnemy", "Enemy1", "Boss", "Fodder" }) {
			Play.Load("main");
			GameObject enemy = GameObject.Find(name);
			for (int hit = 1; hit <= 4; hit++) {
				Assert.Contains(enemy, SceneManager.objects);
				// The position is read before the shot because the FriendlyVirus is expected where
				// the enemy stood, and EnemyBasic keeps moving.
				Vector3 stood = enemy.transform.position;
				GameObject bullet = Shoot(enemy);
				Play.Frames(1);
				Assert.DoesNotContain(bullet, SceneManager.objects);
				if (hit == 4) {
					GameObject friend = GameObject.Find("FriendlyVirus");
					Assert.Equal((stood.x, stood.y), (friend.transform.position.x, friend.transform.position.y));
				}
			}
			Assert.DoesNotContain(enemy, SceneManager.objects);
		}
	}

	[Fact]
	public void EnemiesFireAtThePlayerOrAlongTheirSpin()
	{
		Play.Load("main");
		// 4 units left of StationaryEnemy and 3 up.
		Player.transform.position = new Vector3(36, 3, 0);
		Play.Frames(1);
		// Bullets made this frame have not moved yet, because the stub moves bodies before Update
		// and the repeats run, so they still share their enemy's x.
		Vector2[] Fired(Transform enemy) => Tagged("EnemyBullet").Where(b => b.transform.position.x == enemy.position.x)
			.Select(b => b.GetComponent<Rigidbody2D>().velocity).ToArray();
		// From StationaryEnemy at (40, 0) to the Player at (36, 3) is (−4, 3), of length 5. Scaled
		// to thrust 4, that gives (−3.2, 2.4).
		Expect(Fired(GameObject.Find("StationaryEnemy").transform), new Vector3(-3.2f, 2.4f, 0));
		Transform basic = GameObject.Find("EnemyBasic").transform;
		Vector3 aim = Player.transform.position - basic.position;
		aim.Normalize();
		Expect(Fired(basic), aim * 4);
		Transform enemy1 = GameObject.Find("Enemy1").transform, boss = GameObject.Find("Boss").transform;
		// eulerAngles wraps into 0 to 360, so 357 is 3 degrees clockwise of the start.
		Assert.Equal(357, enemy1.rotation.eulerAngles.z, 3);
		Expect(Fired(enemy1), enemy1.right * 4, -enemy1.right * 4);
		Expect(Fired(boss), boss.right * 3, -boss.right * 3, boss.up * 3, -boss.up * 3);
	}

	[Fact]
	public void BossReversesItsSpinAndEnemyBasicTurnsEveryTurnRate()
	{
		Play.Load("main");
		Transform boss = GameObject.Find("Boss").transform;
		Transform basic = GameObject.Find("EnemyBasic").transform;
		// One frame's change in EnemyBasic's position and the Boss's turn, after n frames.
		(float, float, float) Step(int n)
		{
			Play.Frames(n - 1);
			Vector3 was = basic.position;
			float turn = boss.rotation.eulerAngles.z;
			Play.Frames(1);
			return ((float)System.Math.Round(basic.position.x - was.x, 3), (float)System.Math.Round(basic.position.y - was.y, 3),
				(float)System.Math.Round(boss.rotation.eulerAngles.z - turn, 3));
		}
		Assert.Equal((0, 0.01f, 1), Step(1));
		Assert.Equal((0.01f, 0, 1), Step(60));
		Assert.Equal((0, -0.01f, -1), Step(150));
		Assert.Equal((-0.01f, 0, -1), Step(120));
		Assert.Equal((0, 0.01f, 1), Step(120));
	}

	[Fact]
	public void EachObjectiveThePlayerTouchesOpensItsBarriersAndChangesThePlayer()
	{
		Play.Load("main");
		Player player = Player.GetComponent<Player>();
		// Speed, thrust and fireRate here are changes from the values before each objective, not
		// totals.
		var objectives = new (string name, string[] barriers, float speed, float thrust, float fireRate)[] {
			("Objective", new[] { "TopBarrier", "BottomBarrier" }, 1, 7, -0.1f),
			("Objective2", new[] { "TopBarrier1", "BottomBarrier1" }, 1, 7, -0.1f),
			("Objective3", new[] { "TopBarrier2", "BottomBarrier2" }, 1, -6, -0.7f),
			("Objective4", new[] { "TopBarrier3" }, 1, -6, 0.4f),
			("Objective5", new[] { "TopBarrier5" }, 1, 4, -0.3f),
			("Objective6", new[] { "TopBarrier6" }, 2, 8, -0.1f),
		};
		for (int i = 0; i < objectives.Length; i++) {
			var (name, barriers, speed, thrust, fireRate) = objectives[i];
			(float, float, float) was = (player.speed, player.thrust, player.fireRate);
			float[] ys = barriers.Select(b => GameObject.Find(b).transform.position.y).ToArray();
			GameObject objective = GameObject.Find(name);
			objective.transform.position = Player.transform.position;
			Play.Frames(10);
			Assert.DoesNotContain(objective, SceneManager.objects);
			Assert.Equal(was.Item1 + speed, player.speed, 4);
			Assert.Equal(was.Item2 + thrust, player.thrust, 4);
			Assert.Equal(was.Item3 + fireRate, player.fireRate, 4);
			// powerUp is expected from Objective4 on, and powerUp2 from Objective6.
			Assert.Equal((i >= 3, i >= 5), (player.powerUp, player.powerUp2));
			for (int b = 0; b < barriers.Length; b++) {
				float moved = GameObject.Find(barriers[b]).transform.position.y - ys[b];
				Assert.Equal(barriers[b].StartsWith("Top") ? 0.5f : -0.5f, moved, 3);
			}
		}
		Assert.True(player.fireRate > 0);
	}

	[Fact]
	public void ObjectiveIgnoresOtherTouchesButObjective2TakesAny()
	{
		Play.Load("main");
		GameObject objective = GameObject.Find("Objective"), objective2 = GameObject.Find("Objective2");
		// No Player is involved here. Objective stays and its barrier stays shut, while Objective2
		// is used up and opens TopBarrier1.
		EnemyBullet(objective.transform.position);
		EnemyBullet(objective2.transform.position);
		Play.Frames(1);
		Assert.Contains(objective, SceneManager.objects);
		Assert.False(GameObject.Find("TopBarrier").GetComponent<OpenDoor>().openDoor);
		Assert.DoesNotContain(objective2, SceneManager.objects);
		Assert.True(GameObject.Find("TopBarrier1").GetComponent<OpenDoor>().openDoor);
	}

	[Fact]
	public void WallsDestroyPlayerAndEnemyBulletsOnly()
	{
		Play.Load("main");
		GameObject wall = GameObject.Find("Wall");
		// Find returns the first wall, at x = −10. Five units up, the Player still overlaps it
		// because the wall is 20 tall, so the test shows the wall leaves the Player alone.
		Player.transform.position = wall.transform.position + new Vector3(0, 5, 0);
		GameObject mine = Shoot(wall), theirs = EnemyBullet(wall.transform.position);
		Play.Frames(1);
		Assert.DoesNotContain(mine, SceneManager.objects);
		Assert.DoesNotContain(theirs, SceneManager.objects);
		Assert.Contains(Player, SceneManager.objects);
	}

	[Fact]
	public void ChildrenCounterSpawnsOnceAndEndGameWinsWhenTheirChildrenAreGone()
	{
		Play.Load("main");
		GameObject[] fodder = SceneManager.objects.Where(o => o.name == "Fodder").ToArray();
		Object.Destroy(fodder[0]);
		Play.Frames(2);
		Assert.DoesNotContain(Tagged("Heart"), h => h.transform.position.x == 80);
		Object.Destroy(fodder[1]);
		Play.Frames(5);
		// Single shows the Heart is spawned only once, even though several frames pass with no
		// children left.
		Assert.Single(Tagged("Heart"), h => h.transform.position.x == 80);
		Assert.Equal("main", SceneManager.sceneName);
		Object.Destroy(GameObject.Find("Boss"));
		// Destroying the Boss empties EndGame, and Win is loaded within two frames.
		Play.Frames(2);
		Assert.Equal("Win", SceneManager.sceneName);
	}

	[Fact]
	public void BloodIsScatteredAndDriftsLeftWrappingPastMinus30()
	{
		Play.Load("main");
		Play.Frames(1);
		GameObject[] blood = SceneManager.objects.Where(o => o.name.StartsWith("Blood")).ToArray();
		Assert.Equal(175, blood.Count(o => o.name == "Blood1"));
		Assert.Equal(175, blood.Count(o => o.name == "Blood2"));
		Assert.Equal(175, blood.Count(o => o.name == "Blood3"));
		Assert.All(blood, o => Assert.InRange(o.transform.position.x, -30, 200));
		Assert.All(blood, o => Assert.InRange(o.transform.position.y, -70, 5));
		Transform drop = blood[0].transform;
		float x = drop.position.x;
		Play.Frames(1);
		Assert.InRange(x - drop.position.x, 0.1f, 1);
		// Just right of −30, one frame's drift of at least 0.1 carries the drop past it, and the
		// drop is put back at exactly x = 200.
		drop.position = new Vector3(-29.95f, drop.position.y, 0);
		Play.Frames(1);
		Assert.Equal(200, drop.position.x);
	}
}
