// Stand-in for the engine's runtime services: time, input, application, device info, scenes and
// logging. Not the engine.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
	}

	// The host sets the mouse position before it delivers a tap.
	public static class Input {
		public static Vector3 mousePosition;
	}

	public enum RuntimePlatform {
		Android,
		IPhonePlayer,
		OSXPlayer
	}

	public static class Application {
		// The folder for saved data: the environment variable GAME_DATA_PATH, else one under this user's home.
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".dragongame");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static RuntimePlatform platform {
			get { return RuntimePlatform.Android; }
		}

		// No browser here: the URL is printed and remembered.
		public static string lastOpenedURL;

		public static void OpenURL(string url) {
			lastOpenedURL = url;
			Console.WriteLine("[open url] " + url);
		}
	}

	public static class SystemInfo {
		// Stable for a data folder: derived from its path.
		public static string deviceUniqueIdentifier {
			get {
				byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Application.persistentDataPath));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}

	// Named by the game's using aliases only; its random numbers come from MathLibrary.
	public static class Random {
	}

	public class HideInInspector : Attribute {
	}

	public static class Debug {
		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// The scene is built by the host's builder at the end of the frame.
		public static void LoadScene(string name) {
			PlayerLoop.pendingScene = name;
		}
	}
}
