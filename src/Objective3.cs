/*
 * Works as a pickup for the player. On contact it opens the TopBarrier2 and BottomBarrier2 doors
 * and changes speed by +1, thrust by -6 and fireRate by -0.7. Then it destroys itself.
 */
using UnityEngine;

public class Objective3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D other){

		if (other.gameObject.tag == "Player") {
			GameObject.Find ("TopBarrier2").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("BottomBarrier2").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("Player").GetComponent<Player> ().speed += 1;
			GameObject.Find ("Player").GetComponent<Player> ().thrust -= 6;
			GameObject.Find ("Player").GetComponent<Player> ().fireRate -= 0.7f;

			Destroy (gameObject);
		}

	}
}
