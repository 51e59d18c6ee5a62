/*
 * Drives one room scene. Awake collects tagged monsters and stones. Start registers the room with
 * MainThread, then places the room's dragons and stuffs on bgCanvas, showing only those with level
 * above 0. Update runs the talk and monster timers once dragon 4 is owned, shows queued
 * notifications one at a time, counts down the boost display, and refreshes energy text once per
 * second. OnRoomTap handles taps: it is rate-limited, spawns the tap circle and coin visuals, and
 * passes the tap to MainThread, stones, monsters and the chest. Refresh re-syncs all labels and
 * panels from MainThread.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class RoomScript : MonoBehaviour {
	public const float MONSTER_SPAWN_INTERVAL = 20f;
	/// <summary>
	/// SpawnMonsters compares this cap with monsterCount, which it increments on each spawn.
	/// </summary>
	public const int MAX_MONSTERS_ON_SCREEN = 1;
	/// <summary>
	/// Green tint for the per-minute and per-tap labels while a boost is active.
	/// </summary>
	public static Color COLOR_BOOSTER = new Color(0, 1, 0);

	public int roomID = 1;
	public Text totalCoinsText;
	public Text totalGemsText;
	public Color shadowColor;
	public TalkScript talkScript;
	/// <summary>
	/// The first talk comes after 30 s, and each later one after a random 15–45 s.
	/// </summary>
	private float talkCounter = 30;

	public Canvas bgCanvas;
	public Canvas scrollCanvas;
	public ScrollRect scrollRect;
	public ParticleResizerParent parentResizer;
	public Canvas tapButtonCanvas;
	public GameObject topBar;
	public Text roomNameLabel;

	public Text idleStatLabel;
	public Text tapStatLabel;
	public Image cpsBgProgress;

	public Text boostedTimeLeftText;
	public Image boostedTimeLeftBar;

	public Text nextEnergyCounterText;
	public Text energyText;

	public GameObject prevRoomButton;
	public GameObject nextRoomButton;

	public GameObject questsButtonBadge;
	public GameObject moreOptionsButtonBadge;

	public UpgradeMenuPanel upgradesPanel;
	public StuffMenuPanel stuffPanel;
	public PremiumPanel premiumPanel;

	// for notification queue
	private bool bShowingNotificationPopup = false;

	public TutorialScript tutorial;

	private TweenHandler scrollCanvasTweenHandler;

	/// <summary>
	/// Dragons are keyed by dragon ID so UnlockDragon can show one later; UnlockDragon indexes this
	/// map directly, so the ID must belong to this room.
	/// </summary>
	Dictionary<int, DragonScript> dragons = new Dictionary<int, DragonScript> ();
	Dictionary<int, StuffScript> stuffs = new Dictionary<int, StuffScript> ();

	/// <summary>
	/// Monsters and stones are collected once in Awake and reused for spawning, taps and refreshes.
	/// </summary>
	private Monster1Script[] monsters;
	public int monsterCount = 0;
	public FlyingOfferScript flyingChest;
	private StoneScript[] stones;

	private MainThread mainThread;
	/// <summary>
	/// Seconds left on the tap cooldown; FixedUpdate counts it down.
	/// </summary>
	private float tapCounter = 0f;

	private float monsterCounter = 0;

	/// <summary>
	/// Starts at 0, so the first Update goes below zero and fills the energy text at once.
	/// </summary>
	private float energyCounter = 0;
	/// <summary>
	/// A local countdown copy, reloaded from MainThread in each Refresh.
	/// </summary>
	private float boostedTimeLeft = 0;

	void Awake() {
		// FindGameObjectsWithTag returns only active objects, so a monster or stone inactive at
		// Awake is never used by this room.
		GameObject[] monsterObjs = GameObject.FindGameObjectsWithTag("Monster");
		monsters = new Monster1Script[monsterObjs.Length];
		for (int i = 0, len = monsterObjs.Length; i < len; i++) {
			monsters[i] = monsterObjs[i].GetComponent<Monster1Script>();
		}

		GameObject[] stoneObjs = GameObject.FindGameObjectsWithTag("Stone");
		stones = new StoneScript[stoneObjs.Length];
		for (int i = 0, len = stoneObjs.Length; i < len; i++) {
			stones[i] = stoneObjs[i].GetComponent<StoneScript>();
		}

		roomNameLabel.text = DragonDB.GetRoomName(roomID);
	}

	void Start () {
		// start the music
		if (BGMManager.GetInstance() != null && GameDataScript.BGM_ENABLED) {
			BGMManager.GetInstance().Play();
		}

		mainThread = MainThread.GetInstance();
		// Must come before anything reads the current room, such as CoinScript.Init, which takes
		// this room's shadowColor.
		mainThread.SetCurrentRoom(this);

		// Created before SetZoomLevel, which tweens the scroll canvas through this handler.
		scrollCanvasTweenHandler = new TweenHandler(scrollCanvas.gameObject);

		SetZoomLevel(mainThread.GetZoomLevel());

		// show the dragons
		AssetManager assetManager = AssetManager.GetInstance();
		int[] roomDragonIDs = mainThread.GetDragonDB().GetRoomDragonIDs(roomID);
		for (int i = 0; i < roomDragonIDs.Length; i++) {
			DragonScript dragonInstance = assetManager.GetDragonInstance(roomDragonIDs[i]);
			dragonInstance.gameObject.transform.SetParent(bgCanvas.transform);
			// The dragon's own scaleX sets its facing; z is fixed at 1.
			dragonInstance.gameObject.transform.localScale = new Vector3(dragonInstance.scaleX, 1f, 1f);
			dragonInstance.gameObject.transform.localPosition = new Vector3(dragonInstance.posX, dragonInstance.posY, 1f);
			// Locked dragons are still stored in the map below, only hidden, so unlocking just
			// activates them.
			dragonInstance.gameObject.SetActive(mainThread.GetDragonLevel(dragonInstance.dragonID) > 0);
			dragons[roomDragonIDs[i]] = dragonInstance;
		}

		// show the stuffs
		int[] roomStuffIDs = mainThread.GetStuffDB().GetRoomStuffIDs(roomID);
		for (int i = 0; i < roomStuffIDs.Length; i++) {
			StuffScript stuffInstance = assetManager.GetStuffInstance(roomStuffIDs[i]);
			// A missing stuff instance is skipped and left out of the map; UnlockStuff checks the
			// key for this reason.
			if (stuffInstance == null) {
				continue;
			}
			stuffInstance.gameObject.transform.SetParent(bgCanvas.transform);
			stuffInstance.gameObject.transform.localScale = new Vector3(1, 1f, 1f);
			stuffInstance.gameObject.transform.localPosition = new Vector3(stuffInstance.posX, stuffInstance.posY, 1f);
			stuffInstance.gameObject.SetActive(mainThread.GetStuffLevel(stuffInstance.stuffID) > 0);
			stuffs[stuffInstance.stuffID] = stuffInstance;
		}

		upgradesPanel.Init();
		stuffPanel.Init();
		premiumPanel.Init();

		// Runs after the panels' Init, because Refresh calls each panel's Refresh.
		Refresh();

		// The previous button is hidden in room 1, and the next button shows only when the
		// following room is unlocked.
		prevRoomButton.SetActive(roomID > 1);
		nextRoomButton.SetActive(mainThread.IsRoomUnlocked(roomID+1));

		if (tutorial != null && mainThread.IsTutorialMode()) {
			tutorial.gameObject.SetActive(true);
		}
	}

	public void FixedUpdate() {
		if (this.tapCounter > 0) {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step. The counter may go
            // slightly below zero, which OnRoomTap treats as no cooldown.
            this.tapCounter -= Time.deltaTime;
        }
	}

	// Update is called once per frame
	public void Update() {
		// Talking and monster spawning stay frozen until dragon 4 has at least level 1.
		if (mainThread.GetDragonLevel(4) >= 1) {
			if (mainThread.IsTalkEnabled()) {
				this.talkCounter -= Time.deltaTime;
				if (this.talkCounter <= 0) {
					this.talkCounter = MathLibrary.Randomize(15, 45);
					talkScript.Talk();
				}
			}

            // spawn monsters every 20 seconds
            monsterCounter += Time.deltaTime;
            if (monsterCounter >= MONSTER_SPAWN_INTERVAL) {
                // Resetting to 0 discards any overshoot past the interval.
                monsterCounter = 0;
                SpawnMonsters();
            }
		}

		this.scrollCanvasTweenHandler.Update();

		// The flag allows only one popup at a time; the popup's hide callbacks clear it.
		if (mainThread.notifications.Count > 0 && !bShowingNotificationPopup) {
			BasicPopupScript popup = MainThread.MakeNotificationPopup(mainThread.notifications[0]);
			if (popup != null) {
				bShowingNotificationPopup = true;
				popup.transform.SetParent(gameObject.transform);
				popup.gameObject.SetActive(true);
				popup.Show(OnHideNotificationPopup, OnDontShowNotificationPopup);
			}
			// The entry is removed even when no popup was made, so that notification is dropped,
			// not retried.
			mainThread.notifications.RemoveAt(0);
		}

		// Once this reaches 0 the label stops updating until the next Refresh reloads the value.
		if (this.boostedTimeLeft > 0) {
			this.boostedTimeLeft -= Time.deltaTime;
			this.boostedTimeLeftText.text = MainThread.formatTime(this.boostedTimeLeft);
			// The fill is clamped to 0..1; for example, a boost with half of
			// AVERAGE_MAX_BOOST_TIME left shows 0.5.
			this.boostedTimeLeftBar.fillAmount = Mathf.Max(0, Mathf.Min(1, this.boostedTimeLeft / MainThread.AVERAGE_MAX_BOOST_TIME));
		}

		energyCounter -= Time.deltaTime;
		// Resets to 1 s, so the energy texts are rebuilt at most once per second, not every frame.
		if (energyCounter < 0) {
			energyCounter = 1f;
			energyText.text = mainThread.GetEnergy() + "/" + mainThread.GetMaxEnergy();
			if (mainThread.GetEnergy() >= mainThread.GetMaxEnergy()) {
				nextEnergyCounterText.text = "FULL ENERGY";
			} else {
				nextEnergyCounterText.text = "NEXT IN " + MainThread.formatTinyTime(mainThread.GetNextEnergyIn());
			}
		}
	}

	private void OnDontShowNotificationPopup(int notificationType) {
		// Choosing "don't show" on a new-unit or perk popup turns off those perk notifications;
		// any other type only closes the popup.
		if (notificationType == NotificationData.TYPE_NEW_UNIT_UNLOCKED ||
			notificationType == NotificationData.TYPE_PERK) {
			mainThread.SetPerksUnlockedNotificationsEnabled(false);
		}
		bShowingNotificationPopup = false;
	}

	private void OnHideNotificationPopup() {
		bShowingNotificationPopup = false;
	}

    private void SpawnMonsters() {
		// The chest rolls on every spawn tick, before and separately from the monster cap.
		if (!flyingChest.gameObject.activeSelf && flyingChest.RollForSpawn()) {
			flyingChest.Spawn();
		}
		if (monsterCount >= MAX_MONSTERS_ON_SCREEN) return;

        // At most one monster spawns per call: the first inactive one whose roll succeeds.
        for (int i = 0, len = monsters.Length; i < len; i++) {
            if (!monsters[i].gameObject.activeSelf && monsters[i].RollForSpawn()) {
                monsterCount += 1;
                monsters[i].Spawn();
                break;
            }
        }
    }

	public void ToggleZoomLevel() {
		AssetManager.PlayClickSFX();
		// Cycles through levels 0–4, so level 4 wraps to 0.
		SetZoomLevel((mainThread.GetZoomLevel() + 1) % 5);
	}
	public void ZoomIn() {
		AssetManager.PlayClickSFX();
		int zoomLevel = mainThread.GetZoomLevel();
		// ZoomIn and ZoomOut stop at 4 and 0 without wrapping, but still play the click.
		if (zoomLevel < 4) {
			zoomLevel += 1;
			SetZoomLevel(zoomLevel);
		}
	}
	public void ZoomOut() {
		AssetManager.PlayClickSFX();
		int zoomLevel = mainThread.GetZoomLevel();
		if (zoomLevel > 0) {
			zoomLevel -= 1;
			SetZoomLevel(zoomLevel);
		}
	}

	private void SetZoomLevel(int zoomLevel) {
		mainThread.SetZoomLevel(zoomLevel);
		float targetZoom = 1f;
		// Levels 1–4 map to 1.25, 1.5, 2 and 2.5; level 0 and any other value keep 1.
		switch (zoomLevel) {
			case 1:
				targetZoom = 1.25f;
				break;
			case 2:
				targetZoom = 1.5f;
				break;
			case 3:
				targetZoom = 2f;
				break;
			case 4:
				targetZoom = 2.5f;
				break;
		}

		scrollCanvasTweenHandler.scaleSpeed = 0.25f;
		// Starting from the canvas's current scale lets a zoom change partway through continue
		// smoothly.
		scrollCanvasTweenHandler.SetScale(scrollCanvas.gameObject.transform.localScale.x, scrollCanvas.gameObject.transform.localScale.y, scrollCanvas.gameObject.transform.localScale.z);
		scrollCanvasTweenHandler.SetTargetScale(targetZoom, targetZoom, targetZoom);
		// When the zoom tween ends, the particle resizer adjusts particles to the new scale.
		scrollCanvasTweenHandler.onCompleteCallback = OnScrollCanvasResize;

		if (targetZoom == 1f) {
			// Back at scale 1, the scroll view is re-centred.
			scrollRect.normalizedPosition = new Vector2(0.5f, 0.5f);
		}
	}

	private void OnScrollCanvasResize() {
		parentResizer.Resize();
	}

	public void RefreshCoins() {
		// The text is assigned only when the display string has changed.
		if (totalCoinsText.text.CompareTo(mainThread.GetCurrentCoinDisplay()) != 0) {
			totalCoinsText.text = mainThread.GetCurrentCoinDisplay();
		}
	}

	public void RefreshUpgrades() {
		upgradesPanel.Refresh();
	}

	public void Refresh() {
		RefreshCoins();
		if (totalGemsText.text.CompareTo(mainThread.GetCurrentGemsDisplay()) != 0) {
			totalGemsText.text = mainThread.GetCurrentGemsDisplay();
		}

		upgradesPanel.Refresh();
		stuffPanel.Refresh();
		premiumPanel.Refresh();

		for (int i = 0, len = stones.Length; i < len; i++) {
			// Each stone refreshes its own state from the shared game data.
			stones[i].Refresh();
		}

		idleStatLabel.text = "+" + mainThread.GetCoinsPerMinuteDisplay();
		idleStatLabel.color = mainThread.IsBoosted() ? COLOR_BOOSTER : Color.white;

		tapStatLabel.text = "+" + mainThread.GetCoinsPerTapDisplay();
		tapStatLabel.color = mainThread.IsBoosted() ? COLOR_BOOSTER : Color.white;

		// Reloads the boost time, which corrects any drift in the countdown kept in Update.
		boostedTimeLeft = mainThread.GetBoostedTimeLeftInSeconds();
		boostedTimeLeftText.text = MainThread.formatTime(boostedTimeLeft);
		boostedTimeLeftBar.fillAmount = Mathf.Max(0, Mathf.Min(1, boostedTimeLeft / MainThread.AVERAGE_MAX_BOOST_TIME));

		// quests button is locked until the approval dragon is unlocked
		if (mainThread.GetDragonLevel(4) < 1) {
			questsButtonBadge.SetActive(false);
		} else {
			// Once dragon 4 is owned, the quests badge follows whether the quest screen has a
			// notice.
			questsButtonBadge.SetActive(ExploreScript.HasQuestsNotice());
		}
		moreOptionsButtonBadge.SetActive(MoreOptionsPanel.HasNotice());
	}

	public void UnlockDragon(int dragonID) {
		// Shows the dragon already placed in Start, then queues its unlock notification.
		dragons[dragonID].gameObject.SetActive(true);
		DragonDB dragonDB = mainThread.GetDragonDB();
		DragonData dragonData = dragonDB.GetDragonData(dragonID);
		mainThread.AddNotification(new NotificationData(NotificationData.TYPE_NEW_UNIT_UNLOCKED, "NEW DRAGON UNLOCKED!!", dragonDB.GetElementIcon(dragonData.elementType), DragonDB.GetDragonPhoto(dragonID), dragonData.name.ToUpper(), dragonData.description));
		AssetManager.PlayAchievementAltSFX();

		// Dragon 4 also unlocks quests and dragon 8 migration, and each gets an extra help
		// notification.
		if (dragonID == 4) {
			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_HELP, "QUESTS UNLOCKED!", AssetManager.GetInstance().iconAttackPower, AssetManager.GetInstance().startQuestPhoto, "FIGHT MONSTERS IN QUESTS!", "Start a quest with your dragons to earn lots of rewards!"));
		} else if (dragonID == 8) {
			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_HELP, "MIGRATE DRAGONS UNLOCKED!", AssetManager.GetInstance().iconMedal, AssetManager.GetInstance().startQuestPhoto, "DRAGONS CAN NOW MIGRATE", "Send your dragons to distant lands in exchange for golden medallions!"));
		}
	}

	public void UnlockStuff(int stuffID) {
		if (stuffs.ContainsKey(stuffID)) {
			stuffs[stuffID].gameObject.SetActive(true);
		}
		StuffDB stuffDB = mainThread.GetStuffDB();
		StuffData stuffData = stuffDB.GetStuffData(stuffID);
		mainThread.AddNotification(new NotificationData(NotificationData.TYPE_NEW_STUFF_UNLOCKED, "AREA IMPROVEMENT UNLOCKED!!", AssetManager.GetInstance().iconGems, stuffDB.GetStuffPhoto(stuffID), stuffData.name.ToUpper(), stuffData.GetDescription()));
	}

	public void OnRoomTap() {
		// there's a max tick of 1 per 50ms to cut back on spam
		if (tapCounter > 0) {
			return;
		}
		// With a 0.05 s cooldown, taps are limited to about 20 per second.
		tapCounter = 0.05f;

		Vector2 localPos;
		bool success = RectTransformUtility.ScreenPointToLocalPointInRectangle(
			tapButtonCanvas.GetComponent<RectTransform>(),
			Input.mousePosition,
			tapButtonCanvas.worldCamera,
			out localPos);
		// If the screen point cannot be mapped onto the tap canvas, the whole tap is ignored and
		// MainThread is not told.
		if (!success) return;

		TapCircleScript circle = TapCircleScript.GetInstance();
		// If no tap circle is free, the tap is ignored completely, coin and Tap included.
		if (circle == null) {
			return;
		}
		circle.gameObject.transform.SetParent(tapButtonCanvas.transform.parent.transform);
		circle.Init(localPos.x, localPos.y);

		CoinScript coin = CoinScript.GetInstance();
		// A missing coin only skips the visual; the tap still counts.
		if (coin != null) {
			coin.gameObject.transform.SetParent(tapButtonCanvas.transform.parent.transform);
			coin.Init(localPos.x, localPos.y);
		}

		mainThread.Tap();

		for (int i = 0, len = stones.Length; i < len; i++) {
			stones[i].Hit(0);
		}

		for (int i = 0, len = monsters.Length; i < len; i++) {
			// Each monster and the chest test the tap point against themselves.
			monsters[i].Check(localPos.x, localPos.y);
		}

		if (flyingChest != null) {
			flyingChest.Check(localPos.x, localPos.y);
		}

		AssetManager.PlayTapSFX();
	}

	public void UpdateCpsBarLength(float elapsed) {
		// before we hit our game tick, gradually increase bg tick progress
		// based on time since bg tick started
		float cpsFillAmt = 0;
		if (mainThread.GetCoinsPerTick() > 0) {
			// For example, 0.5 s elapsed of a 1 s GAME_TICK fills half; the fill is clamped at 1
			// and stays 0 while no coins are earned per tick.
			cpsFillAmt = Mathf.Min(1, elapsed / MainThread.GAME_TICK);
		}
		cpsBgProgress.fillAmount = cpsFillAmt;
	}

	public void GoToQuests() {
		AssetManager.PlayClickSFX();
		// Quests need dragon 4; without it, an error notification is queued instead.
		if (mainThread.GetDragonLevel(4) < 1) {
			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_ERROR, "QUESTS ARE LOCKED!", AssetManager.GetInstance().iconAttackPower, AssetManager.GetInstance().startQuestPhoto, "NEED 4 DRAGONS TO UNLOCK!!", "You need a minimum party of 4 dragons to go with you!"));
			return;
		}
		MainThread.GetInstance().GoToQuests();
	}
	public void GoToPreviousRoom() {
		AssetManager.PlayClickSFX();
		if (roomID > 0) {
			mainThread.GoToRoom(roomID-1);
		}
	}
	public void GoToNextRoom() {
		AssetManager.PlayClickSFX();
		// Repeats the unlock check, so a stale next button cannot enter a locked room.
		if (mainThread.IsRoomUnlocked(roomID+1)) {
			mainThread.GoToRoom(roomID+1);
		}
	}
	public void GoToMoreOptions() {
		AssetManager.PlayClickSFX();
		mainThread.GoToMoreOptions();
	}

	// DIALOG HANDLING
	public void GoToBuyGems() {
		AssetManager.PlayClickSFX();
		mainThread.GoToBuyGems();
	}

	public void ShowBuyGems() {
		AssetManager assetManager = AssetManager.GetInstance();
		// Fills the shared confirm popup; the confirm button leads to GoToBuyGems, and the cancel
		// button is hidden.
		BasicConfirmPopupScript popup = BasicConfirmPopupScript.GetInstance();
		popup.popupIcon.sprite = assetManager.iconGems;
		popup.popupTitle.text = "NEED MORE GEMS!";
		popup.popupPortrait.sprite = assetManager.freeRubyPhoto;
		popup.popupSubtitle.text = "GET MORE RED GEMS";
		popup.confirmButtonText.text = "OKAY";
		popup.declineButtonText.text = "BACK";
		popup.popupDesc.text = "You are out of <color=#E73D89FF>RED GEMS.</color> Would you like to buy some more?";

		popup.cancelButton.SetActive(false);
		popup.transform.SetParent(gameObject.transform);
		popup.gameObject.SetActive(true);
		popup.Show(GoToBuyGems, null, null);
	}

	public void AddCoinTextDrop(double coins) {
		TextDropScript txtDrop = TextDropScript.GetInstance();
		txtDrop.gameObject.transform.SetParent(topBar.gameObject.transform);
		txtDrop.itemText.color = DragonData.COLOR_MANA;
		// The text drop uses the mana icon and colour, offset 60 units left within the top bar,
		// showing the amount in short currency form.
		txtDrop.Init(-60f, 0, AssetManager.GetInstance().iconMana, "+" + MainThread.formatShortCurrency(coins));
	}
}
