/*
 * Describes one loot item by integer codes for rarity, type and power kind, plus a base bonus and
 * a dragon ID, and turns a held quantity into a bonus value. Static tables give each rarity a
 * Color and a matching hex string. Callers must pick the table entry by lootRarity themselves,
 * because no method here maps a code to its color.
 */
using UnityEngine;
using LitJson;

public class LootData {
	
	//RARITY
	public const int RARITY_COMMON = 0;
	public const int RARITY_UNCOMMON = 1;
	public const int RARITY_RARE = 2;
	public const int RARITY_SPECIAL = 3;
	public const int RARITY_BONUS = 4;

	//TYPE
	public const int TYPE_FOOD = 0;
	public const int TYPE_RUNE = 1;
	public const int TYPE_TRINKET = 3;
	public const int TYPE_SPELL = 4;
	public const int TYPE_WEAR = 5;	
	/// <summary>
	/// Egg and gem codes start at 10001, well clear of the item codes 0 to 5, so the two ranges
	/// cannot collide.
	/// </summary>
	public const int TYPE_RED_EGG = 10001;
	public const int TYPE_BLUE_EGG = 10002;
	public const int TYPE_GREEN_EGG = 10003;
	public const int TYPE_PINK_EGG = 10004;
	public const int TYPE_GEM = 10005;
	// The treasure list's own heading: the code the loot types skip.
	public const int TYPE_BOX = 2;

	//POWER
	public const int POWER_CPS_FLAT = 0;
	public const int POWER_ATTACK_POWER_FLAT = 1;
	public const int POWER_CPS_PERCENT = 2;
	public const int POWER_ATTACK_POWER_PERCENT = 3;

	/// <summary>
	/// Name and rarity colors share values except for common, where the name color is white but the
	/// rarity color is built from the six-digit string also kept in NAME_HEX_COLOR_COMMON.
	/// </summary>
	public static Color NAME_COLOR_COMMON = Color.white;
	public static Color NAME_COLOR_UNCOMMON = MathLibrary.hexToColor("EBBD07FF");
	public static Color NAME_COLOR_RARE = MathLibrary.hexToColor("00FFFFFF");
	public static Color NAME_COLOR_SPECIAL = MathLibrary.hexToColor("FD4AFFFF");
	public static Color NAME_COLOR_BONUS = MathLibrary.hexToColor("FF00FFFF");

	public static Color RARITY_COLOR_COMMON = MathLibrary.hexToColor("737373");
	public static Color RARITY_COLOR_UNCOMMON = MathLibrary.hexToColor("EBBD07FF");
	public static Color RARITY_COLOR_RARE = MathLibrary.hexToColor("00FFFFFF");
	public static Color RARITY_COLOR_SPECIAL = MathLibrary.hexToColor("FD4AFFFF");
	public static Color RARITY_COLOR_BONUS = MathLibrary.hexToColor("FF00FFFF");
	
	/// <summary>
	/// These strings mirror the Color fields, but NAME_HEX_COLOR_COMMON matches the rarity color
	/// rather than the white NAME_COLOR_COMMON.
	/// </summary>
	public static string NAME_HEX_COLOR_COMMON = "737373";
	public static string NAME_HEX_COLOR_UNCOMMON = "EBBD07FF";
	public static string NAME_HEX_COLOR_RARE = "00FFFFFF";
	public static string NAME_HEX_COLOR_SPECIAL = "FD4AFFFF";
	public static string NAME_HEX_COLOR_BONUS = "FF00FFFF";

	public static string RARITY_HEX_COLOR_COMMON = "737373";
	public static string RARITY_HEX_COLOR_UNCOMMON = "EBBD07FF";
	public static string RARITY_HEX_COLOR_RARE = "00FFFFFF";
	public static string RARITY_HEX_COLOR_SPECIAL = "FD4AFFFF";
	public static string RARITY_HEX_COLOR_BONUS = "FF00FFFF";


	//INFO------------------------
	public string name;
	public string description;

	public int lootRarity;//0=grey 1=yellow 2=cyan 3=pink 4=unique
	public int lootType;//0=food,1=rune,3=trinket,4=spell,5=wear

	public int lootPower;//0=flat cps,1=flat cursor attack power, 2=cps percentage, 3=cursor attack power percentage
	public double baseBonus;

	public int dragonID;

	public LootData(string name, string description, int lootRarity, int lootType, int lootPower, double baseBonus, int dragonID) {
		this.name = name;
		this.description = description;
		this.lootRarity = lootRarity;
		this.lootType = lootType;
		this.lootPower = lootPower;
		this.baseBonus = baseBonus;
		this.dragonID = dragonID;
	}

	/// <summary>
	/// Any qty below 1 returns 0. A rune adds a flat baseBonus per unit, while other types scale
	/// baseAmount by baseBonus per unit. With baseBonus 0.5 and qty 3, a rune gives 1.5; any other
	/// type with baseAmount 10 gives 15.
	/// </summary>
	public double ComputeAttackPowerBonus(int qty, double baseAmount) {
		if(qty < 1) return 0;		
		else if(lootType == TYPE_RUNE)	return (baseBonus * qty);
		else 	                        return (baseAmount * baseBonus * qty);
	}

	/// <summary>
	/// Unlike ComputeAttackPowerBonus, there is no guard on qty: 0 gives 0, and -2 at baseBonus 0.5
	/// gives -1.
	/// </summary>
	public double GetBonus(int qty) {
		return baseBonus * qty;
	}

}
