/*
 * A dragon walks back and forth from its start point, flipping x scale to face each way. Each walk
 * targets exactly 40 units to either side of the saved origin. RunAnimation chooses between a 9 s
 * idle clip and a walk, and the tween's completion callback and Invoke timers both lead back to
 * RunAnimation.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class Dragon12Script : MonoBehaviour {
	private const int WANDER_AREA = 40;

	public Animator animator;

	private bool bGoingLeft = false;

	private TweenHandler tweenHandler;
	private float origX;
	private float origY;

	void Awake() {
		this.bGoingLeft = MathLibrary.Randomize(0, 1) < 0.5f;
		this.tweenHandler = new TweenHandler(this.gameObject);
		// Targets come from the saved origin, not the current position, so the dragon never drifts
		// further than 40 units.
		this.origX = this.tweenHandler.origPos.x;
		this.origY = this.tweenHandler.origPos.y;
		RunIdleAnimation();
	}

    private void Update() {
		this.tweenHandler.Update();
	}

	private void RunAnimation() {
		// Clears any pending timer so that a timer and a tween completion never both schedule the
		// next step.
		CancelInvoke();
		// Randomize(0, 3) includes both ends, so walking is taken three times in four.
		switch (MathLibrary.Randomize(0, 3)) {
			case 0:
				RunIdleAnimation();
				break;
			default:
				RunWalkingAnimation();
				break;
		}
	}

	private void RunIdleAnimation() {
		this.animator.Play("Dragon12Idle");
		this.Invoke("RunAnimation", 9f);
	}

	private void RunWalkingAnimation() {
		this.bGoingLeft = !this.bGoingLeft;
		// The walk lasts 1 to 3 seconds, as Randomize returns it.
		this.tweenHandler.moveDuration = MathLibrary.Randomize(1, 3);
		this.tweenHandler.transition = TweenHandler.TRANSITION_LERP;
		if (this.bGoingLeft) {
			this.tweenHandler.SetScale(-1, 1, 1);
			this.tweenHandler.SetTargetPos(this.origX - WANDER_AREA, this.origY);
		} else {
			this.tweenHandler.SetScale(1, 1, 1);
			this.tweenHandler.SetTargetPos(this.origX + WANDER_AREA, this.origY);
		}
		this.animator.Play("Dragon12Walk");
		this.tweenHandler.onCompleteCallback = this.RunAnimation;
	}
}
