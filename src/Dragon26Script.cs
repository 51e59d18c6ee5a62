/*
 * A dragon without an Animator wanders by tween alone. Each walk turns around and goes a random
 * distance of up to 90 units from its saved origin, over 2 to 4 s. Idle is just a 2 s pause. Both
 * the idle timer and the walk's completion callback lead back to RunAnimation.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class Dragon26Script : MonoBehaviour {
	private const int WANDER_AREA = 90;

	private bool bGoingLeft = false;

	private TweenHandler tweenHandler;
	private float origX;
	private float origY;

	void Awake() {
		this.tweenHandler = new TweenHandler(this.gameObject);
		this.origX = tweenHandler.origPos.x;
		this.origY = tweenHandler.origPos.y;
		this.bGoingLeft = MathLibrary.Randomize(0, 1) < 0.5f;
		RunIdleAnimation();
	}

	private void Update() {
		this.tweenHandler.Update();
	}

	private void RunAnimation() {
		// Stops any pending idle timer before the next step is chosen.
		CancelInvoke();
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
		this.Invoke("RunAnimation", 2f);
	}

	private void RunWalkingAnimation() {
		this.bGoingLeft = !this.bGoingLeft;
		this.tweenHandler.moveDuration = MathLibrary.Randomize(2, 4);
		this.tweenHandler.transition = TweenHandler.TRANSITION_LERP;
		if (this.bGoingLeft) {
			this.tweenHandler.SetScale(-1, 1, 1);
			// Because the distance is random, 0 to 90, a walk may end close to the origin.
			this.tweenHandler.SetTargetPos(this.origX - MathLibrary.Randomize(0, WANDER_AREA), this.origY);
		} else {
			this.tweenHandler.SetScale(1, 1, 1);
			this.tweenHandler.SetTargetPos(this.origX + MathLibrary.Randomize(0, WANDER_AREA), this.origY);
		}
		this.tweenHandler.onCompleteCallback = this.RunAnimation;
	}
}
