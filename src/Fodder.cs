/*
 * Acts as a fixed target whose health drops by 25 for each player bullet that hits it. Once health
 * reaches 0 or less, Update spawns a friendly virus at its position and destroys it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fodder : MonoBehaviour {

	public int health;
	public GameObject friendlyVirus;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (health <= 0) {
			Instantiate(friendlyVirus, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			Destroy(gameObject);
		}
	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "playerBullet") {
			Destroy(other.gameObject);
			health -= 25;
		}
	}
}
