using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// For UI
using UnityEngine.UI;

/// <summary>
/// Pooled menu row for one dragon: hidden, shown as an unknown unlockable, or shown with stats,
/// cost for the current multiplier and progress toward the next perk.
/// </summary>
public class UpgradeDragonMenuItem : MonoBehaviour {
  public const int POOL_SIZE = 12;

  // Pooling
  public static ArrayList pool = null;
  public static ArrayList actives = null;

  // Dragon data
  public int dragonID;

  // UI
  public Image menuPortrait;
  public Image elementTypeIcon;
  public Text menuNameText;
  public Text menuDescriptionText;
  public Text attackPowerText;
  public GameObject attackPowerIcon;
  public Text cpsText;
  public GameObject cpsIcon;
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

  // Buffers
  private int cost;

  // References to other objects.
  MainThread  mainThread;
  DragonDB    dragonDB;
  DragonData  dragonData;
  PerkDB      perkDB;

  // Tween handlers.
  TweenHandler faderTweenHandler;

  // Perk handling
  private int nextPerkLevelReq;
  private int lastPerkLevelReq;

  public static Color NAME_COLOR_NORMAL  = new Color(0.0f, 1f, 1f, 1.0f);
  public static Color NAME_COLOR_UNKNOWN = new Color(0.35f, 0.35f, 0.35f, 1.0f);
  public static Color CPS_COLOR_NORMAL = new Color(0.4f, 0.8f, 1.0f, 1f);
  public static Color CPS_COLOR_BOOSTED = new Color(0f, 1f, 0f, 1f);
  
  void OnCreate() {
    DontDestroyOnLoad(gameObject);

    faderTweenHandler = new TweenHandler(fader);
    faderTweenHandler.SetAlpha(0f);
  }
  
  // Update is called once per frame
  void Update () {
    faderTweenHandler.Update();
  }
  
  public void SetDragonID(int dragonID) {
    // Skipping an unchanged ID also skips fetching the references, so a new row must be given a
    // different ID than its field default before Refresh can use dragonData.
    if (this.dragonID == dragonID) return;
    
    this.dragonID = dragonID;

    // Get references to other objects.
    mainThread  = MainThread.GetInstance();
    dragonDB    = mainThread.GetDragonDB();
    dragonData  = dragonDB.GetDragonData(dragonID);
    perkDB      = mainThread.GetPerkDB();
  }

  void Reset() {
    faderTweenHandler.Stop();
    // Zeroing nextPerkLevelReq makes the next UpdateNextPerk recompute, since the recompute runs
    // only when it is at or below the current level.
    nextPerkLevelReq = 0;
    lastPerkLevelReq = 0;
  }

  public void Refresh() {

    // Get required data.
    int level = mainThread.GetDragonLevel(dragonID);
    
    // If dragon is unlocked, always (re)calculate the next perk level.
    if (level > 0) {
      UpdateNextPerk();
    }

    // cost is the price of a single level and drives the middle button; batchCost is the price of
    // the batch the multiplier selects.
    double cost       = dragonData.GetCost(level, 1);
    double batchCost = 0;
    
    int multiplier = mainThread.GetUpgradePanelMultiplier();
    // A multiplier of -1 means buy up to the next perk. Example: at level 7 with the next perk at
    // 10, the batch is 3 levels.
    if (multiplier == -1) {
      if (level < 1) {

        // Only one upgrade if unlocking.
        batchCost = cost;
      }
      else {
        // Cost up to the next perk level requirement.
        if (nextPerkLevelReq != int.MaxValue) {
          batchCost = dragonData.GetCost(level, nextPerkLevelReq-level);
        }
        else {
          // Some high value?
          batchCost = dragonData.GetCost(level, 1000);
        }
      }
    }
    else {
      batchCost = dragonData.GetCost(level, multiplier);
    }

    double coins      = mainThread.GetCoins();

    // If dragon isn't shown, and not unlocked.
    if (dragonData.bShowReq == false &&
        mainThread.IsDragonUnlocked(dragonID) == false ||
        (
          // Failed dragonID requirement.
          dragonData.dragonIDReq > 0 && 
          mainThread.GetDragonLevel(dragonData.dragonIDReq) < 1
        ) || 
        (
          // Failed stoneID requirement.
          dragonData.stoneIDReq > 0 &&
          mainThread.GetStoneLevel(dragonData.stoneIDReq) < 
            dragonData.stoneLevelReq
        )
      ) {
      // -1 is a local marker for "hide this row" and is never written back.
      level = -1;
    }
    

    // Check if vague
    if (level == -1) {
      // Hide the upgrade item.
      container.gameObject.SetActive(false);
      noticeBadge.SetActive(false);
    }

    // Or, check if unknown
    else if (level == 0) {

      // Calculate required buffers.
      bool bUnlock = mainThread.IsDragonUnlocked(dragonID) && coins >= cost;

      // Update UI accordingly.
      menuNameText.color = NAME_COLOR_UNKNOWN;
      
      menuPortrait.sprite = DragonDB.GetDragonPhoto(-1);

      elementTypeIcon.gameObject.SetActive(false);

      menuNameText.text = "??????";

      if (mainThread.IsDragonUnlocked(dragonID)) {
        menuDescriptionText.text = "Unlock a new dragon!";
      }
      else if (dragonData.dragonIDReq > 0) {
        menuDescriptionText.text = "Needs Lv." + dragonData.dragonLevelReq +
            " " + dragonDB.GetDragonData(dragonData.dragonIDReq).name.ToUpper() +
            ".";
      }
      else {
        menuDescriptionText.text = "An unknown dragon...";
      }

      attackPowerIcon.SetActive(false);
      cpsIcon.SetActive(false);

      levelText.gameObject.SetActive(false);

      costText.text = MainThread.formatShortCurrency(batchCost);

      // If there is a race/element/level requirement.
      if (dragonData.dragonIDReq > 0 &&
          mainThread.GetDragonLevel(dragonData.dragonIDReq) < dragonData.dragonLevelReq) {

        upgradeButtonOff.gameObject.SetActive(false);
        upgradeButtonOn.gameObject.SetActive(false);
        upgradeButtonMid.gameObject.SetActive(false);

        costText.gameObject.SetActive(false);
      }
      else {
        costText.gameObject.SetActive(true);
        if (bUnlock) {
          upgradeButtonOff.gameObject.SetActive(coins < batchCost);
          upgradeButtonOn.gameObject.SetActive(coins >= batchCost);
          upgradeButtonMid.gameObject.SetActive(coins >= cost);
        }
        else {
          upgradeButtonOff.gameObject.SetActive(true);
          upgradeButtonOn.gameObject.SetActive(false);
          upgradeButtonMid.gameObject.SetActive(false);
        }
      }

      shimmer.SetActive(bUnlock);
      container.gameObject.SetActive(true);

      perkBar.gameObject.SetActive(false);

      noticeBadge.SetActive(bUnlock);
    }

    // Or if normal
    else {

      // Update UI accordingly.
      menuPortrait.sprite = DragonDB.GetDragonPhoto(dragonID);

      elementTypeIcon.gameObject.SetActive(true);
      elementTypeIcon.sprite = dragonDB.GetElementIcon(dragonData.elementType);

      menuNameText.color = NAME_COLOR_NORMAL;

      menuNameText.text = dragonData.name.ToUpper();
      menuDescriptionText.text = dragonData.description;

      levelText.gameObject.SetActive(true);
      levelText.text = "Lv." + level;

      cpsIcon.SetActive(true);
      // The rate shown is multiplied by the boost while one is active and coloured green.
      if (mainThread.IsBoosted()) {
        cpsText.text = "+" + MainThread.formatTinyCurrency(
            mainThread.GetDragonCoinsPerMinute(dragonID, false) *
            mainThread.GetBoostMultiplier()) + "/min";

        cpsText.color = CPS_COLOR_BOOSTED;
      }
      else {
        cpsText.text = "+" + MainThread.formatTinyCurrency(
            mainThread.GetDragonCoinsPerMinute(dragonID, false)) + "/min";

        cpsText.color = CPS_COLOR_NORMAL;
      }

      attackPowerIcon.SetActive(true);
      attackPowerText.text = string.Empty +  MainThread.formatTinyCurrency(
          mainThread.GetAttackPower(dragonID));

      costText.text = MainThread.formatShortCurrency(batchCost);

      upgradeButtonOn.gameObject.SetActive(coins >= batchCost);
      upgradeButtonOff.gameObject.SetActive(coins < batchCost);
      upgradeButtonMid.gameObject.SetActive(coins >= cost);

      shimmer.SetActive(false);

      costText.gameObject.SetActive(true);

      container.gameObject.SetActive(true);

      noticeBadge.SetActive(false);
    }
  }

  public bool HasNotice() {
    return noticeBadge.activeSelf;
  }

  /// <summary>
  /// Buys as many levels as coins allow, up to the multiplier, charging coins once for the total.
  /// </summary>
  public void PurchaseUpgrade() {

    // Exit if the dragon is still not unlocked...
    if (!mainThread.IsDragonUnlocked(dragonID)) {
      return;
    }
    
    bool bUnlockDragon  = false;
    bool bUpgradeDragon = false;

    double coins = mainThread.GetCoins();
    double totalCost = 0;
    int totalUpgrades = 0;

    int multiplier = mainThread.GetUpgradePanelMultiplier();
    
    double usedMultiplier = multiplier;

    int level = mainThread.GetDragonLevel(dragonID);

    if (usedMultiplier == -1) {
      if (level < 1) {
        usedMultiplier = 1;
      }
      else {
        // With no further perk, the level+1000 bound only caps the loop; it normally ends when
        // coins run out.
        if (nextPerkLevelReq >= int.MaxValue) {
          usedMultiplier = level + 1000;
        }
        else {
          usedMultiplier = nextPerkLevelReq - level;
        }
      }
    }

    for (int i = 0; i < usedMultiplier; ++i) {
      double cost = dragonData.GetCost(level);
      
      // Will this be too expensive?
      if ((cost + totalCost) > coins) {

        // Break out of the loop.
        break;
      }
      
      bUpgradeDragon = true;

      // If its a locked dragon, calculate unlock cost.
      if (level == 0) {

        // Unlock the dragon.
        mainThread.GetCurrentRoom().UnlockDragon(dragonID);
        bUnlockDragon = true;
      }

      level += 1;
      totalUpgrades++;
      totalCost += cost;
    }
                    
    if (bUpgradeDragon) {
      if (!bUnlockDragon) {
        // Reaching or passing the next perk level plays the achievement sound instead of the buy
        // sound; unlocks play neither.
        if (level >= nextPerkLevelReq) {
          AssetManager.PlayAchievementSFX();
        }
        else {
          AssetManager.PlayBuySFX();
        }
      }

      // Complete this purchase.
      mainThread.AddCoins(-totalCost);
      mainThread.UpgradeDragon(dragonID, totalUpgrades);
      // Recalculate runs after the upgrade so the new rates are used when the current room
      // refreshes.
      mainThread.Recalculate(false);

      FlashFader();

      if (mainThread.GetCurrentRoom() != null) {
        mainThread.GetCurrentRoom().Refresh();
      }
    }
  }

  void FlashFader() {
    faderTweenHandler.SetTargetAlpha(0.5f, 0.15f);
    faderTweenHandler.onCompleteCallback = this.HideFader;
  }
  
  void HideFader() {
    faderTweenHandler.SetTargetAlpha(0f, 0.15f);
  }

  /// <summary>
  /// Finds, among perks for this dragon in the current room, the highest level already reached
  /// (last) and the lowest not yet reached (next), then fills the bar between them.
  /// </summary>
  void UpdateNextPerk() {
    int currLevel = mainThread.GetDragonLevel(dragonID);

    // In order to not spam this function call whenever the player uses their
    // mouse scroll wheel, we only re-calculate the highest perk level req for
    // the dragon is the player has gained more levels for the dragon.
    if (nextPerkLevelReq <= currLevel) {
      // Otherwise, initialize these values.
      int roomID = mainThread.GetCurrentRoom().roomID;
      List<int> perkIDs = perkDB.GetPerkIDs(roomID);
      // Last starts at 1 so a dragon with no reached perk measures progress from level 1; next
      // stays int.MaxValue when no unmet perk exists.
      lastPerkLevelReq = 1;
      nextPerkLevelReq = int.MaxValue;

      // Find the next level req that the dragon hasn't met (yet).
      for (int i = 0; i < perkIDs.Count; ++i) {
        PerkData data = perkDB.GetPerkData(perkIDs[i]);
        if (data.dragonID != dragonID) continue;
        
        // If the dragon currently has at least the level for this perk
        // level req, then check if its an earlier perk level req.
        if (currLevel >= data.levelReq) {
          if (data.levelReq <= currLevel &&
              data.levelReq > lastPerkLevelReq) {
            lastPerkLevelReq = data.levelReq;
          }
          continue;
        }
          
        // Otherwise, this is the level req that the dragon hasn't met yet.
        if (data.levelReq < nextPerkLevelReq) {
          nextPerkLevelReq = data.levelReq;
        }
      }
    }

    // Update the perk progress bar.
    if (nextPerkLevelReq != int.MaxValue) {
      // Example: last 10, next 25, level 16 gives 6/15 = 0.4. The clamp keeps the fill within 0 to
      // 1.
      float percentage = 1f * (currLevel - lastPerkLevelReq) / 
          (nextPerkLevelReq - lastPerkLevelReq);
      
      perkProgressBar.fillAmount = Mathf.Max(0f, Mathf.Min(1f, percentage));
      perkBar.gameObject.SetActive(true);
    }
    else {
      // With no perk left the bar is hidden, which also keeps the division above from running with
      // int.MaxValue.
      perkBar.gameObject.SetActive(false);
    }
  }

  //////////////////////////////////////
  /////////////////////////POOL FUNCTIONS
  //////////////////////////////////////

  public static UpgradeDragonMenuItem GetInstance() {
    if (pool.Count < 1) {
      pool.Add(MakeInstance());
    }

    UpgradeDragonMenuItem ret = (UpgradeDragonMenuItem)pool[0];
    pool.Remove(ret);
    actives.Add(ret);
    return ret;
  }

  public static UpgradeDragonMenuItem MakeInstance() {
    AssetManager assetManager = AssetManager.GetInstance();
    GameObject newUI = GameObject.Instantiate(
        assetManager.upgradeDragonMenuItemPrefab.gameObject);
    UpgradeDragonMenuItem script = newUI.GetComponent<UpgradeDragonMenuItem>();
    script.OnCreate();

    newUI.SetActive(false);
    newUI.transform.SetParent(assetManager.transform);

    return script;
  }

  public static void InitPool() {
    if (pool == null) {
      pool = new ArrayList();
      actives = new ArrayList();
    }

    if (pool.Count < POOL_SIZE) {
      for (int i = 0; i < POOL_SIZE; ++i) {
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
    if (actives == null) return;
    while (actives.Count > 0) {
      UpgradeDragonMenuItem thingo = (UpgradeDragonMenuItem)actives[0];
      actives.RemoveAt(0);
      if (thingo == null || thingo.gameObject == null) continue;
      
      // Reset clears the fade and perk cache so a reused row does not carry another dragon's perk
      // state.
      thingo.Reset();
      thingo.HideUI();
    }
  }

  public static void DestroyPool() {
    if (pool == null) return;
    while (pool.Count > 0) {
      UpgradeDragonMenuItem thingo = (UpgradeDragonMenuItem)pool[0];
      pool.RemoveAt(0);
      Destroy(thingo.gameObject);
    }
  }
}
