/*
 * Runs an enemy that patrols in a square loop and shoots single bullets aimed at the player. The
 * move flags set in the inspector pick the starting direction, and ChangeDirection advances them
 * on a timer in the order up, right, down, left. Update moves one step per frame and fires, and
 * player bullets lower health until Update swaps the enemy for a friendly virus.
 */
using UnityEngine;

public class EnemyBasic : MonoBehaviour {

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

	public bool moveUp;
	public bool moveRight;
	public bool moveDown;
	public bool moveLeft;

	void Start () {
		// The zero delay means the first turn comes without waiting turnRate. The inspector
		// direction is advanced one step right away; for example, moveUp starts the enemy moving
		// right.
		InvokeRepeating("ChangeDirection", 0f, turnRate);
	}


	void Update () {

		if (health <= 0) {
			Instantiate(friendlyVirus, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			Destroy(gameObject);
			return;
		}

		// Moves speed units per frame, not per second. With no flag set, the enemy stays put and
		// ChangeDirection never picks a direction.
		if (moveUp == true) {
			transform.position = new Vector3(transform.position.x, transform.position.y + speed, 0);
		} else if (moveRight == true) {
			transform.position = new Vector3(transform.position.x + speed, transform.position.y, 0);
		} else if (moveDown == true) {
			transform.position = new Vector3(transform.position.x, transform.position.y - speed, 0);
		} else if (moveLeft == true) {
			transform.position = new Vector3(transform.position.x - speed, transform.position.y, 0);
		}


		if (Time.time > fireNow) {
			fireNow = Time.time + fireRate;
			// Points toward the player and is normalized, so bullet speed equals thrust at any
			// distance.
			Vector3 Direction = GameObject.Find("Player").transform.position - transform.position;
			Direction.Normalize();
			GameObject clone = Instantiate(enemyBullet, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			clone.GetComponent<Rigidbody2D>().velocity = new Vector2(Direction.x * thrust, Direction.y * thrust);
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
			health -= 25;
		}
	}
}
