/*
 * Works as a pickup for the player. On contact it opens the TopBarrier and BottomBarrier doors,
 * raises the player's speed by 1 and thrust by 7, and lowers fireRate by 0.1. Then it destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Objective : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D other){

		if (other.gameObject.tag == "Player") {

			GameObject.Find ("TopBarrier").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("BottomBarrier").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("Player").GetComponent<Player>().speed += 1;
			GameObject.Find ("Player").GetComponent<Player>().thrust += 7;
			GameObject.Find ("Player").GetComponent<Player>().fireRate -= 0.1f;

			Destroy (gameObject);

		}

	}
}
