/*
 * Slides a barrier once an objective sets openDoor. Each frame it moves turnSpeed units up, down,
 * right or diagonally up-right, as chosen by the isTop, isBottom and isRight flags.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour {

	public bool openDoor;
	public bool isTop;
	public bool isBottom;
	public bool isRight;
	public float turnSpeed;

	// Use this for initialization
	void Start () {
		// Clearing openDoor here means a door can't start open from the inspector.
		openDoor = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (openDoor == true) {
			// Top plus right is checked first and moves the door diagonally. isBottom is ignored
			// whenever isTop is set, and with no flag set the door stays put. The door keeps
			// moving for as long as openDoor stays true.
			if (isTop == true && isRight == true) {
				transform.position = new Vector3(transform.position.x + turnSpeed, transform.position.y + turnSpeed, 0);
			} else if (isTop == true) {
				transform.position = new Vector3(transform.position.x, transform.position.y + turnSpeed, 0);
			} else if (isBottom == true) {
				transform.position = new Vector3(transform.position.x, transform.position.y - turnSpeed, 0);
			} else if (isRight == true) {
				transform.position = new Vector3(transform.position.x + turnSpeed, transform.position.y, 0);
			}

		}

	}
}
