/*
 * Works as a pickup for the player. On contact it opens the TopBarrier6 door, raises speed by 2
 * and thrust by 8, lowers fireRate by 0.1, and sets the player's powerUp2 flag. Then it destroys
 * itself.
 */
using UnityEngine;

public class Objective6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "Player") {
			GameObject.Find ("TopBarrier6").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("Player").GetComponent<Player>().speed += 2;
			GameObject.Find ("Player").GetComponent<Player>().thrust += 8;
			GameObject.Find ("Player").GetComponent<Player>().fireRate -= 0.1f;

			GameObject.Find ("Player").GetComponent<Player>().powerUp2 = true;

			Destroy (gameObject);
		}
	}
}
