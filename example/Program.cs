/*
 * Drives the game from standard input. Each line's words set the stub Input, press a menu button
 * or choose how many frames to step. The scene then advances that many frames of 1/60 s, and on
 * "show" every object's position, turn, velocity, sprite and text is printed. The sceneLoaded
 * handler is added before the first load so Menu is reported too, and the first call to
 * Scenes.Load runs its static constructor, which registers the builders before Menu opens.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: does the host's part. Each line of standard input is a frame of 1/60 s (or frames=n),
// its words setting the input; see README.md.
SceneManager.sceneLoaded += name => Console.WriteLine("scene " + name);
Scenes.Load("Menu");
string line;
while ((line = Console.ReadLine()) != null) {
	int frames = 1;
	bool show = false;
	foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
		string[] parts = word.Split('=');
		try {
			switch (parts[0]) {
				case "space": Input.keyDown = KeyCode.Space; break;
				case "h": Input.axes["Horizontal"] = Parse(parts[1]); break;
				case "v": Input.axes["Vertical"] = Parse(parts[1]); break;
				case "mouse":
					string[] xy = parts[1].Split(',');
					Input.mousePosition = new Vector3(Parse(xy[0]), Parse(xy[1]), 0);
					break;
				case "fire": Input.mouseButtons[0] = true; break;
				case "release": Input.mouseButtons[0] = false; break;
				case "button":
					GameObject.Find("Buttons")?.GetComponent<SwitchScenes>().changeScene(int.Parse(parts[1]));
					break;
				case "frames": frames = int.Parse(parts[1]); break;
				case "show": show = true; break;
				default: throw new FormatException();
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine("unknown word: " + word);
		}
	}
	for (int i = 0; i < frames; i++) {
		SceneManager.Step(1 / 60f);
	}
	if (show) {
		foreach (GameObject o in SceneManager.objects) {
			Vector3 p = o.transform.position;
			string text = o.name + " pos=" + Format(p.x) + "," + Format(p.y) + " rot=" + Format(o.transform.rotation.eulerAngles.z);
			if (o.GetComponent<Rigidbody2D>() is Rigidbody2D body) {
				text += " vel=" + Format(body.velocity.x) + "," + Format(body.velocity.y);
			}
			if (o.GetComponent<Image>() is Image image) {
				text += " sprite=" + image.sprite?.name;
			}
			if (o.GetComponent<Text>() is Text intro) {
				text += " text=" + intro.text;
			}
			Console.WriteLine(text);
		}
	}
}

// The invariant culture makes "0.5" parse, and values print with a dot, whatever the machine's
// locale.
static float Parse(string s) => float.Parse(s, CultureInfo.InvariantCulture);
static string Format(float f) => f.ToString("0.00", CultureInfo.InvariantCulture);
