/*
 * Works as a pickup. On a collision it opens the TopBarrier1 and BottomBarrier1 doors and gives
 * the player +1 speed, +7 thrust and -0.1 fireRate. Then it destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Objective2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Has no tag check, so any object that touches it triggers the doors and the player changes.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		GameObject.Find ("TopBarrier1").GetComponent<OpenDoor> ().openDoor = true;
		GameObject.Find ("BottomBarrier1").GetComponent<OpenDoor> ().openDoor = true;
		GameObject.Find ("Player").GetComponent<Player>().speed += 1;
		GameObject.Find ("Player").GetComponent<Player>().thrust += 7;
		GameObject.Find ("Player").GetComponent<Player>().fireRate -= 0.1f;

		Destroy (gameObject);
	}
}
