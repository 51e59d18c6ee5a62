// Starts the game as the example does (its scene builders, LoadingScene) and steps its frames.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play {
	public const float FRAME = 0.05f;

	// A new data folder and no server (requests fail at once), unless given.
	public static void Launch(string dataPath = null, string serverUrl = "http://127.0.0.1:9") {
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath ?? NewDataPath());
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", serverUrl);
		Scenes.Start();
		Until(() => Room() != null);
		Frames(0.1f);
	}

	public static string NewDataPath() {
		string path = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	// Runs frames for the given game time.
	public static void Frames(float seconds) {
		for (float t = 0; t < seconds; t += FRAME) PlayerLoop.Frame(FRAME);
	}

	// Runs frames until the condition holds, waiting in real time too for replies from the server.
	public static void Until(Func<bool> condition, float seconds = 30) {
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition()) {
			Assert.True(DateTime.Now < end, "timed out");
			PlayerLoop.Frame(FRAME);
			Thread.Sleep(5);
		}
	}

	public static void Click(string target, params string[] args) {
		Program.Click(target, args);
	}

	public static RoomScript Room() {
		return UnityEngine.Object.FindObjectsOfType(typeof(RoomScript)).Cast<RoomScript>().FirstOrDefault();
	}

	public static T Find<T>() where T : Component {
		return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().FirstOrDefault();
	}

	// The texts on screen, as the example's screen command prints them.
	public static string Screen() {
		return string.Join("\n", UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Select(t => t.name + ": " + t.text));
	}

	// Leaves the tutorial, as its last step does.
	public static void SkipTutorial() {
		MainThread.GetInstance().MarkTutorialComplete();
	}

	// Starts as Launch does but returns before the room: a prompt may come first.
	public static void Start(string dataPath, string serverUrl) {
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", serverUrl);
		Scenes.Start();
	}

	// A new data folder holding a local save of these keys and values ("c", "100", ...).
	public static string SavedGame(params string[] keysAndValues) {
		System.Collections.Generic.Dictionary<string, string> save = new System.Collections.Generic.Dictionary<string, string>();
		for (int i = 0; i < keysAndValues.Length; i += 2) save[keysAndValues[i]] = keysAndValues[i + 1];
		string path = NewDataPath();
		File.WriteAllText(Path.Combine(path, GameDataScript.SAVE_FILE_NAME), LitJson.JsonMapper.ToJson(save));
		return path;
	}
}
