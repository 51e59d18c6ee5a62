using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif
using UnityEngine.EventSystems;
using System.Linq;

public class TechData {

	public const int TECH_TYPE_CPS_PLUS_1 = 1;
	public const int TECH_TYPE_ENERGY_PLUS = 2;
	public const int TECH_TYPE_CPS_PLUS_2 = 3;
	public const int TECH_TYPE_EGG_PLUS = 4;
	public const int TECH_TYPE_DISCOUNT = 6;
	public const int TECH_TYPE_TAP_PLUS = 7;
	public const int TECH_TYPE_ATTACK_POWER = 8;
	public const int TECH_TYPE_CPS_PLUS_3 = 11;
	public const int TECH_TYPE_CPS_PLUS_ALL = 5;
	public const int TECH_TYPE_ATTACK_POWER_ALL = 1000 + TECH_TYPE_CPS_PLUS_ALL;
	public const int TECH_TYPE_BOOSTER = 2000 + TECH_TYPE_CPS_PLUS_ALL;
	public const int TECH_TYPE_DISCOUNT_ALL = 3000 + TECH_TYPE_CPS_PLUS_ALL;
	public const int TECH_TYPE_REPTILE_SLAYER = 9;
	public const int TECH_TYPE_UNDEAD_SLAYER = 1000 + TECH_TYPE_REPTILE_SLAYER;
	public const int TECH_TYPE_WINGED_SLAYER = 2000 + TECH_TYPE_REPTILE_SLAYER;
	public const int TECH_TYPE_BUG_SLAYER = 3000 + TECH_TYPE_REPTILE_SLAYER;
	public const int TECH_TYPE_TAP_PLUS_ALL = 10;
	public const int TECH_TYPE_QUEST_SLAYER = 1010;
	public const int TECH_TYPE_ENERGY_PLUS_ALL = 2000 + TECH_TYPE_TAP_PLUS_ALL;
	public const int TECH_TYPE_MEDAL_PLUS = 3000 + TECH_TYPE_TAP_PLUS_ALL;

	public const int SUBTYPE_TAP = 0;
	public const int SUBTYPE_CPS = 1;
	public const int SUBTYPE_ATTACK_POWER = 2;
	public const int SUBTYPE_SUCCESS = 3;
	public const int SUBTYPE_DISCOUNT = 4;
	public const int SUBTYPE_MEDAL = 5;
	public const int SUBTYPE_ENERGY = 6;
	public const int SUBTYPE_EGGS = 7;
	public const int SUBTYPE_BOOSTER = 8;
	
	public string name;
	public string description;
	public int elementType;
	public int techType;
	public int subType;
	public int techReqID;
	public int techReqLevel;
	public double baseCost;
	public double costGrowthPow;
	public double costGrowthFlat;
	public double baseBonus;	
	public int maxLevel;
	
	public TechData (string name, string description, int elementType, int techType, int subType, int techReqID, int techReqLevel, double baseCost, double costGrowthPow, double costGrowthFlat, double baseBonus, int maxLevel) {
		this.name = name;
		this.description = description;
		this.elementType = elementType;
		this.techType = techType;
		this.subType = subType;
		this.techReqID = techReqID;
		this.techReqLevel = techReqLevel;
		this.baseCost = baseCost;
		this.costGrowthPow = costGrowthPow;
		this.costGrowthFlat = costGrowthFlat;
		this.baseBonus = baseBonus;
		this.maxLevel = maxLevel;
	}
	
	public double GetCost(int level) {
		return GetCostValue(baseCost, costGrowthPow, costGrowthFlat, level + 1);
	}

	public double GetPower(int level) {
		if (maxLevel > 0) {
			level = Mathf.Min(level, maxLevel);
		}
		if (level < 2) {
			return baseBonus;
		}
		// Linear growth
		return baseBonus * (level);
	}

	private static double GetCostValue(double baseValue, double growthPow, double growthFlat, double level) {
		double val = Math.Ceiling(Math.Max((baseValue * Math.Pow(growthPow, Math.Max(0, level - 1))), baseValue + (Math.Max(0, level - 1)) * growthFlat));
		return Math.Max (0, val);
	}

	private static double GetLevelValue(double baseValue, double growthFlat, double level) {
		double val = Math.Ceiling(baseValue + (Math.Max(0, level - 1)) * growthFlat);
		return Math.Max (0, val);
	}

	public string GetTypeText() {
		switch (this.techType) {
		case TECH_TYPE_CPS_PLUS_1:
		case TECH_TYPE_CPS_PLUS_2:
		case TECH_TYPE_DISCOUNT:
		case TECH_TYPE_ATTACK_POWER:
		case TECH_TYPE_CPS_PLUS_3:
			switch (this.elementType) {
			case DragonData.ELEMENT_TYPE_FIRE:
				return "Affects Fire Dragons";
			case DragonData.ELEMENT_TYPE_AIR:
				return "Affects Air Dragons";
			case DragonData.ELEMENT_TYPE_WATER:
				return "Affects Water Dragons";
			case DragonData.ELEMENT_TYPE_EARTH:
				return "Affects Earth Dragons";
			}
			break;
		case TECH_TYPE_CPS_PLUS_ALL:
		case TECH_TYPE_ATTACK_POWER_ALL:
		case TECH_TYPE_DISCOUNT_ALL:
			return "Affects All Dragons";
		case TECH_TYPE_TAP_PLUS:
		case TECH_TYPE_TAP_PLUS_ALL:
			return "Increases All Taps";
		case TECH_TYPE_ENERGY_PLUS:
		case TECH_TYPE_ENERGY_PLUS_ALL:
			return "Increases Max Energy";
		case TECH_TYPE_EGG_PLUS:
			switch (this.elementType) {
			case DragonData.ELEMENT_TYPE_FIRE:
				return "More Red Eggs";
			case DragonData.ELEMENT_TYPE_AIR:
				return "More Pink Eggs";
			case DragonData.ELEMENT_TYPE_WATER:
				return "More Blue Eggs";
			case DragonData.ELEMENT_TYPE_EARTH:
				return "More Green Eggs";
			}
			break;
		case TECH_TYPE_BOOSTER:
			return "Increases Dragon Booster";
		case TECH_TYPE_REPTILE_SLAYER:
		case TECH_TYPE_UNDEAD_SLAYER:
		case TECH_TYPE_QUEST_SLAYER:
		case TECH_TYPE_WINGED_SLAYER:
		case TECH_TYPE_BUG_SLAYER:
			return "Increases success rate.";
		case TECH_TYPE_MEDAL_PLUS:
			return "Increases medals.";
		}
		return "Unknown";
	}

	public static void SetPowerIconAndText(TechData data, UnityEngine.UI.Image powerIcon, Text powerText, int techLevel, bool bShowNextLevel) {
		AssetManager assets = AssetManager.GetInstance ();
		switch (data.techType) {
		case TECH_TYPE_CPS_PLUS_1: 
		case TECH_TYPE_CPS_PLUS_2:
		case TECH_TYPE_CPS_PLUS_ALL:
		case TECH_TYPE_CPS_PLUS_3: // CPS Boost
			powerIcon.sprite = assets.iconMana;
			powerText.color = DragonData.COLOR_MANA;
			double roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			double roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% / min " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% / min</color>" : string.Empty);
			break;
		case TECH_TYPE_TAP_PLUS: // Mana Per Tap
		case TECH_TYPE_TAP_PLUS_ALL: // Tap Boost
			powerIcon.sprite = assets.iconMana;
			powerText.color = DragonData.COLOR_MANA;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% per tap " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% per tap</color>" : string.Empty);
			break;
		case TECH_TYPE_DISCOUNT:
		case TECH_TYPE_DISCOUNT_ALL: // Discount
			powerIcon.sprite = assets.iconMana;
			powerText.color = Color.green;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = MainThread.formatShortCurrency(roundPower) + "% cost " + (bShowNextLevel ? "<color=#00FF00>=> " + MainThread.formatShortCurrency(roundNextPower) + "% cost</color>" : string.Empty);
			break;
		case TECH_TYPE_ATTACK_POWER:
		case TECH_TYPE_ATTACK_POWER_ALL: // Attack Power
			powerIcon.sprite = assets.iconAttackPower;
			powerText.color = DragonData.COLOR_ATTACK_POWER;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "%</color>" : string.Empty);
			break;
		case TECH_TYPE_ENERGY_PLUS:
		case TECH_TYPE_ENERGY_PLUS_ALL: // Max Energy
			powerIcon.sprite = assets.iconEnergy;
			powerText.color = DragonData.COLOR_GEM;
			roundPower = data.GetPower(techLevel);
			roundNextPower = data.GetPower(techLevel+1);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + " max " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + " max</color>" : string.Empty);
			break;
		case TECH_TYPE_EGG_PLUS:
			switch (data.elementType) {
			case DragonData.ELEMENT_TYPE_FIRE:
				powerIcon.sprite = assets.iconRedEgg;
				powerText.color = Color.red;
				break;
			case DragonData.ELEMENT_TYPE_AIR:
				powerIcon.sprite = assets.iconPinkEgg;
				powerText.color = Color.magenta;
				break;
			case DragonData.ELEMENT_TYPE_WATER:
				powerIcon.sprite = assets.iconBlueEgg;
				powerText.color = MathLibrary.hexToColor("6652FF");
				break;
			case DragonData.ELEMENT_TYPE_EARTH:
				powerIcon.sprite = assets.iconGreenEgg;
				powerText.color = Color.green;
				break;
			}
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = MainThread.formatShortCurrency(roundPower) + "% more " + (bShowNextLevel ? "<color=#00FF00>=> " + MainThread.formatShortCurrency(roundNextPower) + "% more</color>" : string.Empty);
			break;
		case TECH_TYPE_BOOSTER: // Booster
			powerIcon.sprite = assets.iconBooster;
			powerText.color = Color.green;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "%</color>" : string.Empty);
			break;
		case TECH_TYPE_REPTILE_SLAYER: // Slayer
		case TECH_TYPE_UNDEAD_SLAYER: // Slayer
		case TECH_TYPE_QUEST_SLAYER: // Slayer
		case TECH_TYPE_WINGED_SLAYER: // Slayer
		case TECH_TYPE_BUG_SLAYER: // Slayer
			powerIcon.sprite = assets.iconSuccess;
			powerText.color = Color.green;
			roundPower = data.GetPower(techLevel);
			roundNextPower = data.GetPower(techLevel+1);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% success " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% success</color>" : string.Empty);
			break;
		case TECH_TYPE_MEDAL_PLUS: // Medals
			powerIcon.sprite = assets.iconMedal;
			powerText.color = Color.white;
			roundPower = (int)(data.GetPower(techLevel) * 100.0);
			roundNextPower = (int)(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% more " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% more</color>" : string.Empty);
			break;
		}
	}
	
	public static int GetElementTechID(int techID, int elementType) {
		return elementType * 1000 + techID;
	}

	public static double GetMultiplicativeBonus(int techID) {
		int level = MainThread.GetInstance().GetTechLevel (techID);
		if (level > 0) {
			TechData data = TechDB.GetInstance().GetTechData(techID);
			return 1.0f + data.GetPower(level);
		}
		return 1.0f;
	}

	public static double GetAdditiveBonus(int techID) {
		int level = MainThread.GetInstance().GetTechLevel (techID);
		if (level > 0) {
			TechData data = TechDB.GetInstance().GetTechData(techID);
			return data.GetPower(level);
		}
		return 0.0f;
	}
}
