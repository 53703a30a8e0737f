using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes: loads one with the input at rest, then steps frames of 1/60 s.
static class Play
{
	public static void Load(string name)
	{
		Input.axes.Clear();
		Input.mousePosition = new Vector3(400, 300, 0);
		Input.mouseButtons[0] = false;
		Scenes.Load(name);
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++) {
			SceneManager.Step(1 / 60f);
		}
	}

	public static void Press(KeyCode key)
	{
		Input.keyDown = key;
		Frames(1);
	}
}
