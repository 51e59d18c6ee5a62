/*
 * Shows one room-unlock entry in a menu and buys the room on request. Refresh reads room cost,
 * coins and the prerequisite dragon from MainThread, then switches between hidden,
 * requirement-shown and purchasable layouts. PurchaseUpgrade repeats the cost check before
 * spending coins, unlocking the room and saving. Instances come from a static pool shared by all
 * items: InitPool must run first, GetInstance moves an item from pool to actives, and Cleanup
 * returns every active item through HideUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// For UI
using UnityEngine.UI;

public class UnlockNewRoomMenuItem : MonoBehaviour
{
  public const int POOL_SIZE = 1;
  public const int DEFAULT_LEVEL_REQUIREMENT = 25;

  // Pooling
  public static ArrayList pool = null;
  /// <summary>
  /// Holds items handed out by GetInstance. HideUI adds an item back to pool without removing it
  /// from this list, so Cleanup removes each item here before calling HideUI.
  /// </summary>
  public static ArrayList actives = null;

  public int roomID;
  public int dragonIDReq;
  public int dragonLevelReq;
  public Text description;
  public Text costText;
  public GameObject upgradeButtonOn;
  public GameObject upgradeButtonOff;
  public GameObject fader;
  public GameObject shimmer;
  public GameObject container;
  public GameObject noticeBadge;

  // Buffers
  private int cost;

  // References to other objects.
  MainThread mainThread;
  TweenHandler faderTweenHandler;
	
  /// <summary>
  /// Called explicitly by MakeInstance rather than by Unity, so the fader handler exists before the
  /// first Update of any pooled item.
  /// </summary>
  void OnCreate() {
    DontDestroyOnLoad(gameObject);

    faderTweenHandler = new TweenHandler(fader);
    faderTweenHandler.SetAlpha(0f);
  }

	// Use this for initialization
	void Start () {
    
    Init();
  }

  // Update is called once per frame
  void Update () {
  
    faderTweenHandler.Update();
  }

  /// <summary>
  /// Lazily fetches MainThread. Refresh and PurchaseUpgrade call it too, because a pooled item can
  /// be refreshed while inactive, before Unity has run Start.
  /// </summary>
  void Init() {

    if (mainThread != null) return;

    mainThread = MainThread.GetInstance();
  }

  public void Refresh() {

    Init();

    // Check if this room is already unlocked.
    // Hide the item.
    if (mainThread.IsRoomUnlocked(roomID)) {
      // Deactivating the whole object along with the badge makes HasNotice report false for a room
      // that is already owned.
      gameObject.SetActive(false);
      noticeBadge.SetActive(false);
      return;
    }

    // Calculate required buffers.
    double cost       = DragonDB.GetRoomCost(roomID);
    double coins      = mainThread.GetCoins();

    // Update UI accordingly.
    // Is the dragon to be a room prerequisite locked?
    if (!mainThread.IsDragonUnlocked(dragonIDReq) ||
        mainThread.GetDragonLevel(dragonIDReq) < 1) {

      // Hide the item.
      container.SetActive(false);
      // Only the container is hidden; the object itself is still activated at the end of Refresh.
      noticeBadge.SetActive(false);
    }
    // Does this prerequisite dragon not meet the level requirement?
    else if (mainThread.GetDragonLevel(dragonIDReq) < dragonLevelReq) {
      description.text = "Needs Lv." + dragonLevelReq + " " +
          mainThread.GetDragonDB().GetDragonData(dragonIDReq).name.ToUpper() + ".";

      costText.text = MainThread.formatShortCurrency(cost);

      upgradeButtonOn.gameObject.SetActive(false);
      upgradeButtonOff.gameObject.SetActive(true);
      
      shimmer.SetActive(false);
      container.SetActive(true);
      noticeBadge.SetActive(false);
    }
    // Can the player buy this room?
    else {

      // For example, a cost of 500 with 600 coins turns on the buy button, shimmer and notice
      // badge, while 400 coins shows the disabled button instead.
      bool bUnlock = (coins >= cost);

      // Show the item.
      description.text = "A new area is waiting to be unlocked!";

      costText.text = MainThread.formatShortCurrency(cost);

      upgradeButtonOn.gameObject.SetActive(bUnlock);
      upgradeButtonOff.gameObject.SetActive(!bUnlock);
      
      shimmer.SetActive(bUnlock);
      container.SetActive(true);
      noticeBadge.SetActive(bUnlock);
    }

    // Show the item.
    gameObject.SetActive(true);
  }

  public bool HasNotice() {
    return noticeBadge.activeSelf;
  }

  public void PurchaseUpgrade() {

    Init();

    double cost  = DragonDB.GetRoomCost(roomID);
    double coins = mainThread.GetCoins();

    // Don't purchase if already unlocked or not enough coins.
    if (cost > coins || mainThread.IsRoomUnlocked(roomID)) return;

    AssetManager.PlayAchievementAltSFX();
    AssetManager assetManager = AssetManager.GetInstance();
    
    // Coins are deducted and the room unlocked before SaveData, so the saved state includes both
    // before GoToRoom switches rooms.
    mainThread.AddCoins(-cost);
    mainThread.UnlockRoom(roomID);
    mainThread.SaveData();
    mainThread.GoToRoom(roomID,
        new NotificationData(
            NotificationData.TYPE_DEFAULT,
            DragonDB.GetRoomName(roomID).ToUpper(),
            assetManager.iconMana,
            assetManager.startQuestPhoto,
            "NEW AREA UNLOCKED!!",
            "The dragons have expended their territory. Now you can summon even more dragons!"));
  }
  
  /// <summary>
  /// Fades the fader up to 0.25 alpha; HideFader, run as the completion callback, then fades it
  /// back to 0.
  /// </summary>
  void FlashFader() {
    faderTweenHandler.SetTargetAlpha(0.25f, 2f);
    faderTweenHandler.onCompleteCallback = this.HideFader;
  }
  
  void HideFader() {
    faderTweenHandler.SetTargetAlpha(0f, 2f);
  }

  //////////////////////////////////////
  /////////////////////////POOL FUNCTIONS
  //////////////////////////////////////

  public static UnlockNewRoomMenuItem GetInstance() {
    // Creates an item on demand when the pool is empty, so the pool never caps how many items can
    // be active. The pool must already exist from InitPool.
    if (pool.Count < 1) {
      pool.Add(MakeInstance());
    }

    UnlockNewRoomMenuItem ret = (UnlockNewRoomMenuItem)pool[0];
    pool.Remove(ret);
    actives.Add(ret);
    return ret;
  }

  public static UnlockNewRoomMenuItem MakeInstance() {
    AssetManager assetManager = AssetManager.GetInstance();
    GameObject newUI = GameObject.Instantiate(
        assetManager.unlockNewRoomMenuItemPrefab.gameObject);
    UnlockNewRoomMenuItem script = newUI.GetComponent<UnlockNewRoomMenuItem>();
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

    // Refills only when the pool holds fewer than POOL_SIZE items, then adds a full POOL_SIZE.
    // With POOL_SIZE 1, that means one item when the pool is empty.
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
      UnlockNewRoomMenuItem thingo = (UnlockNewRoomMenuItem)actives[0];
      actives.RemoveAt(0);
      // Skips entries whose Unity object has been destroyed; the rest stop their fade and go back
      // to the pool.
      if (thingo == null || thingo.gameObject == null) continue;
      
      thingo.faderTweenHandler.Stop();
      thingo.HideUI();
    }
  }

  /// <summary>
  /// Destroys only pooled items; items still in actives are not touched here.
  /// </summary>
  public static void DestroyPool() {
    if (pool == null) return;
    while (pool.Count > 0) {
      UnlockNewRoomMenuItem thingo = (UnlockNewRoomMenuItem)pool[0];
      pool.RemoveAt(0);
      Destroy(thingo.gameObject);
    }
  }
}
