using UnityEngine;
using System.Collections;

// For UI
using UnityEngine.UI;

/// <summary>
/// Pooled menu row for the room's stone: level, mana per tap, the cost of the chosen buy amount
/// and progress toward the stone's next perk.
/// </summary>
public class UpgradeStoneMenuItem : MonoBehaviour {
	public const int POOL_SIZE = 1;

	// Pooling
	public static ArrayList pool = null;
	public static ArrayList actives = null;

	// Stone data
	public int stoneID;

	// UI
	public Image menuPortrait;
	public Text menuNameText;
	public Text menuDescriptionText;
	public Text tapText;
	public GameObject tapIcon;
	public Text levelText;
	public Text costText;
	public GameObject upgradeButtonOn;
	public GameObject upgradeButtonOff;
	public GameObject upgradeButtonMid;
	public GameObject fader;
	public GameObject shimmer;
	public GameObject container;
	public GameObject perkBar;
	public Image perkProgressBar;
	public GameObject noticeBadge;

	// References to other objects.
	MainThread mainThread;
	StoneData stoneData;
	PerkDB perkDB;

	// Tween handlers.
	TweenHandler faderTweenHandler;

	// Perk handling
	private int nextPerkLevelReq;
	private int lastPerkLevelReq;

	public static Color NAME_COLOR_NORMAL = new Color(0.0f, 1f, 1f, 1.0f);
	public static Color TAP_COLOR_NORMAL = new Color(0.4f, 0.8f, 1.0f, 1f);
	public static Color TAP_COLOR_BOOSTED = new Color(0f, 1f, 0f, 1f);

	void OnCreate() {
		DontDestroyOnLoad(gameObject);

		faderTweenHandler = new TweenHandler(fader);
		faderTweenHandler.SetAlpha(0f);
	}

	// Update is called once per frame
	void Update() {
		faderTweenHandler.Update();
	}

	public void SetStoneID(int stoneID) {
		this.stoneID = stoneID;

		mainThread = MainThread.GetInstance();
		stoneData = mainThread.GetStoneDB().GetStoneData(stoneID);
		perkDB = mainThread.GetPerkDB();

		// Recompute the perk bounds for this stone on the next Refresh.
		nextPerkLevelReq = 0;
		lastPerkLevelReq = 0;
	}

	void ResetRow() {
		faderTweenHandler.Stop();
		nextPerkLevelReq = 0;
		lastPerkLevelReq = 0;
	}

	public void Refresh() {
		int level = mainThread.GetStoneLevel(stoneID);

		UpdateNextPerk();

		// cost is one level and drives the middle button; batchCost is the chosen buy amount.
		double cost = stoneData.GetCost(level, 1);
		double batchCost = stoneData.GetCost(level, GetBatchSize(level));
		double coins = mainThread.GetCoins();

		menuPortrait.sprite = StoneDB.GetStonePhoto(stoneID);
		menuNameText.color = NAME_COLOR_NORMAL;
		menuNameText.text = stoneData.name.ToUpper();

		if(nextPerkLevelReq != int.MaxValue) {
			menuDescriptionText.text = "Next perk at Lv." + nextPerkLevelReq + ".";
		}
		else {
			menuDescriptionText.text = "Every perk unlocked!";
		}

		levelText.gameObject.SetActive(true);
		levelText.text = "Lv." + level;

		// A stone below level 1 adds nothing to taps yet.
		double perTap = level > 0 ? mainThread.GetStoneCoinsPerTap(stoneID, false) : 0;
		tapIcon.SetActive(true);
		if(mainThread.IsBoosted()) {
			tapText.text = "+" + MainThread.formatTinyCurrency(perTap * mainThread.GetBoostMultiplier()) + "/tap";
			tapText.color = TAP_COLOR_BOOSTED;
		}
		else {
			tapText.text = "+" + MainThread.formatTinyCurrency(perTap) + "/tap";
			tapText.color = TAP_COLOR_NORMAL;
		}

		costText.gameObject.SetActive(true);
		costText.text = MainThread.formatShortCurrency(batchCost);

		upgradeButtonOn.SetActive(coins >= batchCost);
		upgradeButtonOff.SetActive(coins < batchCost);
		upgradeButtonMid.SetActive(coins >= cost);

		// Only a stone not yet awakened (level 0) calls for attention.
		bool bUnlock = level < 1 && coins >= cost;
		shimmer.SetActive(bUnlock);
		noticeBadge.SetActive(bUnlock);

		container.SetActive(true);
	}

	public bool HasNotice() {
		return noticeBadge.activeSelf;
	}

	/// <summary>
	/// Buys as many levels as coins allow, up to the chosen amount, charging coins once for the
	/// total.
	/// </summary>
	public void PurchaseUpgrade() {
		int level = mainThread.GetStoneLevel(stoneID);
		UpdateNextPerk();

		double coins = mainThread.GetCoins();
		double totalCost = 0;
		int totalUpgrades = 0;
		int batchSize = GetBatchSize(level);

		for(int i = 0; i < batchSize; ++i) {
			double cost = stoneData.GetCost(level);
			if((cost + totalCost) > coins) {
				break;
			}
			level += 1;
			totalUpgrades++;
			totalCost += cost;
		}

		if(totalUpgrades < 1) {
			AssetManager.PlayClickAltSFX();
			return;
		}

		if(level >= nextPerkLevelReq) {
			AssetManager.PlayAchievementSFX();
		}
		else {
			AssetManager.PlayBuySFX();
		}

		mainThread.AddCoins(-totalCost);
		mainThread.UpgradeStone(stoneID, totalUpgrades);
		mainThread.Recalculate(false);

		FlashFader();

		if(mainThread.GetCurrentRoom() != null) {
			mainThread.GetCurrentRoom().Refresh();
		}
	}

	/// <summary>
	/// Levels the chosen amount stands for; -1 means up to the next perk (a large batch, limited
	/// by coins, once no perk is left).
	/// </summary>
	int GetBatchSize(int level) {
		int multiplier = mainThread.GetUpgradePanelMultiplier();
		if(multiplier != -1) {
			return multiplier;
		}
		if(nextPerkLevelReq == int.MaxValue) {
			return 1000;
		}
		return Mathf.Max(1, nextPerkLevelReq - level);
	}

	void FlashFader() {
		faderTweenHandler.SetTargetAlpha(0.5f, 0.15f);
		faderTweenHandler.onCompleteCallback = HideFader;
	}

	void HideFader() {
		faderTweenHandler.SetTargetAlpha(0f, 0.15f);
	}

	/// <summary>
	/// Among this stone's perks, finds the highest level already reached (last) and the lowest not
	/// yet reached (next), then fills the bar between them.
	/// </summary>
	void UpdateNextPerk() {
		int currLevel = mainThread.GetStoneLevel(stoneID);

		// Only recomputed once the stone reaches the level found last time.
		if(nextPerkLevelReq <= currLevel) {
			lastPerkLevelReq = 1;
			nextPerkLevelReq = int.MaxValue;

			for(int i = 0; i < stoneData.perkIDs.Length; ++i) {
				PerkData data = perkDB.GetPerkData(stoneData.perkIDs[i]);
				if(data == null) continue;

				if(currLevel >= data.levelReq) {
					if(data.levelReq > lastPerkLevelReq) {
						lastPerkLevelReq = data.levelReq;
					}
					continue;
				}

				if(data.levelReq < nextPerkLevelReq) {
					nextPerkLevelReq = data.levelReq;
				}
			}
		}

		if(nextPerkLevelReq != int.MaxValue && currLevel > 0) {
			float percentage = 1f * (currLevel - lastPerkLevelReq) /
					(nextPerkLevelReq - lastPerkLevelReq);

			perkProgressBar.fillAmount = Mathf.Max(0f, Mathf.Min(1f, percentage));
			perkBar.SetActive(true);
		}
		else {
			perkBar.SetActive(false);
		}
	}

	//////////////////////////////////////
	/////////////////////////POOL FUNCTIONS
	//////////////////////////////////////

	public static UpgradeStoneMenuItem GetInstance() {
		if(pool.Count < 1) {
			pool.Add(MakeInstance());
		}

		UpgradeStoneMenuItem ret = (UpgradeStoneMenuItem)pool[0];
		pool.Remove(ret);
		actives.Add(ret);
		return ret;
	}

	public static UpgradeStoneMenuItem MakeInstance() {
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject newUI = GameObject.Instantiate(
				assetManager.upgradeStoneMenuItemPrefab.gameObject);
		UpgradeStoneMenuItem script = newUI.GetComponent<UpgradeStoneMenuItem>();
		script.OnCreate();

		newUI.SetActive(false);
		newUI.transform.SetParent(assetManager.transform);

		return script;
	}

	public static void InitPool() {
		if(pool == null) {
			pool = new ArrayList();
			actives = new ArrayList();
		}

		if(pool.Count < POOL_SIZE) {
			for(int i = 0; i < POOL_SIZE; ++i) {
				pool.Add(MakeInstance());
			}
		}
	}

	public void HideUI() {
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		pool.Add(this);
	}

	public static void Cleanup() {
		if(actives == null) return;
		while(actives.Count > 0) {
			UpgradeStoneMenuItem thingo = (UpgradeStoneMenuItem)actives[0];
			actives.RemoveAt(0);
			if(thingo == null || thingo.gameObject == null) continue;

			thingo.ResetRow();
			thingo.HideUI();
		}
	}
}
