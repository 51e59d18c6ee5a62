using UnityEngine;

/// <summary>
/// Plays the looping background music. One instance lives across scenes; it plays only while
/// music is switched on.
/// </summary>
public class BGMManager : MonoBehaviour {
	private static BGMManager INSTANCE;

	public AudioSource audioSource;
	public AudioClip bgmClip;

	private bool bPlaying = false;
	private bool bPaused = false;

	public static BGMManager GetInstance() {
		return INSTANCE;
	}

	/// <summary>
	/// A duplicate made by reloading the first scene destroys itself before it registers.
	/// </summary>
	private void Awake() {
		if (INSTANCE != null) {
			Destroy(gameObject);
			return;
		}

		INSTANCE = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Starts the music unless it is already playing, so each room can call it on entry.
	/// </summary>
	public void Play() {
		if (!GameDataScript.BGM_ENABLED || bPlaying) return;

		audioSource.clip = bgmClip;
		audioSource.loop = true;
		audioSource.Play();
		bPlaying = true;
		bPaused = false;
	}

	public void Stop() {
		audioSource.Stop();
		bPlaying = false;
		bPaused = false;
	}

	public void Pause() {
		if (!bPlaying || bPaused) return;

		audioSource.Pause();
		bPaused = true;
	}

	public void Unpause() {
		if (!bPaused) return;

		audioSource.UnPause();
		bPaused = false;
	}
}
