/*
 * Runs the explore screen, which switches between a list of five active-quest slots and a list of
 * up to six available monsters, and starts or claims quests through the MainThread singleton. Init
 * fills the slots, regenerates the shared static monster list once its cooldown has passed, and
 * then calls Refresh, which redraws the counters and both lists. Update advances four tweens and
 * calls Refresh about once a second. Starting a quest is a chain: OnShowBoostSuccessPopup stores
 * the chosen quest in the current* fields. A popup then calls OnNormalStartClass, or goes through
 * OnShowBoostVideo, which leads to OnBoostedStartClass or OnAdFailed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ExploreScript : MonoBehaviour {
	
	/// <summary>
	/// Cooldown on regenerating the available monsters, compared with MathLibrary.GetNowInSeconds
	/// in Init and GetNewMonstersIn.
	/// </summary>
	public const int GENERATE_NEW_QUESTS_COOLDOWN = 180;
	/// <summary>
	/// Added to the success chance by a boosted start; it is also the lowest success chance at
	/// which OnShowBoostSuccessPopup allows a start at all.
	/// </summary>
	public const int SUCCESS_RATE_BOOST = 20;
	
	/// <summary>
	/// Initial value of state, so the first ShowCurrentQuests call is not skipped by its own early
	/// return.
	/// </summary>
	public const int STATE_INIT = 0;
	public const int STATE_CURRENT_QUESTS = 1;
	public const int STATE_AVAILABLE_QUESTS = 2;
	
	public ScrollRect currentListScrollRect;
	public ScrollRect availableQuestsScrollRect;
	public GameObject currentListInstructions;
	public GameObject currentListCanvas;
	public Text nextEnergyCounterText;
	public Text energyText;
	public Text totalAttackPowerText;
	public Text totalRedEggsText;
	public Text totalBlueEggsText;
	public Text totalGreenEggsText;
	public Text totalPinkEggsText;
	public GameObject availableQuestsInstructions;
	public GameObject availableQuestsCanvas;
	public QuestSuccessPopupScript questSuccessPopup;
	public Text monsterRespawnCounterText;
	
	/// <summary>
	/// One of the STATE_* values; it decides what OnBack does and makes both Show methods ignore
	/// repeat calls.
	/// </summary>
	private int state;
	/// <summary>
	/// Slot index (0 to 4) passed to ShowAvailableQuests; the started quest is placed in this slot.
	/// </summary>
	private int currentQuestNumberID;
	private MainThread mainThread;
	
	private AvailableQuestMenuItem[] availableQuests;
	private ActiveQuestMenuItem[] activeQuests;
	private TweenHandler currentListInstructionsObjTweenHandler;
	private TweenHandler currentListCanvasTweenHandler;
	private TweenHandler availableQuestsInstructionsTweenHandler;
	private TweenHandler availableQuestsCanvasTweenHandler;
	
	/// <summary>
	/// Static, so the generated monsters and their powers persist across new instances of this
	/// screen until the cooldown expires. Entry i of this list pairs with entry i of
	/// availableQuestAttackPower, and every add and remove keeps the two lists in step.
	/// </summary>
	public static List<QuestData> availableQuestData = new List<QuestData>();
	public static List<double> availableQuestAttackPower = new List<double>();
	public static double lastGeneratedAvailableQuests = 0;
	private ActiveQuestData newQuestData;
	/// <summary>
	/// currentSuccessChance, currentEnergyCost, currentMonsterPower and currentQuestID are set by
	/// OnShowBoostSuccessPopup and read later by the start callbacks.
	/// </summary>
	private int currentSuccessChance;
	private double currentEnergyCost;
	private double currentMonsterPower;
	
	private int currentQuestID;
	
	private float refreshCounter;
	/// <summary>
	/// Seconds during which OnBack is ignored; each screen switch resets it to 0.5 so a back press
	/// can't interrupt the tween that just began.
	/// </summary>
	private float backCounter = 0.5f;
	
	/// <summary>
	/// The tween handlers are built here so they exist before Start and Update touch them.
	/// </summary>
	private void Awake() {
		currentListInstructionsObjTweenHandler = new TweenHandler(currentListInstructions);
		currentListCanvasTweenHandler = new TweenHandler(currentListCanvas);
		availableQuestsInstructionsTweenHandler = new TweenHandler(availableQuestsInstructions);
		availableQuestsCanvasTweenHandler = new TweenHandler(availableQuestsCanvas);
	}

	private void Start () {
		
		Init();
		ShowCurrentQuests();
	}
	
	/// <summary>
	/// Pools must be initialised before any GetInstance call below or in Refresh. The MainThread
	/// instance is stored because Refresh and the callbacks use it.
	/// </summary>
	public void Init() {
		
		ActiveQuestMenuItem.InitPool();
		AvailableQuestMenuItem.InitPool();
		QuestLootMenuItem.InitPool();
		
		mainThread = MainThread.GetInstance();
		mainThread.SetCurrentExplore(this);
		
		var totalPower = mainThread.GetTotalAttackPower();
		// Floor of 25 so that a player with no attack power still gets monsters with nonzero
		// power.
		totalPower = Math.Max(25, totalPower);
		
		//Current Quests
		activeQuests = new ActiveQuestMenuItem[5];
		// Each slot sits 200 units below the last: slot 0 at y -495, slot 4 at y -1295.
		for (int i = 0; i < activeQuests.Length; i++ ) {
			
			var item = ActiveQuestMenuItem.GetInstance();
			item.SetQuestNumberID(this, i);
			item.transform.SetParent(currentListCanvas.transform); 
			item.transform.localScale = Vector3.one;
			item.transform.localPosition = new Vector3(0f, -495-200*i, 0f);
			item.gameObject.SetActive(true);
			item.Refresh();
			
			activeQuests[i] = item;
		}
		
		//Try to Generate Available Quests
		if ( lastGeneratedAvailableQuests < MathLibrary.GetNowInSeconds() - GENERATE_NEW_QUESTS_COOLDOWN ) {
			
			// The timestamp is updated before the rolls, so the next regeneration waits a full
			// cooldown even if fewer than six monsters were added.
			lastGeneratedAvailableQuests = MathLibrary.GetNowInSeconds();
			availableQuestData.Clear();
			availableQuestAttackPower.Clear ();
			// Six rolls in three bands of two: easy (35–65), medium (90–180) and hard (150–275),
			// divided by 100 as a percentage of total power. For example, with total power 1000, a
			// Randomize result of 120 in the medium band gives monster power 1200.
			for (int i = 0; i < 6; i++ ) {
				
				double monsterPower = 0;
				QuestData questData = null;
				if ( i < 2 ) {
					monsterPower = totalPower * MathLibrary.Randomize(35, 65) / 100;
					questData = AvailableQuestMenuItem.RollForMonster(monsterPower);
				} else if ( i < 4 ) {
					monsterPower = totalPower * MathLibrary.Randomize(90, 180) / 100;
					questData = AvailableQuestMenuItem.RollForMonster(monsterPower); 
				} else {
					monsterPower = totalPower * MathLibrary.Randomize(150, 275) / 100;
					questData = AvailableQuestMenuItem.RollForMonster(monsterPower);
				}
				
				// A null roll or a monster already listed is skipped, so the list can hold fewer
				// than six entries. The power is only added with its monster, which keeps the two
				// lists aligned.
				if ( questData != null && !availableQuestData.Contains(questData) ) {
					availableQuestData.Add(questData);
					availableQuestAttackPower.Add (monsterPower);
				}
			}
		}
		
		//Available Quests Instructions
		availableQuests = new AvailableQuestMenuItem[6];
		Refresh();
	}
	
	//======= CAMERA CONTROLS =================
	public void ShowCurrentQuests() {
		
		// state starts at STATE_INIT, so the call from Start always goes through. Later calls only
		// act when coming from the available list.
		if ( state == STATE_CURRENT_QUESTS ) {
			return;
		}
		state = STATE_CURRENT_QUESTS;
		
		Refresh();
		currentListScrollRect.gameObject.SetActive(true);
		availableQuestsScrollRect.gameObject.SetActive(false);
		// (0,1) scrolls to the top of the list.
		currentListScrollRect.normalizedPosition = new Vector2(0,1);
		
		currentListInstructionsObjTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		currentListInstructionsObjTweenHandler.moveDuration = 0.25f;
		currentListInstructionsObjTweenHandler.SetToOrigPos();
		// Moves the instructions 400 units above their resting place; GoToOrigPos then slides them
		// back over 0.25 s.
		currentListInstructionsObjTweenHandler.DisplacePos(0f, 400f);
		currentListInstructionsObjTweenHandler.GoToOrigPos();
		
		currentListCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		currentListCanvasTweenHandler.SetAlpha(0);
		currentListCanvasTweenHandler.SetTargetAlpha(1, 0.25f);
		// The list fades in after a 0.5 s delay, rising 100 units, so it follows the instructions
		// tween.
		currentListCanvasTweenHandler.SetDelay(0.5f);
		currentListCanvasTweenHandler.moveDuration = 0.25f;
		currentListCanvasTweenHandler.SetToOrigPos();
		currentListCanvasTweenHandler.DisplacePos(0f, -100f);
		currentListCanvasTweenHandler.GoToOrigPos();
		
		backCounter = 0.5f;
	}
	
	public void ShowAvailableQuests(int questNumberID) {
		
		if ( state == STATE_AVAILABLE_QUESTS ) {
			return;
		}
		state = STATE_AVAILABLE_QUESTS;
		
		// Stored so that the start callbacks know which active slot receives the new quest.
		currentQuestNumberID = questNumberID;
		
		currentListScrollRect.gameObject.SetActive(false);
		availableQuestsScrollRect.gameObject.SetActive(true);
		availableQuestsScrollRect.normalizedPosition = new Vector2(0,1);
		
		availableQuestsInstructionsTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		availableQuestsInstructionsTweenHandler.moveDuration = 0.25f;
		availableQuestsInstructionsTweenHandler.SetToOrigPos();
		availableQuestsInstructionsTweenHandler.DisplacePos(0f, 400f);
		availableQuestsInstructionsTweenHandler.GoToOrigPos();
		
		availableQuestsCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		availableQuestsCanvasTweenHandler.SetAlpha(0);
		availableQuestsCanvasTweenHandler.SetTargetAlpha(1, 0.25f);
		availableQuestsCanvasTweenHandler.SetDelay(0.5f);
		availableQuestsCanvasTweenHandler.moveDuration = 0.25f;
		availableQuestsCanvasTweenHandler.SetToOrigPos();
		availableQuestsCanvasTweenHandler.DisplacePos(0f, -100f);
		availableQuestsCanvasTweenHandler.GoToOrigPos();
		
		backCounter = 0.5f;
	}
	
	public double GetNewMonstersIn() {
		// Seconds until the next regeneration, clamped at 0. For example, with a generation at
		// time 1000 and now at 1100, it returns 1000+180-1100 = 80.
		return Math.Max(0, lastGeneratedAvailableQuests+GENERATE_NEW_QUESTS_COOLDOWN-MathLibrary.GetNowInSeconds());
	}
	
	//====================
	//======= MAIN FUNCTIONS ==========
	public void Refresh() {
		
		//Energy counter
		energyText.text = mainThread.GetEnergy()+"/"+mainThread.GetMaxEnergy();
		// Energy at or above the maximum shows FULL instead of a countdown.
		if ( mainThread.GetEnergy() >= mainThread.GetMaxEnergy() ) {
			nextEnergyCounterText.text = "FULL ENERGY";
		} else {
			nextEnergyCounterText.text = "NEXT IN "+MainThread.formatTinyTime(mainThread.GetNextEnergyIn());
		}
		
		//Next monsters texts
		var nextMonsterTime = GetNewMonstersIn();
		// At zero the list is not regenerated here; that only happens in Init, so the text waits
		// for the next Init.
		if ( nextMonsterTime > 0 ) {
			monsterRespawnCounterText.text = "NEW MONSTERS IN "+MainThread.formatTinyTime(GetNewMonstersIn());
		} else {
			monsterRespawnCounterText.text = "NEW MONSTERS ARRIVING...";
		}
		
		//DRAGON / POWER BREAKDOWN
		totalAttackPowerText.text = ""+MainThread.formatLongCurrency(mainThread.GetTotalAttackPower());
		totalRedEggsText.text = string.Empty+MainThread.formatTinyCurrency(mainThread.GetRedEggs());
		totalBlueEggsText.text = string.Empty+MainThread.formatTinyCurrency(mainThread.GetBlueEggs());
		totalGreenEggsText.text = string.Empty+MainThread.formatTinyCurrency(mainThread.GetGreenEggs());
		totalPinkEggsText.text = string.Empty+MainThread.formatTinyCurrency(mainThread.GetPinkEggs());
		
		//Quests menu
		for ( int i = 0; i < activeQuests.Length; i++ ) {
			activeQuests[i].Refresh();
		}
		
		//Select menu
		var totalPower = mainThread.GetTotalAttackPower();
		for (int i = 0; i < availableQuests.Length; i++ ) {
			
			var item = availableQuests[i];
			if ( item == null ) {
				item = AvailableQuestMenuItem.GetInstance();
				availableQuests[i] = item;
			}
			
			// Items beyond the current monster count stay in the array but are hidden. Items
			// within it are re-parented and repositioned on every refresh, using the same 200-unit
			// spacing as the active slots.
			if ( i < availableQuestData.Count ) {
				item.exploreScript = this;
				item.transform.SetParent(availableQuestsCanvas.transform); 
				item.transform.localScale = Vector3.one;
				item.transform.localPosition = new Vector3(0f, -495-200*i, 0f);
				item.gameObject.SetActive(true);
				item.SetData(availableQuestData[i], availableQuestAttackPower[i], totalPower);
			} else {
				item.gameObject.SetActive (false);
			}
		}
		
	}
	
	/// <summary>
	/// Returns only active-quest items to their pool; the available-quest and loot items are left
	/// as they are.
	/// </summary>
	public void Cleanup() {
		ActiveQuestMenuItem.Cleanup();
	}
	
	public void Update() {
		
		// Counts down the back-button lock set by the Show methods.
		if ( backCounter > 0 ) {
			backCounter -= Time.deltaTime;
		}
		
		currentListInstructionsObjTweenHandler.Update();
		currentListCanvasTweenHandler.Update();
		availableQuestsInstructionsTweenHandler.Update();
		availableQuestsCanvasTweenHandler.Update();
		
		refreshCounter += Time.deltaTime;
		// refreshCounter is reset to 0 rather than reduced by 1, so the part over one second is
		// dropped and refreshes land slightly more than a second apart.
		if ( refreshCounter > 1 ) {
			refreshCounter = 0;
			Refresh();
		}
	}
	//================================
	
	//======= CALLBACKS ==========
	//Back Button
	public void OnBack() {
		
		// Ignored while a screen transition is still inside its 0.5 s lock; in that case no click
		// sound plays either.
		if ( backCounter > 0 ) {
			return;
		}
		
		// From the available list, back returns to the active slots; from the active slots, it
		// leaves to the rooms. STATE_INIT matches no case, so the click sound still plays with no
		// move.
		switch ( state ) {
		case STATE_AVAILABLE_QUESTS:
			ShowCurrentQuests();
			break; 
		case STATE_CURRENT_QUESTS:
			GoToRooms();
			break;
		}
		
		AssetManager.PlayClickSFX();
	}
	
	public void GoToRooms() {
		MainThread.GetInstance().GoToRoom();
	}
	
	/// <summary>
	/// Finds the monster by looking up its QuestData and searching for that object, then removes
	/// the same index from both parallel lists.
	/// </summary>
	private void RemoveFromAvailableQuests(int questID) {
		var index = availableQuestData.IndexOf(mainThread.GetQuestDB().GetQuestData(questID));
		availableQuestData.RemoveAt(index);
		availableQuestAttackPower.RemoveAt(index);
	}
	
	/// <summary>
	/// Used for a normal start, and for the decline button of the ad popup. The end time is now
	/// plus the quest's duration. The energy cost is taken after the quest is placed in the slot,
	/// and the monster is then removed from the available list.
	/// </summary>
	public void OnNormalStartClass() {
		AssetManager.PlayBuySFX();
		
		var endTime = MathLibrary.GetNowInSeconds() + mainThread.GetQuestDB().GetQuestData(currentQuestID).duration;
		var newQuestData = new ActiveQuestData(currentQuestID, currentMonsterPower, currentSuccessChance, endTime);
		mainThread.StartQuest(currentQuestNumberID, newQuestData);
		
		mainThread.AddEnergy(-currentEnergyCost);
		RemoveFromAvailableQuests(currentQuestID);
		ShowCurrentQuests();
	}
	
	//BOOST BUTTON ACTION
	public void OnShowBoostVideo() {
		AssetManager.PlayBuySFX();
		
		// Music is paused for the ad; both ad callbacks resume it.
		if ( BGMManager.GetInstance() != null ) {
			BGMManager.GetInstance().Pause ();
		}
		
		var adHandler = MainThread.GetInstance().GetVideoAdHandler();
		// When no ad is loaded the boosted start still happens, so the player gets the boost
		// without a video.
		if ( adHandler.IsLoaded() ) {
			//Show Video Ad
			adHandler.Show (OnBoostedStartClass, OnAdFailed);
		} else {
			//Continue as normal
			OnBoostedStartClass();
		}
	}
	
	/// <summary>
	/// Ad failure clears the handler and returns to the active list without starting the quest or
	/// spending energy.
	/// </summary>
	private void OnAdFailed() {
		if ( BGMManager.GetInstance() != null ) {
			BGMManager.GetInstance().Unpause ();
		}
		
		mainThread.GetVideoAdHandler().Clear();
		ShowCurrentQuests();
	}
	
	private void OnBoostedStartClass() {
		if ( BGMManager.GetInstance() != null ) {
			BGMManager.GetInstance().Unpause ();
		}
		
		//For some reason the quest has already started somewhere else
		if ( mainThread.GetActiveQuest(currentQuestNumberID) != null ) {
			return;
		}
		
		// For example, a stored chance of 45 becomes 65. No upper limit is applied here.
		var successChance = currentSuccessChance + SUCCESS_RATE_BOOST;
		
		mainThread.GetVideoAdHandler().Clear();
		var endTime = MathLibrary.GetNowInSeconds() + mainThread.GetQuestDB().GetQuestData(currentQuestID).duration;
		var newQuestData = new ActiveQuestData(currentQuestID, currentMonsterPower, successChance, endTime);
		mainThread.StartQuest(currentQuestNumberID, newQuestData);
		
		mainThread.AddEnergy(-currentEnergyCost);
		RemoveFromAvailableQuests(currentQuestID);
		ShowCurrentQuests();
	}

	//Start Button
	public void OnShowBoostSuccessPopup(int questID, double monsterPower, int successChance, double energyCost) {
		
		var assets = AssetManager.GetInstance();
		AssetManager.PlayClickSFX();
		
		currentQuestID = questID;
		currentMonsterPower = monsterPower;
		currentSuccessChance = successChance;
		currentEnergyCost = energyCost;
		
		if ( successChance < SUCCESS_RATE_BOOST ) {
			
			var notificationPopup = BasicPopupScript.GetInstance();
			notificationPopup.popupIcon.sprite = assets.iconAttackPower;
			notificationPopup.popupTitle.text = "DRAGONS TOO WEAK!";
			notificationPopup.popupPortrait.sprite = assets.failQuestPhoto;
			notificationPopup.popupSubtitle.text = "LEVEL UP YOUR DRAGONS";
			notificationPopup.popupDesc.text = "You need at least <color=#00FF00>20% SUCCESS</color> to take on this quest!";
			
			notificationPopup.transform.SetParent(gameObject.transform);
			notificationPopup.gameObject.SetActive(true);
			// Null callbacks: the popup only informs and starts nothing.
			notificationPopup.Show(null, null);
			
		} else if ( mainThread.GetEnergy() < energyCost ) {
			
			//Not Enough Energy
			var notificationPopup = MainThread.MakeNotificationPopup(
				BasicPopupScript.NOTIFICATION_TYPE.WARNING, 
				"NOT ENOUGH ENERGY!", 
				assets.iconEnergy, 
				assets.failQuestPhoto,
				"YOU DON'T HAVE ENOUGH ENERGY",
				"Try again later. You will replenish energy over time..."
			);
			notificationPopup.transform.SetParent(gameObject.transform);
			notificationPopup.gameObject.SetActive(true);
			notificationPopup.Show (null, null);
			
		} else {
			
			//Check if we have adHandler
			VideoAdHandler adHandler = MainThread.GetInstance().GetVideoAdHandler();
			if ( adHandler.IsLoaded() ) {
				//Ask for Boost at a small cost
				var popup = BasicConfirmPopupScript.GetInstance();
				popup.popupIcon.sprite = assets.iconEnergy;
				popup.popupTitle.text = "PREPARING FOR QUEST!";
				popup.popupPortrait.sprite = assets.dragonShrinePhoto;
				popup.popupSubtitle.text = "PRAY TO THE DRAGON SHRINE";
				popup.confirmButtonText.text = "WATCH\nVIDEO";
				popup.declineButtonText.text = "NORMAL\nSTART";
				popup.popupDesc.text = "Watch a short video to\nincrease your success rate?\n<color=#FF0000>"+successChance+"%</color> => <color=#00FF00>"+(successChance+SUCCESS_RATE_BOOST)+"%</color>";
				popup.cancelButton.SetActive(true);
				popup.transform.SetParent(gameObject.transform);
				popup.gameObject.SetActive (true);
				popup.Show (OnShowBoostVideo, OnNormalStartClass, null);
			} else {
				//Ask for Confirmation
				var popup = BasicConfirmPopupScript.GetInstance();
				popup.popupIcon.sprite = assets.iconEnergy;
				popup.popupTitle.text = "PREPARING FOR QUEST!";
				popup.popupPortrait.sprite = assets.startQuestPhoto;
				popup.popupSubtitle.text = "SPEND SOME ENERGY?";
				popup.confirmButtonText.text = "OKAY";
				popup.declineButtonText.text = "CANCEL";
				popup.popupDesc.text = "Spend <color=#FF00FF>"+energyCost+" ENERGY</color> to start this quest?";
				// The cancel button is hidden on this popup; declining passes null, so it closes
				// without starting the quest.
				popup.cancelButton.SetActive(false);
				popup.transform.SetParent(gameObject.transform);
				popup.gameObject.SetActive (true);
				popup.Show (OnNormalStartClass, null, null);
			}
		}
	}
	
	//Claim Button
	public void ClaimQuest(int questNumberID) {
		var mt = MainThread.GetInstance();
		var data = mt.GetActiveQuest(questNumberID);
		if ( data.RollForSuccess() ) {
			//SUCCESS
			AssetManager.PlayAchievementSFX();
			
			// ReverseComparer wraps the default int comparer, so the popup lists loot IDs in
			// descending order.
			var rewards = new SortedDictionary<int, double>(new ReverseComparer<int>(Comparer<int>.Default));
			data.GenerateRewards(rewards, data.attackPower);
			questSuccessPopup.Show(data.questID, rewards);
			mt.AddQuestCompleted(1);
			
		} else {
			//FAILED
			AssetManager.PlayPowerDownSFX();
			
			var assets = AssetManager.GetInstance();
			var notificationPopup = MainThread.MakeNotificationPopup(
				BasicPopupScript.NOTIFICATION_TYPE.WARNING, 
				"QUEST FAILED!", 
				assets.iconMonsterPower, 
				assets.failQuestPhoto,
				"YOU FAILED THE QUEST",
				"Level up your dragons in order to beat stronger monsters!"
			);
			notificationPopup.transform.SetParent(gameObject.transform);
			notificationPopup.gameObject.SetActive(true);
			notificationPopup.Show (null, null);
		}
		mt.EndQuest(questNumberID);
		Refresh();
	}
	//================================
	
	public static bool HasQuestsNotice() {
		
		bool hasQuests = true;
		
		var mt = MainThread.GetInstance();
		for ( int i = 0; i < 5; i++ ) {
			
			var data = mt.GetActiveQuest(i);
			if ( data == null ) {
				continue;
			}
			
			var timeLeft = ActiveQuestMenuItem.GetTimeLeft(data.timeEnd);
			if ( timeLeft <= 0 ) {
				return true;
			}
			hasQuests = false;
		}
		
		return hasQuests;
	}
	
	/// <summary>
	/// Like HasQuestsNotice, except that empty slots count for nothing, so five empty slots give
	/// false.
	/// </summary>
	public static bool HasQuestsOver() {
		
		var mt = MainThread.GetInstance();
		for ( int i = 0; i < 5; i++ ) {
			
			var data = mt.GetActiveQuest(i);
			if ( data == null ) {
				continue;
			}
			
			var timeLeft = ActiveQuestMenuItem.GetTimeLeft(data.timeEnd);
			if ( timeLeft <= 0 ) {
				return true;
			}
		}
		
		return false;
	}
}
