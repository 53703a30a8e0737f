/*
 * Works as a pickup for the player. On contact it opens only the TopBarrier3 door, changes speed
 * by +1, thrust by -6 and fireRate by +0.4, and sets the player's powerUp flag. Then it destroys
 * itself.
 */
using UnityEngine;

public class Objective4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "Player") {
			GameObject.Find ("TopBarrier3").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("Player").GetComponent<Player>().speed += 1;
			GameObject.Find ("Player").GetComponent<Player>().thrust -= 6;
			GameObject.Find ("Player").GetComponent<Player>().fireRate += .4f;

			GameObject.Find ("Player").GetComponent<Player>().powerUp = true;

			Destroy (gameObject);
		}
	}
}
