/*
 * Works as a pickup for the player. On contact it opens the TopBarrier5 door, raises speed by 1
 * and thrust by 4, and lowers fireRate by 0.3. Then it destroys itself.
 */
using UnityEngine;

public class Objective5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "Player") {
			GameObject.Find ("TopBarrier5").GetComponent<OpenDoor> ().openDoor = true;
			GameObject.Find ("Player").GetComponent<Player>().speed += 1;
			GameObject.Find ("Player").GetComponent<Player>().thrust += 4;
			GameObject.Find ("Player").GetComponent<Player>().fireRate -= 0.3f;

			Destroy (gameObject);
		}

	}
}
