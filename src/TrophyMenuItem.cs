/*
 * Draws one artifact row and keeps a static pool of reusable rows. Refresh reads the trophy's
 * level and data, shows the power at the current and next level as percentages, and switches
 * between the upgrade and recycle buttons according to the owning panel's bRecycleMode. OnUpgrade
 * checks the medal balance before handing off to the panel, while OnRecycle hands off directly.
 * InitPool must run before GetInstance, which moves a row from pool to actives. HideUI puts a row
 * back in the pool, Cleanup returns every active row, and DestroyPool destroys the rows still
 * pooled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class TrophyMenuItem : MonoBehaviour
{
    public int trophyID = 1;

    public Text trophyNameText;
    public Text levelText;
    public Text scopeText;
    public Text description;
    public Text powerText;
    public Image powerIcon;
    public Text upgradeCostText;
    public Text recycleCostText;

    public GameObject upgradeButtonOn;
    public GameObject upgradeButtonOff;
    public GameObject upgradeButtonRecycle;

    public TrophyPanel trophyPanel;
    private TrophyData data;
    private int trophyLevel;
    /// <summary>
    /// Cached by Refresh and read by OnUpgrade, so it reflects the level at the last Refresh.
    /// </summary>
    private double upgradeCost;

	//Pool Handling
	public const int POOL_SIZE = 2;
	/// <summary>
	/// pool holds inactive rows parented under AssetManager; actives holds rows handed out by
	/// GetInstance. Both stay null until InitPool.
	/// </summary>
	public static ArrayList pool;
	public static ArrayList actives;

    private void OnCreate() {
    	// Called while the new object is still a root object, so it survives scene loads.
    	DontDestroyOnLoad (gameObject);
    }

    public void SetTrophyID(int trophyID) {
        this.trophyID = trophyID;

        Refresh();
    }

    public void Refresh() {
        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        trophyLevel = mainThread.GetTrophyLevel(trophyID);
        TrophyDB trophyDB = TrophyDB.GetInstance();
        data = trophyDB.GetTrophyData(trophyID);
        // Cost depends only on the level, not on which trophy this is.
        upgradeCost = TrophyData.GetCost(trophyLevel);

        trophyNameText.text = data.name.ToUpper();
        levelText.text = "Lv." + trophyLevel;
        scopeText.text = data.GetTypeText();
        description.text = data.description;

        // GetPower returns a fraction, e.g. 0.05 becomes 5 before formatting as "+5%".
        double currentPower  = data.GetPower(trophyLevel) * 100;
        double nextPower = data.GetPower(trophyLevel+1) * 100;
        // Each subtype picks its own icon and colour. A subtype matching none of these branches
        // leaves the icon and text from the previous trophy shown in this pooled row.
        if(data.subType == TrophyData.SUBTYPE_ATTACK_POWER) {
            powerIcon.sprite = assetManager.iconAttackPower;
            powerText.text = "<color=#FF8028>+" + MainThread.formatTinyCurrency(currentPower) + "%</color><color=#00FF00> => +" + MainThread.formatTinyCurrency(nextPower) + "%</color>";
        } else if(data.subType == TrophyData.SUBTYPE_CPS || data.subType == TrophyData.SUBTYPE_TAP) {
            powerIcon.sprite = assetManager.iconMana;
            powerText.text = "<color=#56C1DC>+" + MainThread.formatTinyCurrency(currentPower) + "%</color><color=#00FF00> => +" + MainThread.formatTinyCurrency(nextPower) + "%</color>";
        } else if(data.subType == TrophyData.SUBTYPE_RED_EGGS) {
            powerIcon.sprite = assetManager.iconRedEgg;
            powerText.text = "<color=red>+" + MainThread.formatTinyCurrency(currentPower) + "%</color><color=#00FF00> => +" + MainThread.formatTinyCurrency(nextPower) + "%</color>";
        } else if(data.subType == TrophyData.SUBTYPE_PINK_EGGS) {
            powerIcon.sprite = assetManager.iconPinkEgg;
            powerText.text = "<color=magenta>+" + MainThread.formatTinyCurrency(currentPower) + "%</color><color=#00FF00> => +" + MainThread.formatTinyCurrency(nextPower) + "%</color>";
        } else if(data.subType == TrophyData.SUBTYPE_BLUE_EGGS) {
            powerIcon.sprite = assetManager.iconBlueEgg;
            powerText.text = "<color=#6652FF>+" + MainThread.formatTinyCurrency(currentPower) + "%</color><color=#00FF00> => +" + MainThread.formatTinyCurrency(nextPower) + "%</color>";
        } else if(data.subType == TrophyData.SUBTYPE_GREEN_EGGS) {
            powerIcon.sprite = assetManager.iconGreenEgg;
            powerText.text = "<color=green>+" + MainThread.formatTinyCurrency(currentPower) + "%</color><color=#00FF00> => +" + MainThread.formatTinyCurrency(nextPower) + "%</color>";
        }

        if(!trophyPanel.bRecycleMode) {
            upgradeCostText.text = "" + MainThread.formatTinyCurrency(upgradeCost);
            upgradeCostText.gameObject.SetActive(true);
            recycleCostText.gameObject.SetActive(false);

            // Exactly one of the on and off buttons shows, chosen by whether the medals cover the
            // cost.
            upgradeButtonOn.SetActive(mainThread.GetMedals() >= upgradeCost);
            upgradeButtonOff.SetActive(mainThread.GetMedals() < upgradeCost);
            upgradeButtonRecycle.SetActive(false);
        } else {
            recycleCostText.text = "" + TrophyData.RECYCLE_COST;
            upgradeCostText.gameObject.SetActive(false);
            recycleCostText.gameObject.SetActive(true);

            upgradeButtonOn.SetActive(false);
            upgradeButtonOff.SetActive(false);
            upgradeButtonRecycle.SetActive(true);
        }
    }

    public void OnUpgrade() {
        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        // Checks the balance again at tap time because it may have changed since Refresh.
        if(mainThread.GetMedals() < upgradeCost) {
            AssetManager.PlayClickAltSFX();
            BasicPopupScript popup = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "NOT ENOUGH MEDALLIONS", assetManager.iconMedal, assetManager.failQuestPhoto, "NEEDS " + MainThread.formatShortCurrency(upgradeCost) + " MEDALLIONS", "Migrate more dragons in order to gain more medallions.");
            popup.transform.SetParent( trophyPanel.gameObject.transform );
            popup.gameObject.SetActive(true);
            popup.Show(null, null);
            return;
        }

        // Passes this row so the panel can record it for the upgrade flow.
        trophyPanel.OnUpgradeTrophy(trophyID, trophyLevel, data.name, upgradeCost, this);
    }

    public void OnRecycle() {
        trophyPanel.OnRecycleTrophy(trophyID, trophyLevel, data.name);
    }

	//POOL HANDLING
	public static TrophyMenuItem GetInstance() {
		// Grows the pool by one when empty, so a row is always returned once InitPool has run.
		if(pool.Count < 1) {
			pool.Add(MakeInstance());
		}
		
		TrophyMenuItem retVal = (TrophyMenuItem) pool[0];
		pool.Remove(retVal);
		actives.Add(retVal);
		
		return retVal;
	}
	
	private static TrophyMenuItem MakeInstance() {
        AssetManager assetManager = AssetManager.GetInstance();

		GameObject go = Object.Instantiate(assetManager.trophyMenuItemPrefab.gameObject);
		TrophyMenuItem item = go.GetComponent<TrophyMenuItem>();
		item.OnCreate();
        item.gameObject.SetActive(false);
        item.gameObject.transform.SetParent(assetManager.transform);
		return item;
	}
	
	public static void InitPool() {
		if(pool == null) {
			pool = new ArrayList();
			actives = new ArrayList();
		}
		
		// Adds POOL_SIZE rows whenever fewer than that are pooled, e.g. one pooled row becomes
		// three.
		if(pool.Count < POOL_SIZE) {
			for(int i=0; i<POOL_SIZE; i++) {
				pool.Add(MakeInstance());
			}
		}
	}
	
	/// <summary>
	/// Leaves the row in actives, so callers remove it first, as Cleanup and TrophyPanel.Init do.
	/// Otherwise the row would sit in both lists.
	/// </summary>
	public void HideUI() {
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		pool.Add(this);
	}
	
	public static void Cleanup() {
		if(actives == null) {
			return;
		}

		while(actives.Count > 0) {
			TrophyMenuItem temp = (TrophyMenuItem) actives[0];
			actives.RemoveAt(0);
			
			// Destroyed Unity objects compare equal to null, so rows destroyed elsewhere are
			// dropped without being returned to the pool.
			if(temp == null || temp.gameObject == null) {
				continue;
			}
			
			temp.HideUI();
		}
	}
	
	public static void DestroyPool() {
		if(pool == null) {
			return;
		}
		
		// Destroys only the pooled rows. Active rows and the lists themselves remain.
		while(pool.Count > 0) {
			TrophyMenuItem temp = (TrophyMenuItem) pool[0];
			pool.RemoveAt(0);
			Destroy(temp.gameObject);
		}
	}
}
