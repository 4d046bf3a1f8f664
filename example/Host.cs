using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The example host: loads scene 0 "Menu", or the scene named as its one argument, and plays it from
// typed commands until the input ends or the game quits.
public static class Host {
	static bool registered;

	public static void Start(string scene) {
		if (!registered) {
			Scenes.Register();
			registered = true;
		}
		Engine.Load(scene);
		Engine.Step();
	}

	// Runs one command and returns what it prints.
	public static string Run(string command) {
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault()) {
		case "frames":
			Frames(int.Parse(words[1]));
			return "";
		case "tap":
			var button = GUI.buttons.FirstOrDefault(b => b.name == words[1]);
			if (button.name == null) {
				return "No button " + words[1] + " on screen\n";
			}
			GUI.tap = button.rect.center;
			Frames(1);
			return "";
		case "touch":
			GameObject pad = GameObject.Find(words[1]);
			if (pad?.guiTexture == null) {
				return "No touch button " + words[1] + "\n";
			}
			Input.touches = new[] { new Touch { position = pad.guiTexture.pixelInset.center, phase = TouchPhase.Stationary } };
			Frames(int.Parse(words[2]));
			Input.touches = new Touch[0];
			return "";
		case "axis":
			Input.axes[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture);
			return "";
		case "show":
			return Engine.Show();
		case null:
			return "";
		default:
			return "Commands: frames N, tap NAME, touch NAME N, axis NAME VALUE, show\n";
		}
	}

	static void Frames(int count) {
		for (int i = 0; i < count && !Engine.quit; i++) {
			Engine.Step();
		}
	}

	static void Main(string[] args) {
		Start(args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Console.Write(Run(line));
		}
	}
}
