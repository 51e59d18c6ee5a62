using UnityEngine;

/// <summary>
/// Particle systems ignore the scale of their parents, so the particles under a zoomed canvas
/// would keep their size. Resize scales each particle system below this object by the zoom, the
/// change of this object's world scale since it woke up.
/// </summary>
public class ParticleResizerParent : MonoBehaviour {

	private ParticleSystem[] particleSystems;
	private Vector3[] origScales;
	private float origWorldScale = 1f;

	void Awake() {
		Init();
	}

	// Captures the unzoomed sizes; runs once.
	void Init() {
		if(particleSystems != null) {
			return;
		}

		particleSystems = GetComponentsInChildren<ParticleSystem>(true);
		origScales = new Vector3[particleSystems.Length];
		for(int i = 0; i < particleSystems.Length; i++) {
			origScales[i] = particleSystems[i].transform.localScale;
		}

		origWorldScale = transform.lossyScale.x;
		if(origWorldScale == 0) {
			origWorldScale = 1f;
		}
	}

	public void Resize() {
		Init();

		float zoom = transform.lossyScale.x / origWorldScale;
		for(int i = 0; i < particleSystems.Length; i++) {
			if(particleSystems[i] == null) continue;
			particleSystems[i].transform.localScale = origScales[i] * zoom;
		}
	}
}
