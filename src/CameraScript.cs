using UnityEngine;

public class CameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {

		// Looks up "Player" by name every frame; the camera needs an object with that exact name
		// in the scene.
		transform.position = GameObject.Find("Player").transform.position;
		// Z is forced to -10 so the camera stays in front of the 2D sprites at z 0.
		transform.position = new Vector3(transform.position.x, transform.position.y, -10);
	}
}
