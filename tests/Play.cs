using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example host's scenes with its own saved-values file; the engine's state is
// static, so tests run one at a time.
public abstract class Play : IDisposable {
	readonly string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

	protected Play() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", saved);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
	}

	public void Dispose() {
		File.Delete(saved);
	}

	protected static void Start(string scene, params (string key, int value)[] values) {
		foreach (var v in values) {
			PlayerPrefs.SetInt(v.key, v.value);
		}
		Host.Start(scene);
	}

	protected static void Run(params string[] commands) {
		foreach (string command in commands) {
			Assert.Equal("", Host.Run(command));
		}
	}

	protected static string[] Buttons { get { return GUI.buttons.Select(b => b.name).ToArray(); } }

	protected static string Text(string name) { return GameObject.Find(name).guiText.text; }

	protected static T Find<T>(string tag) where T : Component { return GameObject.FindWithTag(tag)?.GetComponent<T>(); }
}
