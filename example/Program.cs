// The start: loads the first scene, then reads typed commands and plays the engine's part.
//   wait S                  run S seconds of frames, in real time
//   click Type.Method [args]  call a public handler on the first active Type (Type#n: the n-th; an
//                           inactive one when none is active), as a button would
//   tap X Y                 set the mouse position and tap the room
//   pause S                 send the app to the background for S seconds in real time, no frames
//   screen                  print every active Text with its object's name
//   quit
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	private const float FRAME = 0.05f;

	public static void Main() {
		Scenes.Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try {
				switch (words[0]) {
					case "wait": Wait(float.Parse(words[1])); break;
					case "click": Click(words[1], words.Skip(2).ToArray()); break;
					case "tap": Tap(float.Parse(words[1]), float.Parse(words[2])); break;
					case "pause": Pause(float.Parse(words[1])); break;
					case "screen": Screen(); break;
					case "quit": return;
					default: Console.WriteLine("unknown command: " + words[0]); break;
				}
			} catch (Exception e) {
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	private static void Wait(float seconds) {
		Stopwatch clock = Stopwatch.StartNew();
		for (int frames = 0; frames * FRAME < seconds; frames++) {
			PlayerLoop.Frame(FRAME);
			int ahead = (int)((frames + 1) * FRAME * 1000 - clock.ElapsedMilliseconds);
			if (ahead > 0) Thread.Sleep(ahead);
		}
	}

	// Calls the handler as a button would; its arguments are converted to the parameters' types.
	public static void Click(string target, params string[] args) {
		string[] parts = target.Split('.');
		string[] typeAndIndex = parts[0].Split('#');
		Type type = typeof(MainThread).Assembly.GetType(typeAndIndex[0]) ?? throw new ArgumentException("no script " + typeAndIndex[0]);
		int index = typeAndIndex.Length > 1 ? int.Parse(typeAndIndex[1]) : 0;
		UnityEngine.Object[] found = UnityEngine.Object.FindObjectsOfType(type);
		// A button may target an object the scene holds inactive, such as a panel it opens.
		if (found.Length == 0) found = UnityEngine.Object.FindObjectsOfType(type, true);
		if (index >= found.Length) throw new ArgumentException("no active " + parts[0]);
		MethodInfo method = type.GetMethods().First(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
		object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray();
		method.Invoke(found[index], values);
	}

	public static void Tap(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Click("RoomScript.OnRoomTap");
	}

	// The player leaves the app and comes back after the given real time.
	public static void Pause(float seconds) {
		PlayerLoop.Pause(true);
		Thread.Sleep((int)(seconds * 1000));
		PlayerLoop.Pause(false);
	}

	private static void Screen() {
		foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>()) {
			if (!string.IsNullOrEmpty(text.text)) Console.WriteLine(text.name + ": " + text.text.Replace("\n", " | "));
		}
	}
}
