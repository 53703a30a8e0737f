/*
 * Checks the Player in the main level through Play. The tests cover movement from the axes with
 * the camera following, turning and firing at the cursor, the spread from power-ups, damage from
 * Electro and enemy bullets down to Lose, healing from the Heart, and each health segment's
 * sprite.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
	static Player Player {
		get { return GameObject.Find("Player").GetComponent<Player>(); }
	}

	static Health[] Bar()
	{
		return new[] { "LeftHealth", "MidHealth", "RightHealth" }.Select(n => GameObject.Find(n).GetComponent<Health>()).ToArray();
	}

	static string Shown(Health[] bar)
	{
		return string.Join(",", bar.Select(h => h.health));
	}

	static string Bullets()
	{
		return string.Join(" ", SceneManager.objects.Where(o => o.tag == "playerBullet")
			.Select(o => Xy(o.GetComponent<Rigidbody2D>().velocity)));
	}

	static string Xy(Vector2 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "{0:0.00},{1:0.00}", v.x, v.y);
	}

	// Puts the object onto the Player for a frame, then back where it was.
	static void Touch(GameObject o)
	{
		// The second frame, with the object moved back, clears the stub's record of the overlap,
		// so a later Touch of the same object counts as a new contact.
		Vector3 was = o.transform.position;
		o.transform.position = Player.transform.position;
		Play.Frames(1);
		o.transform.position = was;
		Play.Frames(1);
	}

	[Fact]
	public void AxesSetTheVelocityAndTheCameraStaysOnThePlayer()
	{
		Play.Load("main");
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = -0.5f;
		// Each Step moves bodies before Update runs, so a velocity set in Update takes effect the
		// next frame. Sixty moving frames of 1/60 s therefore take the Player to (5, −2.5).
		Play.Frames(61);
		Assert.Equal("5.00,-2.50", Xy(Player.rb.velocity));
		Vector3 p = Player.transform.position;
		Assert.Equal(5, p.x, 3);
		Assert.Equal(-2.5, p.y, 3);
		Vector3 c = GameObject.Find("Main Camera").transform.position;
		Assert.Equal((p.x, p.y, -10f), (c.x, c.y, c.z));
	}

	[Fact]
	public void TurnsToTheCursorAndFiresTowardItAtThrustOncePerFireRate()
	{
		Play.Load("main");
		Player.fireRate = 0.25f;
		// 3 units right of the Player and 4 up.
		Input.mousePosition = new Vector3(580, 540, 0);
		Input.mouseButtons[0] = true;
		Play.Frames(1);
		// The cursor is at (3, 4) from the Player. atan2(4, 3) is 53.13 degrees, and (0.6, 0.8)
		// times thrust 10 is (6, 8).
		Assert.Equal(53.13, Player.transform.rotation.eulerAngles.z, 2);
		Assert.Equal("6.00,8.00", Bullets());
		// fireRate 0.25 s is 15 frames, so frame 11 shows no second bullet and frame 21 does.
		Play.Frames(10);
		Assert.Equal("6.00,8.00", Bullets());
		Play.Frames(10);
		Assert.Equal("6.00,8.00 6.00,8.00", Bullets());
	}

	// One volley at the cursor 3 units right of the Player and 4 up, with the power-ups given.
	static string Volley(bool powerUp, bool powerUp2)
	{
		Play.Load("main");
		Player.powerUp = powerUp;
		Player.powerUp2 = powerUp2;
		Input.mousePosition = new Vector3(580, 540, 0);
		Input.mouseButtons[0] = true;
		Play.Frames(1);
		return Bullets();
	}

	[Fact]
	public void PowerUpAddsTwoTiltedBulletsAndPowerUp2OneBackwards()
	{
		Assert.Equal("6.00,8.00 5.55,8.32 6.25,7.81", Volley(true, false));
		Assert.Equal("6.00,8.00 -6.00,-8.00", Volley(false, true));
	}

	[Fact]
	public void ElectroAndEnemyBulletsEachCostOneUntilLoseLoads()
	{
		Play.Load("main");
		Health[] bar = Bar();
		Animator anim = Player.GetComponent<Animator>();
		Touch(GameObject.Find("Electro"));
		Assert.Equal("2,2,1", Shown(bar));
		// isHit is still set 11 frames after the touch began and is clear by the 13th.
		Play.Frames(9);
		Assert.True(anim.GetBool("isHit"));
		Play.Frames(2);
		Assert.False(anim.GetBool("isHit"));
		// Electro took one half, so five more bullets empty all six halves, with segments emptying
		// from the right.
		foreach (string shown in new[] { "2,2,0", "2,1,0", "2,0,0", "1,0,0", "0,0,0" }) {
			Assert.Equal("main", SceneManager.sceneName);
			GameObject enemyBullet = GameObject.Find("StationaryEnemy").GetComponent<StationaryEnemy>().enemyBullet;
			GameObject bullet = Object.Instantiate(enemyBullet, Player.transform.position, Quaternion.identity);
			Play.Frames(1);
			Assert.Equal(shown, Shown(bar));
			Assert.DoesNotContain(bullet, SceneManager.objects);
		}
		Assert.Equal("Lose", SceneManager.sceneName);
	}

	[Fact]
	public void HeartHealsOneAndIsUsedUpButStaysAtFullHealth()
	{
		Play.Load("main");
		GameObject heart = GameObject.Find("Heart");
		Touch(heart);
		Assert.Contains(heart, SceneManager.objects);
		Touch(GameObject.Find("Electro"));
		Touch(heart);
		Assert.Equal("2,2,2", Shown(Bar()));
		Assert.DoesNotContain(heart, SceneManager.objects);
	}

	[Fact]
	public void SegmentShowsItsSpriteFor2And1And0AndKeepsTheLastOtherwise()
	{
		Play.Load("main");
		Health segment = Bar()[0];
		// 5 is none of 2, 1 or 0, so the segment keeps the noLife it showed before.
		foreach ((int health, string sprite) in new[] { (1, "halfLife"), (2, "fullLife"), (0, "noLife"), (5, "noLife") }) {
			segment.health = health;
			Play.Frames(1);
			Assert.Equal(sprite, segment.GetComponent<Image>().sprite.name);
		}
	}
}
