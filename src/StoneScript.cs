/*
 * Animates a stone on hits and keeps its visibility and shard art in step with progress. Hit and
 * BigHit differ only in the particle count passed to AnimateHit, which also spawns coins at the
 * stone. Refresh shows the stone by a dragon's level and picks one shard object by the stone's
 * level.
 */
using UnityEngine;

public class StoneScript : MonoBehaviour {

	public int					stoneID;
	public Animator				animator;
	public ParticleSystem		hitParticles;
	public int					dragonIDReq;
	public int					level2LevelReq;
	public int					level3LevelReq;
	public GameObject 			level1Shard;
	public GameObject 			level2Shard;
	public GameObject 			level3Shard;
	
	public void Hit (int numOfCoins) {
	
		AnimateHit(numOfCoins, 3);

	}
	
	public void BigHit (int numOfCoins) {
	
		AnimateHit(numOfCoins, 20);
	
	}
	
	/// <summary>
	/// Does nothing when there is no animator or the stone is inactive. Coin spawning stops early
	/// once CoinScript.GetInstance returns null.
	/// </summary>
	private void AnimateHit (int numOfCoins, int emitSize) {

		if ( animator == null || !gameObject.activeSelf ) { return; }
		
		animator.Play("dragonStoneHite");
		hitParticles.Emit(emitSize);
		
		if ( numOfCoins < 1 ) {

			return;
			
		}
		
		for ( int i = 0; i < numOfCoins; i++ ) {
			
			CoinScript script = CoinScript.GetInstance();
			
			if ( script == null ) {

				break;
			}
			
			script.gameObject.transform.SetParent(gameObject.transform.parent.transform);
			script.Init(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y);

		}
		
	}

	public void Refresh () {

		MainThread mainThread = MainThread.GetInstance();

		// A dragonIDReq of 0 means always visible; otherwise the dragon needs level 1 or more.
		if ( dragonIDReq == 0 ) {
			gameObject.SetActive(true);
		} else {
			gameObject.SetActive(mainThread.GetDragonLevel(dragonIDReq) > 0);
		}

		if ( level1Shard == null) { return; }

		// Every branch sets all three shards, so when level1Shard is assigned the other two must
		// be too. For example, with requirements 5 and 10, stone level 7 shows level2Shard.
		if ( level3Shard != null && mainThread.GetStoneLevel(stoneID) >= level3LevelReq ) {
		
			level1Shard.SetActive(false);
			level2Shard.SetActive(false);
			level3Shard.SetActive(true);

		} else if ( level2Shard != null && mainThread.GetStoneLevel(stoneID) >= level2LevelReq ) {
		
			level1Shard.SetActive(false);
			level2Shard.SetActive(true);
			level3Shard.SetActive(false);
			
		} else {
			
			level1Shard.SetActive(true);
			level2Shard.SetActive(false);
			level3Shard.SetActive(false);
			
		}

	}
	
}
