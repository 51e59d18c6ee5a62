/*
 * Runs up to three independent tweens on one GameObject (position, scale and alpha), each kept as
 * a start value, a target, a duration and an elapsed time. Each Set method jumps at once and
 * cancels its tween. Each SetTarget method records a new start from the current value. Update then
 * advances every running tween by the frame's time, after any delay, through one shared easing
 * curve. When the last running tween ends, the one-shot callback fires.
 */
using UnityEngine;

/// <summary>
/// Tweens a GameObject's local position, local scale and alpha (through a CanvasGroup). The owner
/// calls Update() every frame. Position tweens read moveDuration and transition live, so they may
/// be set after the target.
/// </summary>
public class TweenHandler {
	/// <summary>
	/// Linear is the default, and any transition value not listed in TRANSITION also eases
	/// linearly.
	/// </summary>
	public const int TRANSITION_LERP = 1;

	public static class TRANSITION {
		public const int QUADRATIC = 2;
		public const int SMOOTH = 3;
		public const int SMOOTH_DEEPER = 4;
	}

	public delegate void TweenCallback();

	public Vector3 origPos;
	public int transition = TRANSITION_LERP;
	public float moveDuration = 0.25f;
	/// <summary>
	/// This is a duration in seconds, not a speed; the three-argument SetTargetScale uses it.
	/// </summary>
	public float scaleSpeed = 0.25f;
	public TweenCallback onCompleteCallback;

	private GameObject gameObject;
	private CanvasGroup canvasGroup;
	private float delay = 0;

	private bool bMoving = false;
	private Vector3 startPos;
	private Vector3 targetPos;
	private float moveElapsed;

	private bool bScaling = false;
	private Vector3 startScale;
	private Vector3 targetScale;
	private float scaleDuration;
	private float scaleElapsed;

	private bool bFading = false;
	private float startAlpha;
	private float targetAlpha;
	private float fadeDuration;
	private float fadeElapsed;

	public TweenHandler(GameObject gameObject) {
		this.gameObject = gameObject;
		this.origPos = gameObject.transform.localPosition;
	}

	public void Update() {
		// With nothing running, Update returns before the callback check, so a callback set while
		// idle waits until some tween starts and ends.
		if (!bMoving && !bScaling && !bFading) return;
		if (gameObject == null) return;

		// A delay holds back every tween; whatever is left of this frame goes to them.
		float dt = Time.deltaTime;
		if (delay > 0) {
			delay -= dt;
			if (delay > 0) return;
			// For example, a 0.01 delay and a 0.016 frame leave delay at -0.006, so the tweens
			// advance 0.006 this frame.
			dt = -delay;
			delay = 0;
		}

		Transform t = gameObject.transform;
		if (bMoving) {
			moveElapsed += dt;
			float p = Progress(moveElapsed, moveDuration, startPos == targetPos);
			t.localPosition = Vector3.LerpUnclamped(startPos, targetPos, Ease(p));
			if (p >= 1f) {
				// Snaps to the exact target so the ended tween holds precisely that value.
				t.localPosition = targetPos;
				bMoving = false;
			}
		}
		if (bScaling) {
			scaleElapsed += dt;
			float p = Progress(scaleElapsed, scaleDuration, startScale == targetScale);
			t.localScale = Vector3.LerpUnclamped(startScale, targetScale, Ease(p));
			if (p >= 1f) {
				t.localScale = targetScale;
				bScaling = false;
			}
		}
		if (bFading) {
			fadeElapsed += dt;
			float p = Progress(fadeElapsed, fadeDuration, startAlpha == targetAlpha);
			GetCanvasGroup().alpha = Mathf.LerpUnclamped(startAlpha, targetAlpha, Ease(p));
			if (p >= 1f) {
				GetCanvasGroup().alpha = targetAlpha;
				bFading = false;
			}
		}

		// Cleared before the call, so the callback may set the next one.
		if (!bMoving && !bScaling && !bFading && onCompleteCallback != null) {
			TweenCallback callback = onCompleteCallback;
			onCompleteCallback = null;
			callback();
		}
	}

	// A tween that has nowhere to go ends on its first update.
	private float Progress(float elapsed, float duration, bool bNoChange) {
		// A zero or negative duration also ends the tween at once.
		if (bNoChange || duration <= 0) return 1f;
		return Mathf.Clamp01(elapsed / duration);
	}

	private float Ease(float p) {
		// Every curve maps 0 to 0 and 1 to 1; at p = 0.5, QUADRATIC gives 0.75 while SMOOTH and
		// SMOOTH_DEEPER give 0.5.
		switch (transition) {
			case TRANSITION.QUADRATIC:
				return p * (2f - p);
			case TRANSITION.SMOOTH:
				return p * p * (3f - 2f * p);
			case TRANSITION.SMOOTH_DEEPER:
				return p * p * p * (p * (p * 6f - 15f) + 10f);
			default:
				return p;
		}
	}

	private CanvasGroup GetCanvasGroup() {
		if (canvasGroup == null) {
			canvasGroup = gameObject.GetComponent<CanvasGroup>();
			if (canvasGroup == null) {
				// A CanvasGroup is added on first use if the object lacks one, and cached
				// afterwards.
				canvasGroup = gameObject.AddComponent<CanvasGroup>();
			}
		}
		return canvasGroup;
	}

	//======= POSITION =================

	public void SetPos(float x, float y) {
		bMoving = false;
		// Keeps the current z and cancels a running move without snapping to its target.
		gameObject.transform.localPosition = new Vector3(x, y, gameObject.transform.localPosition.z);
	}

	public Vector3 GetPos() {
		return gameObject.transform.localPosition;
	}

	public void SetTargetPos(float x, float y) {
		StartMove(new Vector3(x, y, gameObject.transform.localPosition.z));
	}

	public void DisplacePos(float dx, float dy) {
		Vector3 pos = GetPos();
		SetPos(pos.x + dx, pos.y + dy);
	}

	public void DisplaceTargetPos(float dx, float dy) {
		// Offsets from where the object is now, not from the pending target, so two quick calls do
		// not add up to twice the distance.
		Vector3 pos = GetPos();
		SetTargetPos(pos.x + dx, pos.y + dy);
	}

	public void SetToOrigPos() {
		bMoving = false;
		gameObject.transform.localPosition = origPos;
	}

	public void ResetOrigPos() {
		origPos = gameObject.transform.localPosition;
	}

	public void GoToOrigPos() {
		StartMove(origPos);
	}

	private void StartMove(Vector3 target) {
		// Restarting mid-move begins from the current position with elapsed reset, so the new move
		// takes the full duration.
		startPos = gameObject.transform.localPosition;
		targetPos = target;
		moveElapsed = 0;
		bMoving = true;
	}

	//======= SCALE =================

	public void SetScale(float x, float y, float z) {
		bScaling = false;
		gameObject.transform.localScale = new Vector3(x, y, z);
	}

	public void SetTargetScale(float x, float y, float z) {
		SetTargetScale(x, y, z, scaleSpeed);
	}

	public void SetTargetScale(float x, float y, float z, float duration) {
		// An explicit duration applies to this tween only and leaves scaleSpeed unchanged.
		startScale = gameObject.transform.localScale;
		targetScale = new Vector3(x, y, z);
		scaleDuration = duration;
		scaleElapsed = 0;
		bScaling = true;
	}

	//======= ALPHA =================

	public void SetAlpha(float alpha) {
		bFading = false;
		GetCanvasGroup().alpha = alpha;
	}

	public void SetTargetAlpha(float alpha, float duration) {
		// Reading the start alpha creates the CanvasGroup if needed, so the fade begins from its
		// current alpha.
		startAlpha = GetCanvasGroup().alpha;
		targetAlpha = alpha;
		fadeDuration = duration;
		fadeElapsed = 0;
		bFading = true;
	}

	//======= CONTROL =================

	public void SetDelay(float seconds) {
		// The delay holds back all running tweens, including ones started earlier; zero or less
		// means no wait.
		delay = seconds;
	}

	/// <summary>
	/// Halts every tween where it is, and drops the delay and the pending callback.
	/// </summary>
	public void Stop() {
		// Values stay where they are, and nothing snaps to its target.
		bMoving = false;
		bScaling = false;
		bFading = false;
		delay = 0;
		onCompleteCallback = null;
	}
}
