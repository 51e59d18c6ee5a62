/*
 * Renders one tech tree entry for the element being viewed. It builds a tech ID from the element
 * type and its own index, then reads the player's level and egg balance for that element from
 * MainThread. It fills the name, level, cost, power and badge widgets from the TechDB record.
 * TechMenuPanelScript drives it by calling SetElementType on every item, and it sends clicks back
 * through the techMenuPanel reference that the panel assigns.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TechMenuItemScript : MonoBehaviour {

	public static Color BAR_COLOR_ENABLED = MathLibrary.hexToColor("6753FFC8"); // 67 53 FF, 200
	public static Color BAR_COLOR_DISABLED = MathLibrary.hexToColor("66666666"); //66666666

	public Text techNameText;
	public Text levelText;
	public Text scopeText;
	public CanvasGroup canvasGroup;

	public Text powerText;
	public Image powerIcon;

	public Text costText;
	public Image costIcon;

	public GameObject noticeBadge;

	public Image reqBar;

	private int elementType;
	/// <summary>
	/// Position of this entry within one element's tech list; added to elementType * 1000 to form
	/// techID.
	/// </summary>
	public int techIndex = 1;
	private int techID;
	private int techLevel;
	private TechData data;

	private double upgradeCost;

	public TechMenuPanelScript techMenuPanel;

	/// <summary>
	/// Egg balance of the element's colour, cached by SetElementType and used by Refresh only for
	/// the notice badge.
	/// </summary>
	private double currentCash;


	// Use this for initialization
	void Start () {
		// Shows fire techs until the panel calls SetElementType with its own selection.
		SetElementType(DragonData.ELEMENT_TYPE_FIRE);
	}


	public void SetElementType(int elementType) {
		this.elementType = elementType;
		// Example: an element type of 2 with techIndex 5 gives techID 2005, so each element owns a
		// block of 1000 IDs.
		techID = (elementType * 1000) + techIndex;

		MainThread mainThread = MainThread.GetInstance();
		// If elementType matches none of the four cases, currentCash keeps its previous value.
		switch(elementType) {
			case DragonData.ELEMENT_TYPE_FIRE: currentCash = mainThread.GetRedEggs(); break;
			case DragonData.ELEMENT_TYPE_WATER: currentCash = mainThread.GetBlueEggs(); break;
			case DragonData.ELEMENT_TYPE_EARTH: currentCash = mainThread.GetGreenEggs(); break;
			case DragonData.ELEMENT_TYPE_AIR: currentCash = mainThread.GetPinkEggs(); break;
		}
		Refresh();
	}

	void Refresh() {
		AssetManager assets = AssetManager.GetInstance();
		MainThread mainThread = MainThread.GetInstance();
		techLevel = mainThread.GetTechLevel(techID);

		TechDB techDB = TechDB.GetInstance();
		data = techDB.GetTechData(techID);

		bool bUnlocked = false;
		// A tech is locked only when it names a prerequisite (ID above 0) whose level is still
		// below techReqLevel; locked entries are drawn at half alpha.
		if(data.techReqID > 0 && mainThread.GetTechLevel(data.techReqID) < data.techReqLevel) {
			canvasGroup.alpha = 0.5f;
			techNameText.color = Color.gray;
			if(reqBar != null) {
				reqBar.color = BAR_COLOR_DISABLED;
			}
		} else {
			bUnlocked = true;
			canvasGroup.alpha = 1;
			techNameText.color = Color.cyan;
			if(reqBar != null) {
				reqBar.color = BAR_COLOR_ENABLED;
			}
		}

		upgradeCost = data.GetCost(techLevel);

		techNameText.text = data.name.ToUpper();

		// A maxLevel of 0 or less means no cap, so level 3 shows "Lv.3" rather than "Lv.3/5";
		// unlearned techs show no level at all.
		if(techLevel < 1) {
			levelText.text = string.Empty;
		} else if(data.maxLevel > 0) {
			levelText.text = "Lv." + techLevel + "/" + data.maxLevel;
		} else {
			levelText.text = "Lv." + techLevel;
		}

		scopeText.text = data.GetTypeText();

		costText.gameObject.SetActive(true);
		if(data.maxLevel > 0 && techLevel >= data.maxLevel) {
			costText.text = "MAX";
		} else {
			costText.text = string.Empty + MainThread.formatTinyCurrency(upgradeCost);
		}

		switch(elementType) {
			case DragonData.ELEMENT_TYPE_FIRE: costIcon.sprite = assets.iconRedEgg; break;
			case DragonData.ELEMENT_TYPE_EARTH: costIcon.sprite = assets.iconGreenEgg; break;
			case DragonData.ELEMENT_TYPE_WATER: costIcon.sprite = assets.iconBlueEgg; break;
			case DragonData.ELEMENT_TYPE_AIR: costIcon.sprite = assets.iconPinkEgg; break;
		}

		powerIcon.gameObject.SetActive(true);
		TechData.SetPowerIconAndText(data, powerIcon, powerText, techLevel, false);

		// The badge marks only a first purchase: the tech is unlocked, below any cap, still at
		// level 0, and affordable with the cached balance.
		if(!bUnlocked || (data.maxLevel > 0 && techLevel >= data.maxLevel)) {
			noticeBadge.SetActive(false);
		} else {
			noticeBadge.SetActive(techLevel < 1 && currentCash >= upgradeCost);
		}
	}

	public void OnShowDetails() {
		AssetManager.PlayClickAltSFX();
		// The panel draws the details pane and remembers this ID and its cost for OnUpgrade.
		techMenuPanel.ShowTechDetails(techID);
	}

}
