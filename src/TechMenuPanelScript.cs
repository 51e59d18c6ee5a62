/*
 * Hosts the tech tree screen: an element dropdown, egg totals, a grid of TechMenuItemScript
 * entries and a details pane with an upgrade button. Init runs once, collecting every object
 * tagged TechMenuItem and wiring the dropdown to SetElementType. Changing the element clears the
 * selection, redraws everything through Refresh and replays the slide-in tween. Entry clicks
 * arrive in ShowTechDetails, which stores the chosen tech ID and its cost in fields that OnUpgrade
 * later reads. A successful upgrade spends eggs of the tech's element through MainThread, then
 * calls Refresh again so the items and the details pane show the new level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TechMenuPanelScript : MonoBehaviour {

	public static Color TILED_BG_COLOR_FIRE = MathLibrary.hexToColor("E20000FF");
	public static Color TILED_BG_COLOR_WATER = MathLibrary.hexToColor("81A2C8FF");
	public static Color TILED_BG_COLOR_AIR = MathLibrary.hexToColor("BE81C8FF");
	public static Color TILED_BG_COLOR_EARTH = MathLibrary.hexToColor("358532FF");

	public GameObject scrollCanvas;
	public GameObject descriptionObj;

	public CustomDropdown elementTypeDropdown;

	public Text totalRedEggsText;
	public Text totalPinkEggsText;
	public Text totalBlueEggsText;
	public Text totalGreenEggsText;

	public Image tiledBg;

	// tech detail objects
	public GameObject emptyDetailsObj;

	public GameObject showDetailsObj;
	public Text detailsTechNameText;
	public Text detailsLevelText;
	public Text detailsScopeText;
	public Text detailsPowerText;
	public Image detailsPowerIcon;
	public Text detailsCostText;
	public Image detailsCostIcon;
	public Text detailsDescription;

	public GameObject detailsNoticeBadge;

	public GameObject detailsUpgradeButtonOn;
	public GameObject detailsUpgradeButtonOff;

	private MainThread mainThread;
	private AssetManager assets;

	private TechMenuItemScript[] techTreeItems;


	/// <summary>
	/// Element whose techs are listed; it keeps its default value until the first SetElementType
	/// call.
	/// </summary>
	private int currentElementType;

	private bool bInitialized = false;
	/// <summary>
	/// Cost computed by the last ShowTechDetails call; OnUpgrade charges this stored value rather
	/// than recomputing it.
	/// </summary>
	private double detailsUpgradeCost;

	/// <summary>
	/// A value of -1 means no tech is selected, which makes ShowTechDetails show the empty
	/// placeholder.
	/// </summary>
	private int currentTechID = -1;

	private TweenHandler scrollCanvasTweenHandler;
	private TweenHandler descriptionObjTweenHandler;

	// Use this for initialization
	void Start () {
		ShowUI();
	}
	

	// Update is called once per frame
	void Update () {
		// Both handlers are created together in Init, so checking one guards both; each is ticked
		// once per frame.
		if(scrollCanvasTweenHandler != null) {
			scrollCanvasTweenHandler.Update();
			descriptionObjTweenHandler.Update();
		}
	}


	void Init() {
		if(bInitialized)
			return;

		if(scrollCanvasTweenHandler == null) {
			scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
			descriptionObjTweenHandler = new TweenHandler(descriptionObj);
		}

		mainThread = MainThread.GetInstance();
		assets = AssetManager.GetInstance();

		bInitialized = true;

		// Each tagged item gets a back-reference to this panel so its OnShowDetails click reaches
		// ShowTechDetails.
		GameObject[] techTreeItemObjects = GameObject.FindGameObjectsWithTag("TechMenuItem");
		techTreeItems = new TechMenuItemScript[techTreeItemObjects.Length];
		for(int ii = 0; ii < techTreeItemObjects.Length; ii++) {
			techTreeItems[ii] = techTreeItemObjects[ii].GetComponent<TechMenuItemScript>();
			techTreeItems[ii].techMenuPanel = this;
		}

		elementTypeDropdown.AddItem(DragonData.ELEMENT_TYPE_FIRE, "View <color=red>Fire Arcane Upgrades</color>", true);
		elementTypeDropdown.AddItem(DragonData.ELEMENT_TYPE_AIR, "View <color=magenta>Air Arcane Upgrades</color>", true);
		elementTypeDropdown.AddItem(DragonData.ELEMENT_TYPE_WATER, "View <color=#6652FF>Water Arcane Upgrades</color>", true);
		elementTypeDropdown.AddItem(DragonData.ELEMENT_TYPE_EARTH, "View <color=green>Earth Arcane Upgrades</color>", true);

		elementTypeDropdown.SetSelectedItemData(DragonData.ELEMENT_TYPE_FIRE, "View <color=red>Fire Arcane Upgrades</color>");

		// The SetElementType* button handlers below go through SelectItem on the dropdown rather
		// than calling SetElementType directly.
		elementTypeDropdown.dropdownCallback = SetElementType;
	}

	public void ShowUI() {
		Init();

		// Redraws with the stored element, so reopening the screen picks up balances and levels
		// that changed elsewhere.
		SetElementType(currentElementType);

		// The description pane is snapped to its origin, pushed 200 on y, then lerped back over
		// 0.25 each time the UI is shown.
		descriptionObjTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		descriptionObjTweenHandler.moveDuration = 0.25f;
		descriptionObjTweenHandler.SetToOrigPos();
		descriptionObjTweenHandler.DisplacePos(0, 200);
		descriptionObjTweenHandler.GoToOrigPos();

	}

	public void SetElementTypeFire() {
		elementTypeDropdown.SelectItem(DragonData.ELEMENT_TYPE_FIRE);
	}

	public void SetElementTypeAir() {
		elementTypeDropdown.SelectItem(DragonData.ELEMENT_TYPE_AIR);
	}

	public void SetElementTypeWater() {
		elementTypeDropdown.SelectItem(DragonData.ELEMENT_TYPE_WATER);
	}

	public void SetElementTypeEarth() {
		elementTypeDropdown.SelectItem(DragonData.ELEMENT_TYPE_EARTH);
	}

	public void SetElementType(int elementType) {
		// do not sound with this, this is fired when UI is initialized as well

		this.currentElementType = elementType;
		// Clearing the selection first makes Refresh end with the empty details placeholder, since
		// a tech from the previous element is no longer listed.
		currentTechID = -1;
		Refresh();

		// The scroll canvas restarts transparent and 100 left of its origin. After a 0.15 delay it
		// fades to alpha 1 over 0.25 while lerping back over 0.5.
		scrollCanvasTweenHandler.SetDelay(0.15f);
		scrollCanvasTweenHandler.ResetOrigPos();
		scrollCanvasTweenHandler.SetToOrigPos();
		scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		scrollCanvasTweenHandler.moveDuration = 0.5f;
		scrollCanvasTweenHandler.SetAlpha(0);
		scrollCanvasTweenHandler.SetTargetAlpha(1, 0.25f);
		scrollCanvasTweenHandler.DisplacePos(-100, 0);
		scrollCanvasTweenHandler.GoToOrigPos();
	}

	public void Refresh() {
		totalRedEggsText.text = "" + MainThread.formatShortCurrency(mainThread.GetRedEggs());
		totalPinkEggsText.text = "" + MainThread.formatShortCurrency(mainThread.GetPinkEggs());
		totalBlueEggsText.text = "" + MainThread.formatShortCurrency(mainThread.GetBlueEggs());
		totalGreenEggsText.text = "" + MainThread.formatShortCurrency(mainThread.GetGreenEggs());

		// Every item recomputes its tech ID, level and badge for the current element.
		for(int ii = 0; ii < techTreeItems.Length; ii++) {
			techTreeItems[ii].SetElementType(currentElementType);
		}

		// An element type with no case leaves the background colour unchanged.
		switch(currentElementType) {
			case DragonData.ELEMENT_TYPE_FIRE: tiledBg.color = TILED_BG_COLOR_FIRE; break;
			case DragonData.ELEMENT_TYPE_AIR: tiledBg.color = TILED_BG_COLOR_AIR; break;
			case DragonData.ELEMENT_TYPE_EARTH: tiledBg.color = TILED_BG_COLOR_EARTH; break;
			case DragonData.ELEMENT_TYPE_WATER: tiledBg.color = TILED_BG_COLOR_WATER; break;
		}

		// Redraws the selected tech, so after OnUpgrade both the details pane and
		// detailsUpgradeCost reflect the new level.
		ShowTechDetails(currentTechID);
	}

	public void GoToMoreOptions() {
		AssetManager.PlayClickSFX();
		MainThread mainThread = MainThread.GetInstance();
		mainThread.GoToMoreOptions();
	}

	public void ShowTechDetails(int techID) {
		currentTechID = techID;

		if(techID == -1) {
			emptyDetailsObj.SetActive(true);
			showDetailsObj.SetActive(false);
			return;
		}

		emptyDetailsObj.SetActive(false);
		showDetailsObj.SetActive(true);

		TechDB techDB = TechDB.GetInstance();
		TechData data = techDB.GetTechData(techID);
		int techLevel = mainThread.GetTechLevel(techID);

		// The balance and cost icon follow the tech's own elementType, not currentElementType; red
		// eggs are the fallback when no case matches.
		double currentCash = mainThread.GetRedEggs();
		switch(data.elementType) {
			case DragonData.ELEMENT_TYPE_FIRE: currentCash = mainThread.GetRedEggs(); break;
			case DragonData.ELEMENT_TYPE_WATER: currentCash = mainThread.GetBlueEggs(); break;
			case DragonData.ELEMENT_TYPE_EARTH: currentCash = mainThread.GetGreenEggs(); break;
			case DragonData.ELEMENT_TYPE_AIR: currentCash = mainThread.GetPinkEggs(); break;
		}

		bool enabled = true;
		if(data.techReqID > 0 && mainThread.GetTechLevel(data.techReqID) < data.techReqLevel) {
			enabled = false;
		}

		// Stored in a field because OnUpgrade charges exactly this amount.
		this.detailsUpgradeCost = data.GetCost(techLevel);

		detailsTechNameText.text = data.name.ToUpper();

		if(!enabled) {
			// A locked tech shows its requirement; for example, techReqLevel 3 gives "Needs Lv.3 "
			// followed by the required tech's upper-cased name.
			detailsLevelText.text = "Needs Lv." + data.techReqLevel + " " + techDB.GetTechData(data.techReqID).name.ToUpper();
		} else if(techLevel < 1) {
			detailsLevelText.text = string.Empty;
		} else if(data.maxLevel > 0) {
			detailsLevelText.text = "Lv." + techLevel + "/" + data.maxLevel;
		} else {
			detailsLevelText.text = "Lv." + techLevel;
		}

		detailsDescription.text = data.description;
		detailsScopeText.text = data.GetTypeText();

		detailsCostText.gameObject.SetActive(true);
		if(data.maxLevel > 0 && techLevel >= data.maxLevel) {
			detailsCostText.text = "MAX";
		} else {
			detailsCostText.text = string.Empty + MainThread.formatTinyCurrency(detailsUpgradeCost);
		}

		switch(data.elementType) {
			case DragonData.ELEMENT_TYPE_FIRE: detailsCostIcon.sprite = assets.iconRedEgg; break;
			case DragonData.ELEMENT_TYPE_EARTH: detailsCostIcon.sprite = assets.iconGreenEgg; break;
			case DragonData.ELEMENT_TYPE_WATER: detailsCostIcon.sprite = assets.iconBlueEgg; break;
			case DragonData.ELEMENT_TYPE_AIR: detailsCostIcon.sprite = assets.iconPinkEgg; break;
		}

		detailsPowerIcon.gameObject.SetActive(true);
		// The last argument is true only for a learned tech that can still level: its level is
		// above 0, and it is either uncapped (maxLevel below 1) or below its cap.
		TechData.SetPowerIconAndText(data, detailsPowerIcon, detailsPowerText, techLevel, (techLevel > 0 && (data.maxLevel < 1 || techLevel < data.maxLevel)));

		// Locked or maxed techs get the disabled button and no badge. Otherwise exactly one button
		// shows, chosen by whether the balance covers the cost, and the badge marks an affordable
		// first purchase.
		if(!enabled || (data.maxLevel > 0 && techLevel >= data.maxLevel)) {
			detailsUpgradeButtonOn.SetActive(false);
			detailsUpgradeButtonOff.SetActive(true);
			detailsNoticeBadge.SetActive(false);
		} else {
			detailsUpgradeButtonOn.SetActive(currentCash >= this.detailsUpgradeCost);
			detailsUpgradeButtonOff.SetActive(currentCash < this.detailsUpgradeCost);
			detailsNoticeBadge.SetActive(techLevel == 0 && currentCash >= this.detailsUpgradeCost);
		}
	}

	public void OnUpgrade() {
		TechDB techDB = TechDB.GetInstance();
		TechData data = techDB.GetTechData(currentTechID);
		// Level, balance and lock state are re-read here, but the price comes from
		// detailsUpgradeCost set by ShowTechDetails.
		int techLevel = mainThread.GetTechLevel(currentTechID);

		double currentCash = mainThread.GetRedEggs();
		switch(data.elementType) {
			case DragonData.ELEMENT_TYPE_FIRE: currentCash = mainThread.GetRedEggs(); break;
			case DragonData.ELEMENT_TYPE_WATER: currentCash = mainThread.GetBlueEggs(); break;
			case DragonData.ELEMENT_TYPE_EARTH: currentCash = mainThread.GetGreenEggs(); break;
			case DragonData.ELEMENT_TYPE_AIR: currentCash = mainThread.GetPinkEggs(); break;
		}

		bool enabled = true;
		if(data.techReqID > 0 && mainThread.GetTechLevel(data.techReqID) < data.techReqLevel) {
			enabled = false;
		}

		// Maxed is tested before the lock, so a maxed tech only plays a click.
		if(data.maxLevel > 0 && techLevel >= data.maxLevel) {
			// max level
			AssetManager.PlayClickAltSFX();
		} else if(enabled && currentCash >= this.detailsUpgradeCost) {
			// deduct cost
			switch(data.elementType) {
				// Eggs are deducted before UpgradeTech. Recalculate and Refresh run afterwards so
				// the totals, items and details show the spent eggs and the new level.
				case DragonData.ELEMENT_TYPE_FIRE: mainThread.AddRedEggs(-this.detailsUpgradeCost); break;
				case DragonData.ELEMENT_TYPE_WATER: mainThread.AddBlueEggs(-this.detailsUpgradeCost); break;
				case DragonData.ELEMENT_TYPE_EARTH: mainThread.AddGreenEggs(-this.detailsUpgradeCost); break;
				case DragonData.ELEMENT_TYPE_AIR: mainThread.AddPinkEggs(-this.detailsUpgradeCost); break;
			}

			// upgrade the tech level
			mainThread.UpgradeTech(currentTechID);
			mainThread.Recalculate(false);

			Refresh();

			// techLevel was read before the upgrade, so a value below 1 means this purchase
			// learned the tech for the first time and earns the announcement popup.
			if(techLevel < 1) {
				AssetManager.PlayAchievementAltSFX();
				BasicPopupScript notificationPopup = BasicPopupScript.GetInstance();
				notificationPopup.popupIcon.sprite = assets.iconMana;
				notificationPopup.popupTitle.text = "NEW ARCANE MAGIC!";
				notificationPopup.popupPortrait.sprite = assets.cram1Photo;
				notificationPopup.popupSubtitle.text = data.name.ToUpper();
				notificationPopup.popupDesc.text = data.description;
				notificationPopup.transform.SetParent(gameObject.transform);
				notificationPopup.gameObject.SetActive(true);
				notificationPopup.Show();
			} else {
				AssetManager.PlayAchievementSFX();
			}
		} else {
			// can't purchase..
			AssetManager.PlayClickAltSFX();
			// Red egg sprites are the fallback for element types with no case.
			Sprite iconEgg = assets.iconRedEgg;
			Sprite eggPhoto = assets.redEggPhoto;
			switch(data.elementType) {
				case DragonData.ELEMENT_TYPE_FIRE:  iconEgg = assets.iconRedEgg;   eggPhoto = assets.redEggPhoto; break;
				case DragonData.ELEMENT_TYPE_WATER: iconEgg = assets.iconBlueEgg;  eggPhoto = assets.blueEggPhoto; break;
				case DragonData.ELEMENT_TYPE_EARTH:iconEgg = assets.iconGreenEgg; eggPhoto = assets.greenEggPhoto; break;
				case DragonData.ELEMENT_TYPE_AIR: iconEgg = assets.iconPinkEgg;  eggPhoto = assets.pinkEggPhoto; break;
			}

			// This branch is reached when the tech is either locked or unaffordable; the lock
			// decides which warning appears.
			if(enabled) {
				BasicPopupScript notificationPopup = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "NEED MORE EGGS!", iconEgg, eggPhoto,
					"YOU DON'T HAVE ENOUGH EGGS", "Complete quests to obtain more DRAGON EGGS!");
				notificationPopup.transform.SetParent(gameObject.transform);
				notificationPopup.gameObject.SetActive(true);
				notificationPopup.Show();
			} else {
				BasicPopupScript notificationPopup = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "ARCANE MAGIC LOCKED!", iconEgg, eggPhoto,
					"REQUIRES A PREVIOUS MAGIC", "You need to reach Lv." + data.techReqLevel + " " + techDB.GetTechData(data.techReqID).name.ToUpper() + " to research this magic.");
				notificationPopup.transform.SetParent(gameObject.transform);
				notificationPopup.gameObject.SetActive(true);
				notificationPopup.Show();
			}
		}
	}

}
