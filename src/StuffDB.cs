/*
 * Builds a fixed catalogue of 72 items keyed by ID, splits those IDs into three rooms of 24, and
 * answers lookups for an item's data, its sprite and a room's ID list. The constructor fills a
 * private dictionary once, in pairs that share cost figures and a required dragon. In each pair
 * the odd ID is of type STUFF_TYPE_CPS_PERCENT and the even ID is of type
 * STUFF_TYPE_ATTACK_POWER_PERCENT. GetStuffData reads that dictionary, and GetStuffPhoto maps the
 * same IDs to numbered sprite fields on the AssetManager singleton. GetRoomStuffIDs returns one of
 * the static room arrays, so adding an item means touching the constructor, the photo switch and a
 * room array together.
 */
using UnityEngine;
using System.Collections.Generic;

public class StuffDB {

	/// <summary>
	/// Each room array holds 24 consecutive item IDs: room 1 has 1–24, room 2 has 25–48 and room 3
	/// has 49–72, which together cover every dictionary key exactly once. Item ID n needs dragon
	/// (n+1)/2 in integer division. So room 1 items need dragons 1–12, room 2 items need dragons
	/// 13–24 and room 3 items need dragons 25–36.
	/// </summary>
	public static int[] ROOM_STUFFS_1 = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24};
	public static int[] ROOM_STUFFS_2 = {25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48};
	public static int[] ROOM_STUFFS_3 = {49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72};

	/// <summary>
	/// Maps item ID to its StuffData. It is written only by the constructor, so after construction
	/// its keys are exactly 1 through 72.
	/// </summary>
	private Dictionary<int, StuffData> DATABASE = new Dictionary<int, StuffData> ();

	/// <summary>
	/// Every entry follows one formula. Pair k, for k from 1 to 36, uses IDs 2k−1 and 2k, baseCost
	/// 18+2k, costGrowthFlat 9+k (half the base cost), baseBonus 2 and dragonIDReq k. For example,
	/// k=8 gives IDs 15 and 16 with cost 34, growth 17 and dragon 8. Dictionary.Add throws if a key
	/// is added twice, so a copied line whose ID was not changed fails when the constructor runs.
	/// </summary>
	public StuffDB() {

		DATABASE.Add (1, new StuffData ("Fire Amulet", StuffData.STUFF_TYPE_CPS_PERCENT, 20, 10, 2, 1));
		DATABASE.Add (2, new StuffData ("Enchant Green Petite", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 20, 10, 2, 1));

		DATABASE.Add (3, new StuffData ("Rune of Clarity", StuffData.STUFF_TYPE_CPS_PERCENT, 22, 11, 2, 2));
		DATABASE.Add (4, new StuffData ("Enchant Boar Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 22, 11, 2, 2));

		DATABASE.Add (5, new StuffData ("Earth Fairy Clarta", StuffData.STUFF_TYPE_CPS_PERCENT, 24, 12, 2, 3));
		DATABASE.Add (6, new StuffData ("Enchant Twin Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 24, 12, 2, 3));

		DATABASE.Add (7, new StuffData ("Runeword: Honor", StuffData.STUFF_TYPE_CPS_PERCENT, 26, 13, 2, 4));
		DATABASE.Add (8, new StuffData ("Enchant Thumper Drake", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 26, 13, 2, 4));

		DATABASE.Add (9, new StuffData ("Golden Armlet", StuffData.STUFF_TYPE_CPS_PERCENT, 28, 14, 2, 5));
		DATABASE.Add (10, new StuffData ("Enchant Purple Smiley", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 28, 14, 2, 5));

		DATABASE.Add (11, new StuffData ("Water Fairy Krauss", StuffData.STUFF_TYPE_CPS_PERCENT, 30, 15, 2, 6));
		DATABASE.Add (12, new StuffData ("Enchant Lake Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 30, 15, 2, 6));

		DATABASE.Add (13, new StuffData ("Rune of Joy", StuffData.STUFF_TYPE_CPS_PERCENT, 32, 16, 2, 7));
		DATABASE.Add (14, new StuffData ("Enchant Silver Coatl", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 32, 16, 2, 7));

		// By that formula, ID 15 costs 34 at level 0 and 34 + 3×17 = 85 at level 3 through
		// StuffData.GetCost. Its bonus at level 3 is 2³ = 8 through GetBonus.
		DATABASE.Add (15, new StuffData ("Ember Crystal", StuffData.STUFF_TYPE_CPS_PERCENT, 34, 17, 2, 8));
		DATABASE.Add (16, new StuffData ("Enchant Steel Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 34, 17, 2, 8));

		DATABASE.Add (17, new StuffData ("Air Fairy Lulunara", StuffData.STUFF_TYPE_CPS_PERCENT, 36, 18, 2, 9));
		DATABASE.Add (18, new StuffData ("Enchant Sun Coatl", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 36, 18, 2, 9));

		DATABASE.Add (19, new StuffData ("Fire Fairy Anakiss", StuffData.STUFF_TYPE_CPS_PERCENT, 38, 19, 2, 10));
		DATABASE.Add (20, new StuffData ("Enchant Crimson Wing", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 38, 19, 2, 10));

		DATABASE.Add (21, new StuffData ("Rune of Wealth", StuffData.STUFF_TYPE_CPS_PERCENT, 40, 20, 2, 11));
		DATABASE.Add (22, new StuffData ("Enchant Dragon Golem", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 40, 20, 2, 11));

		DATABASE.Add (23, new StuffData ("Soul of the Fox", StuffData.STUFF_TYPE_CPS_PERCENT, 42, 21, 2, 12));
		DATABASE.Add (24, new StuffData ("Enchant Aurora Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 42, 21, 2, 12));

		// First pair of room 2, where ROOM_STUFFS_2 begins at 25; it is tied to dragon 13.
		DATABASE.Add (25, new StuffData ("Water Fairy Miranna", StuffData.STUFF_TYPE_CPS_PERCENT, 44, 22, 2, 13));
		DATABASE.Add (26, new StuffData ("Enchant Drill Drake", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 44, 22, 2, 13));

		DATABASE.Add (27, new StuffData ("Rune of Passion", StuffData.STUFF_TYPE_CPS_PERCENT, 46, 23, 2, 14));
		DATABASE.Add (28, new StuffData ("Enchant Trihorn Drake", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 46, 23, 2, 14));

		DATABASE.Add (29, new StuffData ("Air Fairy Leylana", StuffData.STUFF_TYPE_CPS_PERCENT, 48, 24, 2, 15));
		DATABASE.Add (30, new StuffData ("Enchant Dark Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 48, 24, 2, 15));

		DATABASE.Add (31, new StuffData ("Rune of Medicine", StuffData.STUFF_TYPE_CPS_PERCENT, 50, 25, 2, 16));
		DATABASE.Add (32, new StuffData ("Enchant Rock Petite", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 50, 25, 2, 16));

		DATABASE.Add (33, new StuffData ("Jade Necklace", StuffData.STUFF_TYPE_CPS_PERCENT, 52, 26, 2, 17));
		DATABASE.Add (34, new StuffData ("Enchant Mud Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 52, 26, 2, 17));

		DATABASE.Add (35, new StuffData ("Silver Bracelet", StuffData.STUFF_TYPE_CPS_PERCENT, 54, 27, 2, 18));
		DATABASE.Add (36, new StuffData ("Enchant Coal Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 54, 27, 2, 18));

		DATABASE.Add (37, new StuffData ("Runeword: Jealousy", StuffData.STUFF_TYPE_CPS_PERCENT, 56, 28, 2, 19));
		DATABASE.Add (38, new StuffData ("Enchant Beryl Drake", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 56, 28, 2, 19));

		DATABASE.Add (39, new StuffData ("Mercury Crystal", StuffData.STUFF_TYPE_CPS_PERCENT, 58, 29, 2, 20));
		DATABASE.Add (40, new StuffData ("Enchant Gummi Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 58, 29, 2, 20));

		DATABASE.Add (41, new StuffData ("Earth Fairy Naya", StuffData.STUFF_TYPE_CPS_PERCENT, 60, 30, 2, 21));
		DATABASE.Add (42, new StuffData ("Enchant Emerald Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 60, 30, 2, 21));

		DATABASE.Add (43, new StuffData ("Fire Fairy Tiga", StuffData.STUFF_TYPE_CPS_PERCENT, 62, 31, 2, 22));
		DATABASE.Add (44, new StuffData ("Enchant Ruby Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 62, 31, 2, 22));

		DATABASE.Add (45, new StuffData ("Rune of Loyalty", StuffData.STUFF_TYPE_CPS_PERCENT, 64, 32, 2, 23));
		DATABASE.Add (46, new StuffData ("Enchant Amethyst Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 64, 32, 2, 23));

		DATABASE.Add (47, new StuffData ("Soul of the Falcon", StuffData.STUFF_TYPE_CPS_PERCENT, 66, 33, 2, 24));
		DATABASE.Add (48, new StuffData ("Enchant Crystal Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 66, 33, 2, 24));

		// First pair of room 3, where ROOM_STUFFS_3 begins at 49; it is tied to dragon 25.
		DATABASE.Add (49, new StuffData ("Rune of Curiosity", StuffData.STUFF_TYPE_CPS_PERCENT, 68, 34, 2, 25));
		DATABASE.Add (50, new StuffData ("Enchant Moon Petite", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 68, 34, 2, 25));

		DATABASE.Add (51, new StuffData ("Earth Fairy Lilithe", StuffData.STUFF_TYPE_CPS_PERCENT, 70, 35, 2, 26));
		DATABASE.Add (52, new StuffData ("Enchant Moss Wyrm", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 70, 35, 2, 26));

		DATABASE.Add (53, new StuffData ("Runeword: Guidance", StuffData.STUFF_TYPE_CPS_PERCENT, 72, 36, 2, 27));
		DATABASE.Add (54, new StuffData ("Enchant Twilight Coatl", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 72, 36, 2, 27));

		DATABASE.Add (55, new StuffData ("Exalted Crystal", StuffData.STUFF_TYPE_CPS_PERCENT, 74, 37, 2, 28));
		DATABASE.Add (56, new StuffData ("Enchant Stellar Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 74, 37, 2, 28));

		DATABASE.Add (57, new StuffData ("Cerulean Necklace", StuffData.STUFF_TYPE_CPS_PERCENT, 76, 38, 2, 29));
		DATABASE.Add (58, new StuffData ("Enchant Hibiscus Drake", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 76, 38, 2, 29));

		DATABASE.Add (59, new StuffData ("Air Fairy Woah-hul", StuffData.STUFF_TYPE_CPS_PERCENT, 78, 39, 2, 30));
		DATABASE.Add (60, new StuffData ("Enchant Ebony Coatl", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 78, 39, 2, 30));

		DATABASE.Add (61, new StuffData ("Rune of Mimicry", StuffData.STUFF_TYPE_CPS_PERCENT, 80, 40, 2, 31));
		DATABASE.Add (62, new StuffData ("Enchant Mutant Wyrm", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 80, 40, 2, 31));

		DATABASE.Add (63, new StuffData ("Turquoise Bracelet", StuffData.STUFF_TYPE_CPS_PERCENT, 82, 41, 2, 32));
		DATABASE.Add (64, new StuffData ("Enchant Grape Petite", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 82, 41, 2, 32));

		DATABASE.Add (65, new StuffData ("Water Fairy Troix", StuffData.STUFF_TYPE_CPS_PERCENT, 84, 42, 2, 33));
		DATABASE.Add (66, new StuffData ("Enchant Feather Drake", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 84, 42, 2, 33));

		DATABASE.Add (67, new StuffData ("Fire Fairy Wickerwix", StuffData.STUFF_TYPE_CPS_PERCENT, 86, 43, 2, 34));
		DATABASE.Add (68, new StuffData ("Enchant Gel Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 86, 43, 2, 34));

		DATABASE.Add (69, new StuffData ("Rune of Omens", StuffData.STUFF_TYPE_CPS_PERCENT, 88, 44, 2, 35));
		DATABASE.Add (70, new StuffData ("Enchant Spotted Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 88, 44, 2, 35));

		// Last pair. ID 72 is the highest key and must stay in line with the last case of
		// GetStuffPhoto and the last element of ROOM_STUFFS_3.
		DATABASE.Add (71, new StuffData ("Soul of the Bat", StuffData.STUFF_TYPE_CPS_PERCENT, 90, 45, 2, 36));
		DATABASE.Add (72, new StuffData ("Enchant Crescent Dragon", StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT, 90, 45, 2, 36));

	}

	/// <summary>
	/// Returns the sprite for an item ID by reading the matching numbered field of the AssetManager
	/// singleton. The switch is written out one case per dictionary key and makes no lookup into
	/// DATABASE. IDs outside 1–72, such as 0, a negative value or 73, fall through to the unknown
	/// sprite instead of failing.
	/// </summary>
	public Sprite GetStuffPhoto(int stuffID) {
		// The singleton is fetched on every call; nothing is cached in this class.
		AssetManager AM = AssetManager.GetInstance ();
		switch (stuffID) {
		// Case N returns stuffNPhoto. A new item ID needs both a new case here and a matching
		// field on AssetManager, or it gets the unknown sprite.
		case 1:
			return AM.stuff1Photo;
		case 2:
			return AM.stuff2Photo;
		case 3:
			return AM.stuff3Photo;
		case 4:
			return AM.stuff4Photo;
		case 5:
			return AM.stuff5Photo;
		case 6:
			return AM.stuff6Photo;
		case 7:
			return AM.stuff7Photo;
		case 8:
			return AM.stuff8Photo;
		case 9:
			return AM.stuff9Photo;
		case 10:
			return AM.stuff10Photo;
		case 11:
			return AM.stuff11Photo;
		case 12:
			return AM.stuff12Photo;
		case 13:
			return AM.stuff13Photo;
		case 14:
			return AM.stuff14Photo;
		case 15:
			return AM.stuff15Photo;
		case 16:
			return AM.stuff16Photo;
		case 17:
			return AM.stuff17Photo;
		case 18:
			return AM.stuff18Photo;
		case 19:
			return AM.stuff19Photo;
		case 20:
			return AM.stuff20Photo;
		case 21:
			return AM.stuff21Photo;
		case 22:
			return AM.stuff22Photo;
		case 23:
			return AM.stuff23Photo;
		case 24:
			return AM.stuff24Photo;
		case 25:
			return AM.stuff25Photo;
		case 26:
			return AM.stuff26Photo;
		case 27:
			return AM.stuff27Photo;
		case 28:
			return AM.stuff28Photo;
		case 29:
			return AM.stuff29Photo;
		case 30:
			return AM.stuff30Photo;
		case 31:
			return AM.stuff31Photo;
		case 32:
			return AM.stuff32Photo;
		case 33:
			return AM.stuff33Photo;
		case 34:
			return AM.stuff34Photo;
		case 35:
			return AM.stuff35Photo;
		case 36:
			return AM.stuff36Photo;
		case 37:
			return AM.stuff37Photo;
		case 38:
			return AM.stuff38Photo;
		case 39:
			return AM.stuff39Photo;
		case 40:
			return AM.stuff40Photo;
		case 41:
			return AM.stuff41Photo;
		case 42:
			return AM.stuff42Photo;
		case 43:
			return AM.stuff43Photo;
		case 44:
			return AM.stuff44Photo;
		case 45:
			return AM.stuff45Photo;
		case 46:
			return AM.stuff46Photo;
		case 47:
			return AM.stuff47Photo;
		case 48:
			return AM.stuff48Photo;
		case 49:
			return AM.stuff49Photo;
		case 50:
			return AM.stuff50Photo;
		case 51:
			return AM.stuff51Photo;
		case 52:
			return AM.stuff52Photo;
		case 53:
			return AM.stuff53Photo;
		case 54:
			return AM.stuff54Photo;
		case 55:
			return AM.stuff55Photo;
		case 56:
			return AM.stuff56Photo;
		case 57:
			return AM.stuff57Photo;
		case 58:
			return AM.stuff58Photo;
		case 59:
			return AM.stuff59Photo;
		case 60:
			return AM.stuff60Photo;
		case 61:
			return AM.stuff61Photo;
		case 62:
			return AM.stuff62Photo;
		case 63:
			return AM.stuff63Photo;
		case 64:
			return AM.stuff64Photo;
		case 65:
			return AM.stuff65Photo;
		case 66:
			return AM.stuff66Photo;
		case 67:
			return AM.stuff67Photo;
		case 68:
			return AM.stuff68Photo;
		case 69:
			return AM.stuff69Photo;
		case 70:
			return AM.stuff70Photo;
		case 71:
			return AM.stuff71Photo;
		case 72:
			return AM.stuff72Photo;
		}
		return AM.unknownPhoto;
	}

	/// <summary>
	/// Looks up an item by ID and returns null instead of throwing when the ID is not a key, so
	/// callers must check the result. For example, GetStuffData(0) and GetStuffData(73) both give
	/// null.
	/// </summary>
	public StuffData GetStuffData(int stuffID) {
		// This check guards the indexer below, which throws KeyNotFoundException for a missing
		// key.
		if (!DATABASE.ContainsKey (stuffID)) {
			return null;
		}
		return DATABASE [stuffID];
	}

	/// <summary>
	/// Picks the ID list for a room: 1, 2 and 3 map to their own arrays, and any other value, such
	/// as 0 or 4, falls back to room 1. The array returned is the static field itself, not a copy,
	/// so every caller shares it.
	/// </summary>
	public int[] GetRoomStuffIDs(int roomID) {
		switch (roomID) {
		case 1:
			return ROOM_STUFFS_1;
		case 2:
			return ROOM_STUFFS_2;
		case 3:
			return ROOM_STUFFS_3;
		}
		return ROOM_STUFFS_1;
	}
}
