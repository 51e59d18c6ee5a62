/*
 * A stationary dragon loops random clips: results 0–2 jump for 0.5 s, 3 spins for 0.75 s, and
 * higher values wait 6 s with no clip.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class Dragon4Script : MonoBehaviour {
	public Animator animator;

	private void Start() {
		RunAnimation();
	}

	private void RunAnimation() {
		// Clears the pending Invoke before the next one is queued.
		CancelInvoke();
		switch (MathLibrary.Randomize(0, 7)) {
			case 0:
			case 1:
			case 2:
				RunJumpAnimation();
				break;
			case 3:
				RunSpinAnimation();
				break;
			default:
				RunBreathAnimation();
				break;
		}
	}

	private void RunJumpAnimation() {
		this.animator.Play("Dragon4Jump");
		this.Invoke("RunAnimation", 0.5f);
	}

	private void RunSpinAnimation() {
		this.animator.Play("Dragon4Spin");
		this.Invoke("RunAnimation", 0.75f);
	}

	private void RunBreathAnimation() {
		this.Invoke("RunAnimation", 6f);
	}
}
