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
		case 1:
		case 3:
		case 6:
		case 8:
		case 11:
			switch (this.elementType) {
			case 0:
				return "Affects Fire Dragons";
			case 1:
				return "Affects Air Dragons";
			case 2:
				return "Affects Water Dragons";
			case 3:
				return "Affects Earth Dragons";
			}
			break;
		case 5:
		case 1005:
		case 3005:
			return "Affects All Dragons";
		case 7:
		case 10:
			return "Increases All Taps";
		case 2:
		case 2010:
			return "Increases Max Energy";
		case 4:
			switch (this.elementType) {
			case 0:
				return "More Red Eggs";
			case 1:
				return "More Pink Eggs";
			case 2:
				return "More Blue Eggs";
			case 3:
				return "More Green Eggs";
			}
			break;
		case 2005:
			return "Increases Dragon Booster";
		case 9:
		case 1009:
		case 1010:
		case 2009:
		case 3009:
			return "Increases success rate.";
		case 3010:
			return "Increases medals.";
		}
		return "Unknown";
	}

	public static void SetPowerIconAndText(TechData data, UnityEngine.UI.Image powerIcon, Text powerText, int techLevel, bool bShowNextLevel) {
		AssetManager assets = AssetManager.GetInstance ();
		switch (data.techType) {
		case 1: 
		case 3:
		case 5:
		case 11: // CPS Boost
			powerIcon.sprite = assets.iconMana;
			powerText.color = DragonData.COLOR_MANA;
			double roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			double roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% / min " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% / min</color>" : string.Empty);
			break;
		case 7: // Mana Per Tap
		case 10: // Tap Boost
			powerIcon.sprite = assets.iconMana;
			powerText.color = DragonData.COLOR_MANA;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% per tap " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% per tap</color>" : string.Empty);
			break;
		case 6:
		case 3005: // Discount
			powerIcon.sprite = assets.iconMana;
			powerText.color = Color.green;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = MainThread.formatShortCurrency(roundPower) + "% cost " + (bShowNextLevel ? "<color=#00FF00>=> " + MainThread.formatShortCurrency(roundNextPower) + "% cost</color>" : string.Empty);
			break;
		case 8:
		case 1005: // Attack Power
			powerIcon.sprite = assets.iconAttackPower;
			powerText.color = DragonData.COLOR_ATTACK_POWER;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "%</color>" : string.Empty);
			break;
		case 2:
		case 2010: // Max Energy
			powerIcon.sprite = assets.iconEnergy;
			powerText.color = DragonData.COLOR_GEM;
			roundPower = data.GetPower(techLevel);
			roundNextPower = data.GetPower(techLevel+1);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + " max " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + " max</color>" : string.Empty);
			break;
		case 4:
			switch (data.elementType) {
			case 0:
				powerIcon.sprite = assets.iconRedEgg;
				powerText.color = Color.red;
				break;
			case 1:
				powerIcon.sprite = assets.iconPinkEgg;
				powerText.color = Color.magenta;
				break;
			case 2:
				powerIcon.sprite = assets.iconBlueEgg;
				powerText.color = MathLibrary.hexToColor("6652FF");
				break;
			case 3:
				powerIcon.sprite = assets.iconGreenEgg;
				powerText.color = Color.green;
				break;
			}
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = MainThread.formatShortCurrency(roundPower) + "% more " + (bShowNextLevel ? "<color=#00FF00>=> " + MainThread.formatShortCurrency(roundNextPower) + "% more</color>" : string.Empty);
			break;
		case 2005: // Booster
			powerIcon.sprite = assets.iconBooster;
			powerText.color = Color.green;
			roundPower = Math.Round(data.GetPower(techLevel) * 100.0);
			roundNextPower = Math.Round(data.GetPower(techLevel+1) * 100.0);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "%</color>" : string.Empty);
			break;
		case 9: // Slayer
		case 1009: // Slayer
		case 1010: // Slayer
		case 2009: // Slayer
		case 3009: // Slayer
			powerIcon.sprite = assets.iconSuccess;
			powerText.color = Color.green;
			roundPower = data.GetPower(techLevel);
			roundNextPower = data.GetPower(techLevel+1);
			powerText.text = "+" + MainThread.formatShortCurrency(roundPower) + "% success " + (bShowNextLevel ? "<color=#00FF00>=> +" + MainThread.formatShortCurrency(roundNextPower) + "% success</color>" : string.Empty);
			break;
		case 3010: // Medals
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
