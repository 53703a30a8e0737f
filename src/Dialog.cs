/*
 * Steps through an intro text sequence. Each Space press advances dialogNum, Update shows the
 * matching line in the intro Text, and the main scene loads after the last line.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dialog : MonoBehaviour {

	public Text intro;
	private int dialogNum;

	// Use this for initialization
	void Start () {
		intro.text = "You are Zyka.";
		// Index 0 is the opening line set above; Update shows indexes 1 to 11.
		dialogNum = 0;
	}
	
	// Update is called once per frame
	void Update () {

		// GetKeyDown is true only on the frame the key goes down, so holding Space advances just
		// one step.
		if(Input.GetKeyDown(KeyCode.Space)){
			dialogNum++;
		}

		// Update writes the text again every frame while dialogNum stays the same.
		if (dialogNum == 1) {
			intro.text = "You haven't yet shown yourself to the human race as of yet, but once you do everyone will know your name, and everyone will fear you.";
		}
		if (dialogNum == 2) {
			intro.text = "You are a virus.";
		}
		if (dialogNum == 3) {
			intro.text = "Although you may not be very strong at the moment, you have a lot of potential.";
		}
		if (dialogNum == 4) {
			intro.text = "What makes you a force to be feared, is the extreme speed at which you can adapt.";
		}
		if (dialogNum == 5) {
			intro.text = "Once you get into the mainstream it will be impossible to stop you.";
		}
		if (dialogNum == 6) {
			intro.text = "Doctors will try to create a vaccine, but they all will fail. You can adapt far better and faster then human scientists can.";
		}
		if (dialogNum == 7) {
			intro.text = "The end of the human race is near...";
		}
		if (dialogNum == 8) {
			intro.text = "In order to fulfull your destiny, you have to overcome this one obstacle, this is the only chance you can be stopped.";
		}
		if (dialogNum == 9) {
			intro.text = "You are young, weak and vulnerable. This is the first step towards divinity.";
		}
		if (dialogNum == 10) {
			intro.text = "If you can get past the defences of the immune system and infect the core, nothing will be able to stop you.";
		}
		if (dialogNum == 11) {
			intro.text = "It's the beginning of the end...";
		}
		// Reached on the twelfth Space press; this switches to the scene named main.
		if (dialogNum == 12) {
			SceneManager.LoadScene("main");
		}
	}
}
