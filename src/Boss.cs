/*
 * Runs a boss enemy that spins in place, reversing its spin on a timer, and fires a four-way cross
 * of bullets at a fixed interval. Start schedules the spin reversal, and Update handles death,
 * rotation and firing each frame. Collisions with player bullets lower health until Update
 * replaces the boss with a friendly virus.
 */
using UnityEngine;

public class Boss : MonoBehaviour {

	public GameObject enemyBullet;
	public GameObject friendlyVirus;
	public float speed;
	public float thrust;
	public float fireRate;
	public float turnRate;
	public float health;
	public float turnSpeed;
	private float fireNow;
	float shootDirectionx;
	float shootDirectiony;


	void Start () {
		// The first reversal comes turnRate seconds after Start and then every turnRate seconds,
		// so the boss turns one way for turnRate seconds and then back.
		InvokeRepeating("ChangeRotation", turnRate, turnRate);
	}


	void Update () {

		// Enemy death check runs before the move and fire steps so the friendly virus spawns at
		// the last position; a dying boss neither moves nor fires.
		if (health <= 0) {
			Instantiate(friendlyVirus, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			Destroy(gameObject);
			return;
		}

		// Rotates turnSpeed degrees about z each frame; ChangeRotation flips the sign.
		transform.Rotate(Vector3.forward * turnSpeed);

		shootDirectionx++;
		shootDirectiony++;
		if (shootDirectionx > 360) {
			shootDirectionx = 0;
			shootDirectiony = 0;
		}

		// fireNow starts at 0, so the first volley fires at once; after that there is one volley
		// per fireRate seconds.
		if (Time.time > fireNow) {
			fireNow = Time.time + fireRate;

			// Bullets go along local right, left, up and down, so the cross turns with the boss's
			// current rotation.
			GameObject clone1 = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone1.GetComponent<Rigidbody2D>().velocity = transform.right * thrust;
			GameObject clone2 = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone2.GetComponent<Rigidbody2D>().velocity = -transform.right * thrust;
			GameObject clone3 = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone3.GetComponent<Rigidbody2D>().velocity = transform.up * thrust;
			GameObject clone4 = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone4.GetComponent<Rigidbody2D>().velocity = -transform.up * thrust;
		}
	}

	void ChangeRotation(){
		turnSpeed *= -1;
	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "playerBullet") {
			Destroy(other.gameObject);
			// Each hit removes 25; for example, health 100 reaches 0 on the fourth hit.
			health -= 25;
		}
	}
}
