/*
 * Starts the fairy idle clip at a random normalized time from 0 to 1, so fairies do not move in
 * step.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class FairyScript : MonoBehaviour {
	public Animator animator;

	void Awake() {
		this.animator.Play("fairyIdle", -1, MathLibrary.Randomize(0, 100) / 100f);
	}
}
