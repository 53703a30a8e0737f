using UnityEngine;
using UnityEngine.SceneManagement;

public class EndGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// The win scene loads once every child of this object is destroyed; starting with no
		// children would win at once.
		if (transform.childCount == 0) {
			SceneManager.LoadScene("Win");
		}
	}
}
