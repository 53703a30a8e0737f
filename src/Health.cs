/*
 * Shows a health value on a UI Image: Update maps health 2, 1 and 0 to the full, half and empty
 * sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour {

	public Sprite noLife;
	public Sprite halfLife;
	public Sprite fullLife;

	public int health;

	private bool noLifeBool;
	private bool halfLifeBool;
	private bool fullLifeBool;

	// Use this for initialization
	void Start () {
		noLifeBool = false;
		halfLifeBool = false;
		fullLifeBool = true;
	}
	
	// Update is called once per frame
	void Update () {

		// Values other than 0, 1 and 2 leave the flags unchanged, so the last sprite stays. Until
		// a value matches, the full sprite set up in Start is used.
		if (health == 2) {
			fullLifeBool = true;
			halfLifeBool = false;
			noLifeBool = false;
		} else if (health == 1) {
			fullLifeBool = false;
			halfLifeBool = true;
			noLifeBool = false;
		} else if (health == 0) {
			fullLifeBool = false;
			halfLifeBool = false;
			noLifeBool = true;
		}

		if (fullLifeBool == true) {
			gameObject.GetComponent<Image> ().sprite = fullLife;
		} else if (halfLifeBool == true) {
			gameObject.GetComponent<Image> ().sprite = halfLife;
		} else if (noLifeBool == true) {
			gameObject.GetComponent<Image> ().sprite = noLife;
		}
	}
}
