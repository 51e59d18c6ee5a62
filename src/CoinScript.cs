/*
 * Pooled coins that pop out of a tap point: InitPool fills a static pool of inactive coins
 * parented under the AssetManager, GetInstance moves one coin from pool to actives, and Init plays
 * it. Each coin's TweenHandler runs a chain of steps: scale in and drift to a random nearby point,
 * then FadeOut, then HideUI, which returns the coin to the pool. Cleanup stops and returns every
 * coin still active. InitPool must run before GetInstance or Cleanup can use the lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class CoinScript : MonoBehaviour {
	public const int POOL_SIZE = 50;
	public const float MIN_DELTA_X = 20f;
	public const float MIN_DELTA_Y = 20f;
	public const float MAX_DELTA_X = 100f;
	public const float MAX_DELTA_Y = 100f;

	/// <summary>
	/// Shared by all coins, and the coins survive scene loads through DontDestroyOnLoad;
	/// GetInstance and HideUI move coins between pool and actives.
	/// </summary>
	public static ArrayList pool;
	public static ArrayList actives;

	public Image shadow;

	private TweenHandler tweenHandler;

	MainThread mainThread;

	/// <summary>
	/// MakeInstance calls this, not Unity, so only coins made there have a tweenHandler.
	/// </summary>
	private void OnCreate() {
		tweenHandler = new TweenHandler(gameObject);
		DontDestroyOnLoad(gameObject);
	}

	private void Update() {
		this.tweenHandler.Update();
	}

	public void Init(float posX, float posY) {
		if (this.mainThread == null) {
			this.mainThread = MainThread.GetInstance();
		}
		// Recolours the shadow only when a room is registered and its colour differs, so a reused
		// coin takes the tint of the current room.
		if (mainThread.GetCurrentRoom() != null && this.shadow.color != mainThread.GetCurrentRoom().shadowColor) {
			this.shadow.color = mainThread.GetCurrentRoom().shadowColor;
		}
		this.tweenHandler.SetPos(posX, posY);
		this.tweenHandler.SetScale(0, 0, 0);
		this.tweenHandler.SetTargetScale(1, 1, 0.25f);
		// (1 - r*2) with r 0 or 1 picks a random sign. The coin moves roughly 20 to 100 units away
		// on each axis.
		this.tweenHandler.SetTargetPos(posX + (1 - MathLibrary.Randomize(0, 1) * 2) * MathLibrary.Randomize(CoinScript.MIN_DELTA_X, CoinScript.MAX_DELTA_X), posY + (1 - MathLibrary.Randomize(0, 1) * 2) * MathLibrary.Randomize(CoinScript.MIN_DELTA_Y, CoinScript.MAX_DELTA_Y));
		this.tweenHandler.moveDuration = 0.5f;
		this.tweenHandler.transition = TweenHandler.TRANSITION.SMOOTH;
		// After the move, FadeOut runs, and FadeOut sets HideUI as the next step.
		this.tweenHandler.onCompleteCallback = this.FadeOut;
		this.gameObject.SetActive(true);
	}

	public void FadeOut() {
		this.tweenHandler.SetDelay(0.50f);
		// After a 0.5 s pause, only the y scale goes to 0 over 0.5 s, which flattens the coin.
		this.tweenHandler.SetTargetScale(1, 0, 1, 0.5f);
		this.tweenHandler.onCompleteCallback = this.HideUI;
	}

	public void HideUI() {
		this.gameObject.SetActive(false);
		this.gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		CoinScript.actives.Remove(this);
		CoinScript.pool.Add(this);
	}

	public static CoinScript GetInstance() {
		// Returns null when every coin is in use; OnRoomTap then skips the coin.
		if (CoinScript.pool.Count < 1) { return null; }
		CoinScript coin = (CoinScript) CoinScript.pool[0];
		CoinScript.pool.Remove(coin);
		CoinScript.actives.Add(coin);
		return coin;
	}

	public static CoinScript MakeInstance() {
		AssetManager am = AssetManager.GetInstance();

		// create GameObject instance
		GameObject obj = Instantiate(am.coinPrefab.gameObject);
		CoinScript coin = obj.GetComponent<CoinScript>();
		coin.OnCreate();
		coin.gameObject.SetActive(false);
		coin.gameObject.transform.SetParent(am.gameObject.transform);
		return coin;
	}

	public static void InitPool() {
		if (CoinScript.pool == null) {
			CoinScript.pool = new ArrayList();
			CoinScript.actives = new ArrayList();
		}
		if (CoinScript.pool.Count < CoinScript.POOL_SIZE) {
			// On the first call this creates 50 inactive coins.
			for (int i = 0; i < CoinScript.POOL_SIZE; i++) {
				CoinScript.pool.Add(CoinScript.MakeInstance());
			}
		}
	}

	public static void Cleanup() {
		if (CoinScript.actives == null) return;
		while (CoinScript.actives.Count > 0) {
			CoinScript coin = (CoinScript) CoinScript.actives[0];
			// Taking the coin out before HideUI lets the loop advance, and HideUI's own Remove
			// then finds nothing. Null or destroyed coins are dropped from both lists.
			CoinScript.actives.RemoveAt(0);
			if (coin == null || coin.gameObject == null) {
				continue;
			}
			coin.tweenHandler.Stop();
			coin.HideUI();
		}
	}
}
