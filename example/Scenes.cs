using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part: builds each scene of the game in code, in place of Unity's scene files.
public static class Scenes
{
	static Scenes()
	{
		foreach (string name in new[] { "Menu", "Instructions", "Credits", "Lose", "Win", "Win2" }) {
			SceneManager.builders[name] = Buttons;
		}
		SceneManager.builders["Dialog"] = Dialog;
	}

	public static void Load(string name)
	{
		SceneManager.Open(name);
	}

	// The scene's buttons call changeScene on this object.
	static void Buttons()
	{
		new GameObject("Buttons").AddComponent<SwitchScenes>();
	}

	static void Dialog()
	{
		GameObject dialog = new GameObject("Dialog");
		dialog.AddComponent<Dialog>().intro = dialog.AddComponent<Text>();
	}
}
