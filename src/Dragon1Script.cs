using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class Dragon1Script : MonoBehaviour {
	private const int FLY_AREA_MIN_X = -60;
	private const int FLY_AREA_MAX_X = 60;

	public Animator animator;

	private bool bFlying = true;
	private bool bGoingRight = false;

	private TweenHandler tweenHandler;
	private float origX;
	private float origY;

	void Awake() {
		this.tweenHandler = new TweenHandler(this.gameObject);
		this.origX = this.tweenHandler.origPos.x;
		this.origY = this.tweenHandler.origPos.y;
		this.bGoingRight = MathLibrary.Randomize(0, 1) < 0.5f;
		// bFlying starts true and the land idle does not change it, so the first choice after 4 s
		// comes from the air table.
		RunLandIdleAnimation();
	}

	private void Update() {
		this.tweenHandler.Update();
	}

	private void RunAnimation() {
		CancelInvoke();
		if (this.bFlying) {
			// Results 0–2 fly, 3 lands, and any other value hovers.
			switch (MathLibrary.Randomize(0, 5)) {
				case 0:
				case 1:
				case 2:
					RunFlyAnimation();
					break;
				case 3:
					RunLandingAnimation();
					break;
				default:
					// idle in air
					this.Invoke("RunAnimation", 2f);
					break;
			}
		} else {
			// Results 0–1 breathe, 2–3 idle, and any higher value takes off.
			switch (MathLibrary.Randomize(0, 6)) {
				case 0:
				case 1:
					RunLandBreathAnimation();
					break;
				case 2:
				case 3:
					RunLandIdleAnimation();
					break;
				default:
					RunTakeOffAnimation();
					break;
			}
		}
	}

	private void RunFlyAnimation() {
		this.bFlying = true;
		this.bGoingRight = !this.bGoingRight;
		// The glide lasts 3 to 5 seconds, and the facing is set by a positive or negative x scale.
		this.tweenHandler.moveDuration = MathLibrary.Randomize(3, 5);
		this.tweenHandler.transition = TweenHandler.TRANSITION_LERP;
		if (this.bGoingRight) {
			this.tweenHandler.SetScale(1, 1, 1);
			this.tweenHandler.SetTargetPos(this.origX + Dragon1Script.FLY_AREA_MAX_X, this.origY);
		} else {
			this.tweenHandler.SetScale(-1, 1, 1);
			this.tweenHandler.SetTargetPos(this.origX + Dragon1Script.FLY_AREA_MIN_X, this.origY);
		}
		this.tweenHandler.onCompleteCallback = this.RunAnimation;
	}

	private void RunLandingAnimation() {
		// Setting bFlying false here sends the next RunAnimation call, 5 s later, to the ground
		// table.
		this.bFlying = false;
		this.animator.Play("Dragon1Landing");
		this.Invoke("RunAnimation", 5f);
	}

	private void RunLandIdleAnimation() {
		this.Invoke("RunAnimation", 4f);
	}

	private void RunLandBreathAnimation() {
		this.animator.Play("Dragon1LandBreath");
		this.Invoke("RunAnimation", 3f);
	}

	private void RunTakeOffAnimation() {
		// Only the state changes; 0.5 s later the air table is used again.
		this.bFlying = true;
		this.Invoke("RunAnimation", 0.5f);
	}
}
