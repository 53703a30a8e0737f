using UnityEngine;

public class Particles : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Drifts left at 0.1 to 1 unit per frame to look like flow.
		transform.position = new Vector3(transform.position.x - Random.Range(.1f,1),transform.position.y,0);

		// Wraps back to x 200, the right edge of the CreateParticles scatter range.
		if (transform.position.x < -30) {
			transform.position = new Vector3(200,transform.position.y,0);
		}
	}
}
