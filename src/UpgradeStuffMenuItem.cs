/*
 * Shows one gem-priced stuff upgrade row and keeps a static pool of these rows for reuse. InitPool
 * creates the pool and actives lists and fills the pool with prefab copies. GetInstance moves a
 * row from pool to actives, building one if the pool is empty. HideUI returns a row to the pool,
 * and Cleanup drains actives through HideUI. A row needs SetStuffID before Refresh, IsUnlocked or
 * PurchaseUpgrade, because that call loads the MainThread, StuffDB and StuffData references they
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeStuffMenuItem : MonoBehaviour {

	/// <summary>
	/// Number of rows InitPool adds in one batch when the pool holds fewer than this.
	/// </summary>
	public const int POOL_SIZE = 24;

	/// <summary>
	/// Shared by all rows; both lists stay null until InitPool runs.
	/// </summary>
	public static ArrayList pool;
	public static ArrayList actives;

	public int stuffID = 0;

	public Image menuPortrait;
	public Text menuNameText;
	public Text menuDescriptionText;
	public Text powerText;
	public Image powerIcon;
	public Text levelText;
	public Text costText;
	public Image costIcon;

	public GameObject upgradeButtonOn;
	public GameObject upgradeButtonOff;

	public GameObject fader;
	public GameObject shimmer;

	public GameObject container;

	public GameObject noticeBadge;

	private int cost;

	MainThread mainThread;
	StuffDB stuffDB;
	StuffData stuffData;

	TweenHandler faderTweenHandler;

	/// <summary>
	/// Not a Unity message: MakeInstance calls it right after instantiating, so each pooled row
	/// survives scene loads and starts with an invisible fader.
	/// </summary>
	void OnCreate() {
		DontDestroyOnLoad(gameObject);
		faderTweenHandler = new TweenHandler(fader);
		faderTweenHandler.SetAlpha(0);
	}

	/// <summary>
	/// Depends on faderTweenHandler, which exists only on rows built through MakeInstance.
	/// </summary>
	void Update() {
		faderTweenHandler.Update();
	}

	public void SetStuffID(int stuffID) {
		// An unchanged ID returns early and keeps the cached references.
		if(this.stuffID == stuffID) {
			return;
		}
		this.stuffID = stuffID;

		mainThread = MainThread.GetInstance();
		stuffDB = mainThread.GetStuffDB();
		stuffData = stuffDB.GetStuffData(stuffID);
	}

	public void Refresh() {
		int dragonLevel = mainThread.GetDragonLevel(stuffData.dragonIDReq);
		int currentStuffLevel = mainThread.GetStuffLevel(stuffID);
		double upgradeCost = stuffData.GetCost(currentStuffLevel);
		double gems = mainThread.GetGems();

		// A locked dragon forces dragonLevel to -1, so the row hides even when a level is stored.
		if(!mainThread.IsDragonUnlocked(stuffData.dragonIDReq)) {
			dragonLevel = -1;
		}

		if(dragonLevel < 1) {
			container.SetActive(false);
		} else {
			menuPortrait.sprite = stuffDB.GetStuffPhoto(stuffID);
			menuNameText.text = stuffData.name.ToUpper();
			menuDescriptionText.text = stuffData.GetDescription();

			// The level label stays hidden until the first purchase.
			levelText.gameObject.SetActive(currentStuffLevel > 0);
			levelText.text = "Lv." + (currentStuffLevel);
			costText.text = MainThread.formatShortCurrency(upgradeCost);
	
			upgradeButtonOn.SetActive(gems >= upgradeCost);
			upgradeButtonOff.SetActive(gems < upgradeCost);

			// The badge and shimmer both mark an affordable first purchase; HasNotice reports the
			// badge state to callers.
			noticeBadge.SetActive(gems >= upgradeCost && currentStuffLevel < 1);

			shimmer.SetActive(upgradeButtonOn.activeSelf && currentStuffLevel < 1);

			// determine the multiplier bonus from the stuff
			int currentBonus = (int)stuffData.GetBonus(currentStuffLevel);
			int nextBonus = (int)stuffData.GetBonus(currentStuffLevel + 1);
			if(stuffData.stuffType == StuffData.STUFF_TYPE_CPS_PERCENT) {
				powerIcon.sprite = AssetManager.GetInstance().iconMana;
				powerText.color = DragonData.COLOR_MANA;
			} else {
				powerIcon.sprite = AssetManager.GetInstance().iconAttackPower;
				powerText.color = DragonData.COLOR_ATTACK_POWER;
			}
			// Owned rows show the current and next bonus, such as "x2" followed by a green " =>
			// x3"; unowned rows show only the level-0 bonus.
			if(currentStuffLevel > 0) {
				powerText.text = "x" + MainThread.formatTinyCurrency(currentBonus) + "" + (currentStuffLevel > 0 ? "<color=#00FF00> => x" + MainThread.formatTinyCurrency(nextBonus) + "</color>" : "");
			} else {
				powerText.text = "x" + currentBonus + "";
			}

			container.SetActive(true);
		}
	}

	public bool IsUnlocked() {
		int dragonLevel = mainThread.GetDragonLevel(stuffData.dragonIDReq);
		return mainThread.IsDragonUnlocked(stuffData.dragonIDReq) && dragonLevel > 0;
	}

	public bool HasNotice() {
		return noticeBadge.activeSelf;
	}

	public void PurchaseUpgrade() {
		int dragonLevel = mainThread.GetDragonLevel(stuffData.dragonIDReq);
		int currentStuffLevel = mainThread.GetStuffLevel(stuffID);
		double upgradeCost = stuffData.GetCost(currentStuffLevel);
		double gems = mainThread.GetGems();

		// If the dragon is locked, nothing happens and no sound plays.
		if(!mainThread.IsDragonUnlocked(stuffData.dragonIDReq)) {
			return;
		}

		if(dragonLevel > 0) {
			if(upgradeCost <= gems) {
				AssetManager.PlayAchievementAltSFX();
				mainThread.AddGems(-upgradeCost);
				mainThread.UpgradeStuff(stuffID);
				// The room is refreshed after the upgrade, and the level is re-read so that a
				// value of 1 identifies the first purchase, which unlocks the stuff in the room.
				mainThread.GetCurrentRoom().Refresh();
				currentStuffLevel = mainThread.GetStuffLevel(stuffID);
				FlashFader();

				if(currentStuffLevel == 1) {
					mainThread.GetCurrentRoom().UnlockStuff(stuffID);
				}
			} else {
				AssetManager.PlayClickSFX();

				// if in tutorial mode, disallow
				if(mainThread.IsTutorialMode()) {
					return;
				}

				mainThread.GetCurrentRoom().ShowBuyGems();
			}
		}
	}

	void FlashFader() {
		// Fades the overlay up to 0.25 with duration 2; when that tween completes, HideFader fades
		// it back to 0.
		faderTweenHandler.SetTargetAlpha(0.25f, 2);
		faderTweenHandler.onCompleteCallback = HideFader;
	}

	void HideFader() {
		faderTweenHandler.SetTargetAlpha(0, 2);
	}

	public static UpgradeStuffMenuItem GetInstance() {
		// An empty pool grows by one so a row is always returned; the row leaves the pool and is
		// tracked in actives.
		if(pool.Count < 1) {
			pool.Add(MakeInstance());
		}

		UpgradeStuffMenuItem instance = (UpgradeStuffMenuItem)pool[0];
		pool.Remove(instance);
		actives.Add(instance);
		return instance;
	}

	public static UpgradeStuffMenuItem MakeInstance() {
		// add to pool
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject newInstance = GameObject.Instantiate(assetManager.upgradeStuffMenuItemPrefab.gameObject);
		UpgradeStuffMenuItem newInstanceScript = newInstance.GetComponent<UpgradeStuffMenuItem>();
		newInstanceScript.OnCreate();
		newInstanceScript.gameObject.SetActive(false);
		// Inactive rows wait under AssetManager's transform until a caller reparents them.
		newInstanceScript.gameObject.transform.SetParent(assetManager.transform);
		return newInstanceScript;
	}

	public static void InitPool() {
		if(pool == null) {
			pool = new ArrayList();
			actives = new ArrayList();
		}
		// Refills only when the pool is below POOL_SIZE, and then adds a full POOL_SIZE batch.
		if(pool.Count < POOL_SIZE) {
			for(int i = 0; i < POOL_SIZE; i++) {
				pool.Add(MakeInstance());
			}
		}
	}

	public void HideUI() {
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		// The row goes back into the pool for the next GetInstance call.
		pool.Add(this);
		return;
	}

	public static void Cleanup() {
		if(actives == null) {
			return;
		}
		while(actives.Count > 0) {
			UpgradeStuffMenuItem obj = (UpgradeStuffMenuItem)actives[0];
			actives.RemoveAt(0);
			// Destroyed rows are dropped instead of pooled; live rows stop their fader tween
			// before HideUI returns them.
			if(obj == null || obj.gameObject == null) {
				continue;
			}
			obj.faderTweenHandler.Stop();
			obj.HideUI();
		}
	}

	public static void DestroyPool() {
		if(pool == null) {
			return;
		}
		// Destroys only the pooled rows; rows still in actives are left untouched.
		while(pool.Count > 0) {
			UpgradeStuffMenuItem obj = (UpgradeStuffMenuItem)pool[0];
			pool.RemoveAt(0);
			Destroy(obj.gameObject);
		}
	}

}
