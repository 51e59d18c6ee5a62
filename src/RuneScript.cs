using UnityEngine;

public class RuneScript : MonoBehaviour {
	
	public Animator					animator;
	
	private void Awake () {
		
		// Random start offset 0..1 of the clip keeps several runes from bobbing in sync.
		animator.Play("RuneHover", -1, MathLibrary.Randomize(0, 100) / 100.0f);
		
	}
	
}
