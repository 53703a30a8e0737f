/*
 * Checks the menu scenes through Play. Each button index loads its scene, indexes outside 0 to 6
 * load nothing, and in Dialog each Space press changes the line until the twelfth opens main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void EachButtonLoadsItsScene()
	{
		// Index n of this array is the scene that button n is expected to load from Instructions.
		string[] scenes = { "Menu", "Dialog", "main", "Lose", "Instructions", "Win2", "Credits" };
		for (int n = 0; n < scenes.Length; n++) {
			Play.Load("Instructions");
			GameObject.Find("Buttons").GetComponent<SwitchScenes>().changeScene(n);
			Play.Frames(1);
			Assert.Equal(scenes[n], SceneManager.sceneName);
		}
	}

	[Fact]
	public void ButtonOutsideZeroToSixLoadsNothing()
	{
		Play.Load("Menu");
		GameObject buttons = GameObject.Find("Buttons");
		buttons.GetComponent<SwitchScenes>().changeScene(-1);
		buttons.GetComponent<SwitchScenes>().changeScene(7);
		Play.Frames(1);
		// Any reload would build a new Buttons object, so finding the same one shows that no scene
		// was loaded.
		Assert.Same(buttons, GameObject.Find("Buttons"));
	}

	[Fact]
	public void EachSpaceShowsTheNextLineAndTheTwelfthLoadsMain()
	{
		Play.Load("Dialog");
		Play.Frames(2);
		Text intro = GameObject.Find("Dialog").GetComponent<Text>();
		Assert.Equal("You are Zyka.", intro.text);
		for (int press = 1; press <= 11; press++) {
			string before = intro.text;
			Play.Press(KeyCode.Space);
			string shown = intro.text;
			Assert.NotEqual(before, shown);
			Play.Frames(1);
			Assert.Equal(shown, intro.text);
			Assert.Equal("Dialog", SceneManager.sceneName);
		}
		Assert.Equal("It's the beginning of the end...", intro.text);
		Play.Press(KeyCode.Space);
		Assert.Equal("main", SceneManager.sceneName);
	}
}
