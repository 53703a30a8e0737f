/*
 * Runs an enemy that spins in place and fires a pair of opposite bullets at a fixed interval,
 * turning into a friendly virus when its health runs out. Update checks for death first, then
 * spins and fires. Collisions with player bullets lower health.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour {

	public GameObject enemyBullet;
	public GameObject friendlyVirus;
	public float speed;
	public float thrust;
	public float fireRate;
	public float turnRate;
	public float health;
	private float fireNow;
	float shootDirectionx;
	float shootDirectiony;

	private bool moveUp;
	private bool moveRight;
	private bool moveDown;
	private bool moveLeft;

	// Use this for initialization
	void Start () {
		moveRight = true;
		moveUp = false;
		moveDown = false;
		moveLeft = false;

		InvokeRepeating("ChangeDirection", turnRate, turnRate);
	}

	
	// Update is called once per frame
	void Update () {

		// The death check comes first, so the virus spawns at the final position and a dead enemy
		// never fires again.
		if (health <= 0) {
			Instantiate(friendlyVirus, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			Destroy(gameObject);
			return;
		}

		// Spins 3 degrees per frame in the negative z direction, so the firing line sweeps around.
		transform.Rotate(Vector3.forward * -3);

		shootDirectionx++;
		shootDirectiony++;
		if (shootDirectionx > 360) {
			shootDirectionx = 0;
			shootDirectiony = 0;
		}

		// fireNow starts at 0, so the first pair fires at once; after that there is one pair per
		// fireRate seconds.
		if (Time.time > fireNow) {
			fireNow = Time.time + fireRate;

			// Two bullets go along local right and left, opposite each other, so their aim follows
			// the current rotation.
			GameObject clone1 = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone1.GetComponent<Rigidbody2D>().velocity = transform.right * thrust;
			GameObject clone2 = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone2.GetComponent<Rigidbody2D>().velocity = -transform.right * thrust;
		}
	}


	void ChangeDirection(){
		if (moveUp == true) {
			moveRight = true;
			moveUp = false;
		} else if (moveRight == true) {
			moveDown = true;
			moveRight = false;
		} else if (moveDown == true) {
			moveLeft = true;
			moveDown = false;
		} else if (moveLeft == true) {
			moveUp = true;
			moveLeft = false;
		}
	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "playerBullet") {
			Destroy(other.gameObject);
			// Four hits of 25 bring health 100 to 0.
			health -= 25;
		}
	}
}
