/*
 * Describes one item: its type, its linear cost per level, its power-based bonus and its required
 * dragon, plus text built from that dragon's name.
 */
using UnityEngine;
using System;

public class StuffData {

	public const int STUFF_TYPE_CPS_PERCENT = 0;
	public const int STUFF_TYPE_ATTACK_POWER_PERCENT = 1;
	public const int STUFF_TYPE_DRAGON_STONE_TAP_PERCENT = 2;

	public string name;
	public int stuffType;
	public double baseCost;
	public double costGrowthFlat;
	public double baseBonus;
	public int dragonIDReq;

	public StuffData (string name, int stuffType, double baseCost, double costGrowthFlat, double baseBonus, int dragonIDReq) {
		this.name = name;
		this.stuffType = stuffType;
		this.baseCost = baseCost;
		this.costGrowthFlat = costGrowthFlat;
		this.baseBonus = baseBonus;
		this.dragonIDReq = dragonIDReq;
	}

	public double GetCost(int level) { // LEVEL IS 0 BASED INDEXING
		return baseCost + (level * costGrowthFlat);
	}

	/// <summary>
	/// Levels 0 and 1 both return baseBonus. From level 2 on, the result is baseBonus raised to the
	/// level, so a base of 2 gives 2, 2, 4, 8, 16.
	/// </summary>
	public double GetBonus(int level) {
		if (level < 2) {
			return baseBonus;
		}
		return Math.Pow (baseBonus, level);
	}

	public string GetDescription() {
		DragonDB DB = MainThread.GetInstance ().GetDragonDB ();
		// Only types 0 and 1 have text; any other value, including type 2, gives "Unknown.".
		switch (stuffType) {
		case STUFF_TYPE_CPS_PERCENT:
			return "Increases the mana produced by " + DB.GetDragonData (dragonIDReq).name.ToUpper () + ".";
		case STUFF_TYPE_ATTACK_POWER_PERCENT:
			return "Increases the attack power of " + DB.GetDragonData (dragonIDReq).name.ToUpper () + ".";
		}
		return "Unknown.";
	}

}
