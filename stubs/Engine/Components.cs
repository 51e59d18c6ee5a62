// Stand-in for the engine's UI, animation, particle and audio components: they hold what the game
// sets on them; nothing is drawn or played. Not the engine.
using System.Collections.Generic;

namespace UnityEngine {
	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Canvas : Behaviour {
		public Camera worldCamera;
	}

	public class CanvasGroup : Behaviour {
		public float alpha = 1;
	}

	// Remembers the state it was told to play.
	public class Animator : Behaviour {
		public string currentState;

		public void Play(string stateName) {
			currentState = stateName;
		}

		public void Play(string stateName, int layer, float normalizedTime) {
			currentState = stateName;
		}
	}

	// Counts what it was told to emit.
	public class ParticleSystem : Component {
		public int emitted;

		public void Emit(int count) {
			emitted += count;
		}
	}

	// No sound device here: remembers what it plays.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play() {
			isPlaying = true;
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}

		public void Stop() {
			isPlaying = false;
		}

		public void Pause() {
			isPlaying = false;
		}

		public void UnPause() {
			isPlaying = true;
		}
	}
}

namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Image : Graphic {
		public Sprite sprite;
		public float fillAmount = 1;

		public void SetNativeSize() {
		}
	}

	public class ScrollRect : Behaviour {
		public Vector2 normalizedPosition;
	}
}

// The game names these namespaces in using directives only.
namespace UnityEngine.Events {
	public delegate void UnityAction();
}

namespace UnityEngine.EventSystems {
	public class EventSystem : Behaviour {
	}
}
