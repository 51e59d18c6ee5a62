using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif
using UnityEngine.EventSystems;
using System.Linq;

public class TechDB {

	Dictionary<int, TechData> DATABASE = new Dictionary<int, TechData>();
	
	static TechDB INSTANCE;

	public TechDB() {
		DATABASE.Add (TechData.TECH_TYPE_CPS_PLUS_1, new TechData ("Burning Heart", "Increases the mana production of all FIRE Dragons.", 0, TechData.TECH_TYPE_CPS_PLUS_1, TechData.SUBTYPE_CPS, 0, 0, 5, 1.2, 3.0f, 0.1f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_CPS_PLUS_1, new TechData ("Thunder Oath", "Increases the mana production of all AIR Dragons.", 1, TechData.TECH_TYPE_CPS_PLUS_1, TechData.SUBTYPE_CPS, 0, 0, 5, 1.2, 3.0f, 0.1f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_CPS_PLUS_1, new TechData ("Icy Resolve", "Increases the mana production of all WATER Dragons.", 2, TechData.TECH_TYPE_CPS_PLUS_1, TechData.SUBTYPE_CPS, 0, 0, 5, 1.2, 3.0f, 0.1f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_CPS_PLUS_1, new TechData ("Plant Growth", "Increases the mana production of all EARTH Dragons.", 3, TechData.TECH_TYPE_CPS_PLUS_1, TechData.SUBTYPE_CPS, 0, 0, 5, 1.2, 3.0f, 0.1f, 0));

		DATABASE.Add (TechData.TECH_TYPE_ENERGY_PLUS, new TechData ("Ruby Crystal", "Increases your maximum energy capacity.", 0, TechData.TECH_TYPE_ENERGY_PLUS, TechData.SUBTYPE_ENERGY, TechData.TECH_TYPE_CPS_PLUS_1, 1, 25, 1.1, 5.0f, 1.0f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_ENERGY_PLUS, new TechData ("Amethyst Crystal", "Increases your maximum energy capacity.", 1, TechData.TECH_TYPE_ENERGY_PLUS, TechData.SUBTYPE_ENERGY, 1000 + TechData.TECH_TYPE_CPS_PLUS_1, 1, 25, 1.1, 5.0f, 1.0f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_ENERGY_PLUS, new TechData ("Sapphire Crystal", "Increases your maximum energy capacity.", 2, TechData.TECH_TYPE_ENERGY_PLUS, TechData.SUBTYPE_ENERGY, 2000 + TechData.TECH_TYPE_CPS_PLUS_1, 1, 25, 1.1, 5.0f, 1.0f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_ENERGY_PLUS, new TechData ("Emerald Crystal", "Increases your maximum energy capacity.", 3, TechData.TECH_TYPE_ENERGY_PLUS, TechData.SUBTYPE_ENERGY, 3000 + TechData.TECH_TYPE_CPS_PLUS_1, 1, 25, 1.1, 5.0f, 1.0f, 0));
		
		DATABASE.Add (TechData.TECH_TYPE_CPS_PLUS_2, new TechData ("Fiery Heart", "Increases the mana production of all FIRE Dragons.", 0, TechData.TECH_TYPE_CPS_PLUS_2, TechData.SUBTYPE_CPS, TechData.TECH_TYPE_ENERGY_PLUS, 5, 100, 1.15, 25.0f, 2.0f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_CPS_PLUS_2, new TechData ("Stormy Oath", "Increases the mana production of all AIR Dragons.", 1, TechData.TECH_TYPE_CPS_PLUS_2, TechData.SUBTYPE_CPS, 1000 + TechData.TECH_TYPE_ENERGY_PLUS, 5, 100, 1.15, 25.0f, 2.0f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_CPS_PLUS_2, new TechData ("Frozen Resolve", "Increases the mana production of all WATER Dragons.", 2, TechData.TECH_TYPE_CPS_PLUS_2, TechData.SUBTYPE_CPS, 2000 + TechData.TECH_TYPE_ENERGY_PLUS, 5, 100, 1.15, 25.0f, 2.0f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_CPS_PLUS_2, new TechData ("Verdant Growth", "Increases the mana production of all EARTH Dragons.", 3, TechData.TECH_TYPE_CPS_PLUS_2, TechData.SUBTYPE_CPS, 3000 + TechData.TECH_TYPE_ENERGY_PLUS, 5, 100, 1.15, 25.0f, 2.0f, 0));
		
		DATABASE.Add (TechData.TECH_TYPE_EGG_PLUS, new TechData ("Crimson Horn", "Increases RED Dragon Eggs gained from quests.", 0, TechData.TECH_TYPE_EGG_PLUS, TechData.SUBTYPE_EGGS, TechData.TECH_TYPE_CPS_PLUS_1, 10, 50, 1.1, 25.0f, 0.25f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_EGG_PLUS, new TechData ("Violet Horn", "Increases PINK Dragon Eggs gained from quests.", 1, TechData.TECH_TYPE_EGG_PLUS, TechData.SUBTYPE_EGGS, 1000 + TechData.TECH_TYPE_CPS_PLUS_1, 10, 50, 1.1, 25.0f, 0.25f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_EGG_PLUS, new TechData ("Azure Horn", "Increases BLUE Dragon Eggs gained from quests.", 2, TechData.TECH_TYPE_EGG_PLUS, TechData.SUBTYPE_EGGS, 2000 + TechData.TECH_TYPE_CPS_PLUS_1, 10, 50, 1.1, 25.0f, 0.25f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_EGG_PLUS, new TechData ("Beryl Horn", "Increases GREEN Dragon Eggs gained from quests.", 3, TechData.TECH_TYPE_EGG_PLUS, TechData.SUBTYPE_EGGS, 3000 + TechData.TECH_TYPE_CPS_PLUS_1, 10, 50, 1.1, 25.0f, 0.25f, 0));

		DATABASE.Add (TechData.TECH_TYPE_CPS_PLUS_ALL, new TechData ("Dracon Magus", "Increases the mana production of all dragons.", 0, TechData.TECH_TYPE_CPS_PLUS_ALL, TechData.SUBTYPE_CPS, TechData.TECH_TYPE_EGG_PLUS, 1, 200, 1.15, 100.0f, 1.0f, 0));
		DATABASE.Add (TechData.TECH_TYPE_ATTACK_POWER_ALL, new TechData ("Magic Elixir", "Increases the attack power of all dragons.", 1, TechData.TECH_TYPE_ATTACK_POWER_ALL, TechData.SUBTYPE_ATTACK_POWER, 1000 + TechData.TECH_TYPE_EGG_PLUS, 1, 200, 1.15, 100.0f, 0.25f, 0));
		DATABASE.Add (TechData.TECH_TYPE_BOOSTER, new TechData ("Fairy Potion", "Increases the boost multiplier of the dragon booster.", 2, TechData.TECH_TYPE_BOOSTER, TechData.SUBTYPE_BOOSTER, 2000 + TechData.TECH_TYPE_EGG_PLUS, 1, 200, 1.15, 100.0f, 1.5f, 0));
		DATABASE.Add (TechData.TECH_TYPE_DISCOUNT_ALL, new TechData ("Soul Forge", "Gives a discount when leveling up all dragons.", 3, TechData.TECH_TYPE_DISCOUNT_ALL, TechData.SUBTYPE_DISCOUNT, 3000 + TechData.TECH_TYPE_EGG_PLUS, 1, 200, 1.15, 100.0f, -0.05f, 15));
		
		DATABASE.Add (TechData.TECH_TYPE_DISCOUNT, new TechData ("Fire Fairy", "Gives a discount when leveling up FIRE Dragons.", 0, TechData.TECH_TYPE_DISCOUNT, TechData.SUBTYPE_DISCOUNT, TechData.TECH_TYPE_CPS_PLUS_ALL, 1, 250, 1.10, 100.0f, -0.05f, 15));
		DATABASE.Add (1000 + TechData.TECH_TYPE_DISCOUNT, new TechData ("Air Fairy", "Gives a discount when leveling up AIR Dragons.", 1, TechData.TECH_TYPE_DISCOUNT, TechData.SUBTYPE_DISCOUNT, 1000 + TechData.TECH_TYPE_CPS_PLUS_ALL, 1, 250, 1.10, 100.0f, -0.05f, 15));
		DATABASE.Add (2000 + TechData.TECH_TYPE_DISCOUNT, new TechData ("Water Fairy", "Gives a discount when leveling up WATER Dragons.", 2, TechData.TECH_TYPE_DISCOUNT, TechData.SUBTYPE_DISCOUNT, 2000 + TechData.TECH_TYPE_CPS_PLUS_ALL, 1, 250, 1.10, 100.0f, -0.05f, 15));
		DATABASE.Add (3000 + TechData.TECH_TYPE_DISCOUNT, new TechData ("Earth Fairy", "Gives a discount when leveling up EARTH Dragons.", 3, TechData.TECH_TYPE_DISCOUNT, TechData.SUBTYPE_DISCOUNT, 3000 + TechData.TECH_TYPE_CPS_PLUS_ALL, 1, 250, 1.10, 100.0f, -0.05f, 15));
		
		DATABASE.Add (TechData.TECH_TYPE_TAP_PLUS, new TechData ("Fire Ritual", "Increases mana generated per each tap.", 0, TechData.TECH_TYPE_TAP_PLUS, TechData.SUBTYPE_TAP, TechData.TECH_TYPE_EGG_PLUS, 10, 150, 1.1, 25.0f, 2.0f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_TAP_PLUS, new TechData ("Wind Ritual", "Increases mana generated per each tap.", 1, TechData.TECH_TYPE_TAP_PLUS, TechData.SUBTYPE_TAP, 1000 + TechData.TECH_TYPE_EGG_PLUS, 10, 150, 1.1, 25.0f, 2.0f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_TAP_PLUS, new TechData ("Water Ritual", "Increases mana generated per each tap.", 2, TechData.TECH_TYPE_TAP_PLUS, TechData.SUBTYPE_TAP, 2000 + TechData.TECH_TYPE_EGG_PLUS, 10, 150, 1.1, 25.0f, 2.0f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_TAP_PLUS, new TechData ("Earth Ritual", "Increases mana generated per each tap.", 3, TechData.TECH_TYPE_TAP_PLUS, TechData.SUBTYPE_TAP, 3000 + TechData.TECH_TYPE_EGG_PLUS, 10, 150, 1.1, 25.0f, 2.0f, 0));
		
		DATABASE.Add (TechData.TECH_TYPE_ATTACK_POWER, new TechData ("Fire Armor", "Increases the attack power of all FIRE Dragons.", 0, TechData.TECH_TYPE_ATTACK_POWER, TechData.SUBTYPE_ATTACK_POWER, TechData.TECH_TYPE_TAP_PLUS, 1, 100, 1.1, 25.0f, 0.25f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_ATTACK_POWER, new TechData ("Bolt Armor", "Increases the attack power of all AIR Dragons.", 1, TechData.TECH_TYPE_ATTACK_POWER, TechData.SUBTYPE_ATTACK_POWER, 1000 + TechData.TECH_TYPE_TAP_PLUS, 1, 100, 1.1, 25.0f, 0.25f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_ATTACK_POWER, new TechData ("Ice Armor", "Increases the attack power of all WATER Dragons.", 2, TechData.TECH_TYPE_ATTACK_POWER, TechData.SUBTYPE_ATTACK_POWER, 2000 + TechData.TECH_TYPE_TAP_PLUS, 1, 100, 1.1, 25.0f, 0.25f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_ATTACK_POWER, new TechData ("Stone Armor", "Increases the attack power of all EARTH Dragons.", 3, TechData.TECH_TYPE_ATTACK_POWER, TechData.SUBTYPE_ATTACK_POWER, 3000 + TechData.TECH_TYPE_TAP_PLUS, 1, 100, 1.1, 25.0f, 0.25f, 0));
		
		DATABASE.Add (TechData.TECH_TYPE_REPTILE_SLAYER, new TechData ("Reptile Slayer", "Increases the success rate when fighting against a FALAK or LIZARD type monster.", 0, TechData.TECH_TYPE_REPTILE_SLAYER, TechData.SUBTYPE_SUCCESS, TechData.TECH_TYPE_ATTACK_POWER, 1, 1000, 1.1, 250.0f, 1f, 10));
		DATABASE.Add (1000 + TechData.TECH_TYPE_REPTILE_SLAYER, new TechData ("Undead Slayer", "Increases the success rate when fighting against a GHOSTS or UNDEAD type monster.", 1, 1000 + TechData.TECH_TYPE_REPTILE_SLAYER, TechData.SUBTYPE_SUCCESS, 1000 + TechData.TECH_TYPE_ATTACK_POWER, 1, 1000, 1.1, 250.0f, 1f, 10));
		DATABASE.Add (2000 + TechData.TECH_TYPE_REPTILE_SLAYER, new TechData ("Winged Slayer", "Increases the success rate when fighting against a CROW or OCULA type monster.", 2, 2000 + TechData.TECH_TYPE_REPTILE_SLAYER, TechData.SUBTYPE_SUCCESS, 2000 + TechData.TECH_TYPE_ATTACK_POWER, 1, 1000, 1.1, 250.0f, 1f, 10));
		DATABASE.Add (3000 + TechData.TECH_TYPE_REPTILE_SLAYER, new TechData ("Bug Slayer", "Increases the success rate when fighting against a HORNET or SPIDER type monster.", 3, 3000 + TechData.TECH_TYPE_REPTILE_SLAYER, TechData.SUBTYPE_SUCCESS, 3000 + TechData.TECH_TYPE_ATTACK_POWER, 1, 1000, 1.1, 250.0f, 1f, 10));
		
		DATABASE.Add (TechData.TECH_TYPE_TAP_PLUS_ALL, new TechData ("Sword of Flames", "Greatly increases the mana generated per each tap.", 0, TechData.TECH_TYPE_TAP_PLUS_ALL, TechData.SUBTYPE_TAP, TechData.TECH_TYPE_TAP_PLUS, 5, 300, 1.1, 150.0f, 10.0f, 0));
		DATABASE.Add (TechData.TECH_TYPE_QUEST_SLAYER, new TechData ("Quest Slayer", "Increases the success rate of all quests.", 1, TechData.TECH_TYPE_QUEST_SLAYER, TechData.SUBTYPE_SUCCESS, 1000 + TechData.TECH_TYPE_TAP_PLUS, 5, 300, 1.1, 150.0f, 1f, 5));
		DATABASE.Add (TechData.TECH_TYPE_ENERGY_PLUS_ALL, new TechData ("Aqua Vitae", "Greatly increases your maximum energy capacity.", 2, TechData.TECH_TYPE_ENERGY_PLUS_ALL, TechData.SUBTYPE_ENERGY, 2000 + TechData.TECH_TYPE_TAP_PLUS, 5, 300, 1.1, 150.0f, 6.0f, 0));
		DATABASE.Add (TechData.TECH_TYPE_MEDAL_PLUS, new TechData ("Treasure Hunter", "Increases the medallions received after a dragon migration.", 3, TechData.TECH_TYPE_MEDAL_PLUS, TechData.SUBTYPE_MEDAL, 3000 + TechData.TECH_TYPE_TAP_PLUS, 5, 300, 1.1, 150.0f, 0.25f, 0));
		
		DATABASE.Add (TechData.TECH_TYPE_CPS_PLUS_3, new TechData ("Ares' Heart", "Increases the mana production of all FIRE Dragons.", 0, TechData.TECH_TYPE_CPS_PLUS_3, TechData.SUBTYPE_CPS, TechData.TECH_TYPE_ATTACK_POWER, 1, 500, 1.1, 125.0f, 20.0f, 0));
		DATABASE.Add (1000 + TechData.TECH_TYPE_CPS_PLUS_3, new TechData ("Hermes' Oath", "Increases the mana production of all AIR Dragons.", 1, TechData.TECH_TYPE_CPS_PLUS_3, TechData.SUBTYPE_CPS, 1000 + TechData.TECH_TYPE_ATTACK_POWER, 1, 500, 1.1, 125.0f, 20.0f, 0));
		DATABASE.Add (2000 + TechData.TECH_TYPE_CPS_PLUS_3, new TechData ("Neptune's Resolve", "Increases the mana production of all WATER Dragons.", 2, TechData.TECH_TYPE_CPS_PLUS_3, TechData.SUBTYPE_CPS, 2000 + TechData.TECH_TYPE_ATTACK_POWER, 1, 500, 1.1, 125.0f, 20.0f, 0));
		DATABASE.Add (3000 + TechData.TECH_TYPE_CPS_PLUS_3, new TechData ("Gaea's Growth", "Increases the mana production of all EARTH Dragons.", 3, TechData.TECH_TYPE_CPS_PLUS_3, TechData.SUBTYPE_CPS, 3000 + TechData.TECH_TYPE_ATTACK_POWER, 1, 500, 1.1, 125.0f, 20.0f, 0));
	}
	
	public TechData GetTechData(int techID) { 
		if (!DATABASE.ContainsKey (techID)) {
			return null;
		}
		return DATABASE[techID];
	}

	public static TechDB GetInstance() {
		if (INSTANCE == null) {
			INSTANCE = new TechDB();
		}
		return INSTANCE;
	}
}
