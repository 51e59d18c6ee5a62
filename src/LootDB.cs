/*
 * Builds a fixed in-memory table of loot items keyed by loot ID, then indexes it two ways so
 * callers can list one dragon's loot or draw a random item of a given rarity. The constructor
 * fills DATABASE entry by entry and only then calls InitLootRarities. That method walks the
 * finished table once and fills DRAGON_LOOT_IDS and LOOT_RARITIES from each entry's dragonID and
 * lootRarity. Lookups afterwards only read these maps, and RollForLoot also asks MainThread for
 * the highest unlocked dragon ID to bound its draw. Static helpers turn LootData's type and rarity
 * constants into display names and into sprites held by AssetManager.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An instance holds no state beyond its three maps, and all of them are complete once the
/// constructor returns. No member adds or removes entries later, so the two index maps stay in step
/// with DATABASE for the life of the object.
/// </summary>
public class LootDB {

	/// <summary>
	/// Maps a loot ID to its data. GetLootIDs reads the IDs as rooms of 5000: the first holds 1..12
	/// and 1001..3012, the second 5001..8012 and the third 10001..13012. Inside a block, the
	/// thousands step follows rarity in this table. For example, 4, 1004, 2004 and 3004 are the
	/// common, uncommon, rare and special entries of dragon 4.
	/// </summary>
	private Dictionary<int, LootData> DATABASE = new Dictionary<int, LootData>();
	/// <summary>
	/// Maps a dragon ID to every loot ID whose entry names that dragon, in the order
	/// InitLootRarities meets them while enumerating DATABASE. GetLootIDsOf hands out this list
	/// itself, so a caller that edits the result edits the index.
	/// </summary>
	private Dictionary<int, List<int>> DRAGON_LOOT_IDS = new Dictionary<int, List<int>>();
	/// <summary>
	/// Maps a dragon ID to a map from rarity constant to that dragon's loot IDs of that rarity. An
	/// inner list is created only at the moment an ID is added to it, so no list is ever empty. A
	/// dragon or rarity with no items shows up as a missing key instead.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<int>>> LOOT_RARITIES = new Dictionary<int, Dictionary<int, List<int>>>();

	/// <summary>
	/// Each base bonus is written as a count over 1e5f. For example, 8000.0f/1e5f is 0.08,
	/// 25e3f/1e5f is 0.25 and 1e6f/1e5f is 10. Dictionary.Add throws ArgumentException on a
	/// repeated loot ID, so each ID here must be unique.
	/// </summary>
	public LootDB() {
		// Arguments are name, description, rarity, type, loot power, base bonus and owning
		// dragon ID, in that order. The owning dragon ID is what InitLootRarities groups on.
		this.DATABASE.Add(1, new LootData("Cute Collar", "It's small, " +
			"and fits perfectly around a small dragon's neck.", LootData.RARITY_COMMON,
			LootData.TYPE_WEAR, 2, 8000.0f/1e5f, 1));
		// More worked values: 5e3f/1e5f is 0.05, 2e4f/1e5f is 0.2, 75e3f/1e5f is 0.75 and
		// 12e6f/1e5f is 120. In this table every entry with loot power 1 carries a base bonus of
		// 10 or more, from 10 here up to 120 for Feathered Quilt. Entries with power 2 or 3 stay
		// at 1 or below, so a new entry that breaks this pairing will look out of place among its
		// neighbours.
		DATABASE.Add(1001, new LootData("Green Apples", "Earth dragons " +
			"love to snack on fresh, crispy fruits!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_FOOD, 1, 1e6f/1e5f, 1));
		DATABASE.Add(2001, new LootData("Rune of Bravery", "A rune which " +
			"bears the symbol of bravery.", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 2, 25000.0f/1e5f, 1));
		DATABASE.Add(3001, new LootData("Gigantify Spell", "Temporarily makes " +
			"a being grow ten times larger!", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 3, 25000.0f/1e5f, 1));

		// Basic Dragon
		DATABASE.Add(2, new LootData("Truffles", "A rare delicacy for dragons " +
			"with exquisite tastes!", LootData.RARITY_COMMON, LootData.TYPE_FOOD,
			2, 5e3f/1e5f, 2));
		// 12e5f/1e5f gives 12. This is another power-1 entry paired with a large bonus, while the
		// power-2 entries of the same dragon stay between 0.05 and 0.5.
		DATABASE.Add(1002, new LootData("Gust of Wind", "A spell to conjure " +
			"up a strong breeze!", LootData.RARITY_UNCOMMON, LootData.TYPE_SPELL,
			1, 12e5f/1e5f, 2));
		DATABASE.Add(2002, new LootData("Protein Shake", "A good beverage " +
			"to drink right after a healthy workout.", LootData.RARITY_RARE,
			LootData.TYPE_FOOD, 2, 2e4f/1e5f, 2));
		DATABASE.Add(3002, new LootData("Rune of Health", "A symbol for good " +
			"health and long life!", LootData.RARITY_SPECIAL, LootData.TYPE_RUNE,
			2, 5e4f/1e5f, 2));

		// Twin Drake
		DATABASE.Add(3, new LootData("Twin Popsicle", "Two frozen popsicles " +
			"stuck to each other in the middle.", LootData.RARITY_COMMON,
			LootData.TYPE_FOOD, 1, 12e5f/1e5f, 3));
		DATABASE.Add(1003, new LootData("Double Bunk Bed", "Twin Dragon " +
			"just likes this bed because it's conjoined together.",
			LootData.RARITY_UNCOMMON, LootData.TYPE_TRINKET,
			2, 2e4f/1e5f, 3));
		DATABASE.Add(2003, new LootData("Magic Missile", "Casts a magical " +
			"projectile against your foe!", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 1, 20e5f/1e5f, 3));
		DATABASE.Add(3003, new LootData("Rune of Friendship", "A rune with " +
			"the symbol for lifelong friends.", LootData.RARITY_SPECIAL,
			LootData.TYPE_RUNE, 3,
			1e4f/1e5f, 3));

		// Thumper Drake
		DATABASE.Add(4, new LootData("Headband", "Keeps the hair off your eyes "
			+ "when jogging.", LootData.RARITY_COMMON, LootData.TYPE_WEAR,
			2, 5e3f/1e5f, 4));
		DATABASE.Add(1004, new LootData("New Sneakers", "Thumper Drake always "
			+ "needs a new pair every month!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_WEAR, 2,
			12e3f/1e5f, 4));
		DATABASE.Add(2004, new LootData("Ice Shard", "A spell to conjure up a "
			+ "sharp icicle!", LootData.RARITY_RARE, LootData.TYPE_SPELL,
			1, 25e5f/1e5f, 4));
		DATABASE.Add(3004, new LootData("Speed Rune", "Holding it in your "
			+ "possession increases your agility!", LootData.RARITY_SPECIAL,
			LootData.TYPE_RUNE, 2, 25e3f/1e5f, 4));

		// Earth Drake
		DATABASE.Add(5, new LootData("Toothbrush", "Always brush your "
			+ "teeth after each and every meal!", LootData.RARITY_COMMON,
			LootData.TYPE_TRINKET, 1, 2e6f/1e5f, 5));
		DATABASE.Add(1005, new LootData("Charm Spell", "Can tame even the "
			+ "most ferocious of beasts!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 5));
		DATABASE.Add(2005, new LootData("Rune of Mirth", "This rune holds "
			+ "the symbol for happiness and entertainment!", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 2, 15e3f/1e5f, 5));
		DATABASE.Add(3005, new LootData("Antique Coin", "A rare item for "
			+ "coin collectors everywhere!", LootData.RARITY_SPECIAL,
			LootData.TYPE_TRINKET, 3, 1e4f/1e5f, 5));

		// Crystal Drake
		DATABASE.Add(6, new LootData("Blizzard Book", "A spellbook that can "
			+ "conjure up a raging blizzard.", LootData.RARITY_COMMON,
			LootData.TYPE_SPELL, 2, 5e3f/1e5f, 6));
		DATABASE.Add(1006, new LootData("Coldsnap Spell", "This spell will "
			+ "freeze your opponents in their tracks!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 6));
		DATABASE.Add(2006, new LootData("Water Beads", "Cerulean beads that "
			+ "look like droplets of water.", LootData.RARITY_RARE,
			LootData.TYPE_TRINKET, 2, 12e3f/1e5f, 6));
		DATABASE.Add(3006, new LootData("Lake Crystal", "A crystal that holds "
			+ "an entire lake inside!", LootData.RARITY_SPECIAL, LootData.TYPE_TRINKET,
			2, 25e3f/1e5f, 6));

		// Loot Drake
		DATABASE.Add(7, new LootData("Silver Coins", "A bag full of silver coins. "
			+ "Worth a small fortune.", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			1, 25e5f/1e5f, 7));
		DATABASE.Add(1007, new LootData("Silver Fork", "A fork made of silver for "
			+ "dragons with proper etiquette!", LootData.RARITY_UNCOMMON, LootData.TYPE_TRINKET,
			2, 1e4f/1e5f, 7));
		DATABASE.Add(2007, new LootData("Rabbit Stew", "A warm, delicious stew "
			+ "full of vitamins and minerals.", LootData.RARITY_RARE, LootData.TYPE_FOOD,
			3, 5e3f/1e5f, 7));
		DATABASE.Add(3007, new LootData("Protection Rune", "A rune that protects "
			+ "its bearer from harm!", LootData.RARITY_SPECIAL, LootData.TYPE_RUNE,
			3, 1e4f/1e5f, 7));

		// Rust Drake
		DATABASE.Add(8, new LootData("Oil Can", "A can full of greasy oil "
			+ "to help remove rust.", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 8));
		DATABASE.Add(1008, new LootData("Quake Rune", "A rune that bears the "
			+ "symbol of calamity.", LootData.RARITY_UNCOMMON, LootData.TYPE_RUNE,
			3, 5e3f/1e5f, 8));
		DATABASE.Add(2008, new LootData("Shimmer Spell", "Casts a blinding "
			+ "white flash against your enemies.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 8));
		DATABASE.Add(3008, new LootData("Book of Tremors", "A spellbook to "
			+ "conjure up earth-based attacks.", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 2, 25e3f/1e5f, 8));

		// Magic Drake
		DATABASE.Add(9, new LootData("Spectacles", "A pair of glasses. "
			+ "As they grow older, some dragons acquire poor vision.", LootData.RARITY_COMMON,
			LootData.TYPE_WEAR, 1, 3e6f/1e5f, 9));
		DATABASE.Add(1009, new LootData("Solar Beam", "A spell that "
			+ "magnifies the sun's rays into a searing beam.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 9));
		DATABASE.Add(2009, new LootData("Lapiz Necklace", "A beautiful, "
			+ "ornate necklace embellished with a Lapiz Lazuli.", LootData.RARITY_RARE,
			LootData.TYPE_WEAR, 3, 2e4f/1e5f, 9));
		DATABASE.Add(3009, new LootData("Book of Blazes", "A spellbook that "
			+ "can conjure up roaring flames!", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 3, 1e4f/1e5f, 9));

		// Ruby Drake
		DATABASE.Add(10, new LootData("Ruby Fragment", "Small shards "
			+ "of rubies. They sparkle and glisten in the sun.", LootData.RARITY_COMMON,
			LootData.TYPE_TRINKET, 2, 5e3f/1e5f, 10));
		DATABASE.Add(1010, new LootData("Red Tomatoes", "Is it a fruit or is it "
			+ "a vegetable? Either way, it's delicious~", LootData.RARITY_UNCOMMON,
			LootData.TYPE_FOOD, 3, 5e3f/1e5f, 10));
		DATABASE.Add(2010, new LootData("Rune of Warmth", "A symbol so your "
			+ "abode will always be warm when you come home to.", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 2, 1e4f/1e5f, 10));
		DATABASE.Add(3010, new LootData("Incinerate Spell", "A dangerous spell "
			+ "that engulfs an enemy in flames.", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 2, 25e3f/1e5f, 10));

		// Rock Drake
		DATABASE.Add(11, new LootData("Rune of Life", "A rune that protects " +
			"the owner from nasty diseases.", LootData.RARITY_COMMON,
			LootData.TYPE_RUNE, 2, 5e3f/1e5f, 11));
		DATABASE.Add(1011, new LootData("Harden Spell", "A spell to increase " +
			"your natural defenses!", LootData.RARITY_UNCOMMON, LootData.TYPE_SPELL,
			3, 5e3f/1e5f, 11));
		DATABASE.Add(2011, new LootData("Rock Hat", "A hat made out of a rock. " +
			"Only Dragon Golem likes wearing this.", LootData.RARITY_RARE,
			LootData.TYPE_WEAR, 2, 1e4f/1e5f, 11));
		DATABASE.Add(3011, new LootData("Enrage Spell", "A spell that causes " +
			"the victim to go berserk.", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 2, 25e3f/1e5f, 11));

		// Lush Drake
		DATABASE.Add(12, new LootData("Growth Spell", "Casts a spell to "
			+ "make plants grow instantly.", LootData.RARITY_COMMON,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 12));
		DATABASE.Add(1012, new LootData("Green Shovel", "A shovel for a "
			+ "dragon with a green thumb!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_TRINKET, 3, 1e4f/1e5f, 12));
		DATABASE.Add(2012, new LootData("Plant Food", "Helps makes your "
			+ "garden plants healthy and strong!", LootData.RARITY_RARE,
			LootData.TYPE_TRINKET, 2, 5e4f/1e5f, 12));
		DATABASE.Add(3012, new LootData("Mother Earth Rune", "A rune that "
			+ "bears the symbol for the guardian of the forest!", LootData.RARITY_SPECIAL,
			LootData.TYPE_RUNE, 2, 25e3f/1e5f, 12));

		// Magic Earth Drake
		DATABASE.Add(5001, new LootData("Diamond Drill", "A drill coated " +
			"with a diamond tip.", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 8e3f/1e5f, 13));
		// Dragons 13 to 24 keep four entries each but take their IDs from the second block of
		// 5000. The n-th dragon of the block gets 5000+n for common, then 6000+n, 7000+n and
		// 8000+n for uncommon, rare and special. For example, dragon 13 uses 5001, 6001, 7001 and
		// 8001.
		DATABASE.Add(6001, new LootData("Calcium Tablets", "It is important " +
			"to have strong, healthy bones.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_FOOD, 1, 2e6f/1e5f, 13));
		DATABASE.Add(7001, new LootData("Ice Driller", "A spell that conjures " +
			"an iceberg in the shape of a drill.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 25e3f/1e5f, 13));
		DATABASE.Add(8001, new LootData("Rune of Sensing", "Allows you to see " +
			"your surroundings, even when you are blinded.", LootData.RARITY_SPECIAL,
			LootData.TYPE_RUNE, 3, 25e3f/1e5f, 13));

		// Tri Drake
		DATABASE.Add(5002, new LootData("Horn Polish", "A bottle "
			+ "of strong nail polish used for dragon horns.",
			LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 14));
		DATABASE.Add(6002, new LootData("Rune of Prism", "Trinity symbol "
			+ "that symbolizes unity.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_RUNE, 1, 24e5f/1e5f, 14));
		DATABASE.Add(7002, new LootData("Triple Attack", "A spell that allows "
			+ "the wielder to launch three attacks simultaneously.",
			LootData.RARITY_RARE, LootData.TYPE_SPELL,
			2, 2e4f/1e5f, 14));
		DATABASE.Add(8002, new LootData("Ivory Tusk", "An exotic tusk made "
			+ "of pure ivory from an extinct dragon.", LootData.RARITY_SPECIAL,
			LootData.TYPE_TRINKET, 2, 5e4f/1e5f, 14));

		// Shadow Drake
		DATABASE.Add(5003, new LootData("Nightmare Rune", "A rune that eats "
			+ "bad dreams and nightmares.", LootData.RARITY_COMMON, LootData.TYPE_RUNE,
			1, 24e5f/1e5f, 15));
		DATABASE.Add(6003, new LootData("Blackberries", "Edible fruit that "
			+ "you can add as stuffing in pies.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_FOOD, 2, 1e4f/1e5f, 15));
		DATABASE.Add(7003, new LootData("Night Goggles", "Using it, you can "
			+ "see and move properly in the dark.", LootData.RARITY_RARE,
			LootData.TYPE_WEAR, 1, 4e6f/1e5f, 15));
		DATABASE.Add(8003, new LootData("Dark Whisper", "A spell that allows "
			+ "you to communicate over long distances.", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 3, 1e4f/1e5f, 15));

		// Golem Drake
		DATABASE.Add(5004, new LootData("Pebble Popcorn", "A popcorn-like "
			+ "snack made of tiny stone pebbles for dragons who eat rocks.",
			LootData.RARITY_COMMON, LootData.TYPE_FOOD,
			2, 5e3f/1e5f, 16));
		DATABASE.Add(6004, new LootData("Rock Salad", "Most earth dragons "
			+ "like to snack on a variety of rock and minerals.",
			LootData.RARITY_UNCOMMON, LootData.TYPE_FOOD,
			2, 12e3f/1e5f, 16));
		DATABASE.Add(7004, new LootData("Rock Fall", "This spell summons "
			+ "a hail storm of rocks faling down the sky.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 1, 5e6f/1e5f, 16));
		DATABASE.Add(8004, new LootData("Wall Rune", "Projects an invisible "
			+ "that can be used as a shield.", LootData.RARITY_SPECIAL,
			LootData.TYPE_RUNE, 2, 25e3f/1e5f, 16));

		// Mud Drake
		DATABASE.Add(5005, new LootData("Mudslide Spell", "A spell that conjures "
			+ "up a torrent of mud.", LootData.RARITY_COMMON, LootData.TYPE_SPELL,
			1, 4e6f/1e5f, 17));
		DATABASE.Add(6005, new LootData("Clay Pot", "An ornate, reddish-brown "
			+ "pot made of hardened clay.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_TRINKET, 2, 1e4f/1e5f, 17));
		DATABASE.Add(7005, new LootData("Rune of Pacing", "Allows the user to "
			+ "travel long distances without getting tired.", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 2, 15e3f/1e5f, 17));
		DATABASE.Add(8005, new LootData("Mud Castle", "A castle made of hardened "
			+ "mud. Stays cool even during the summer!", LootData.RARITY_SPECIAL,
			LootData.TYPE_TRINKET, 3, 1e4f/1e5f, 17));

		// Lava Drake
		DATABASE.Add(5006, new LootData("Rune of Embers", "A rune that creates "
			+ "sparks used to start a fire.", LootData.RARITY_COMMON,
			LootData.TYPE_RUNE, 2, 5e3f/1e5f, 18));
		DATABASE.Add(6006, new LootData("Lava Cauldron", "A large pot filled "
			+ "with hot, molten lava.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_TRINKET, 2, 1e4f/1e5f, 18));
		DATABASE.Add(7006, new LootData("Smokescreen Spell", "Conjures up thick "
			+ "smoke used to hide or conceal the caster.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 12e3f/1e5f, 18));
		DATABASE.Add(8006, new LootData("Ninja Smoke Bombs", "Exotic weapon used "
			+ "to summon puffs of smoke. Comes in a variety of colors!", LootData.RARITY_SPECIAL,
			LootData.TYPE_TRINKET, 2, 25e3f/1e5f, 18));

		// Dino Drake
		DATABASE.Add(5007, new LootData("Lizard Stew", "A warm pot full of "
			+ "delicious stew. A reptilian tail seems to be sticking out on the "
			+ "surface.", LootData.RARITY_COMMON, LootData.TYPE_FOOD,
			1, 5e6f/1e5f, 19));
		DATABASE.Add(6007, new LootData("Spell of Remedy", "Cast a spell to "
			+ "neutralize most venoms like snake bites and bee stings!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 19));
		DATABASE.Add(7007, new LootData("Poison Mushrooms", "Toxic to most "
			+ "creatures except dragons who know how to prepare them for consumption.",
			LootData.RARITY_RARE, LootData.TYPE_FOOD, 3,
			5e3f/1e5f, 19));
		DATABASE.Add(8007, new LootData("Book of Cures", "Spellbook that "
			+ "contains hundreds of recipes for all sorts of cures and antidotes.",
			LootData.RARITY_SPECIAL, LootData.TYPE_SPELL, 3,
			1e4f/1e5f, 19));

		// Gummy Drake
		DATABASE.Add(5008, new LootData("Gummy Bears", "A chewable confectionary. "
			+ "It notably has zero calories!", LootData.RARITY_COMMON, LootData.TYPE_FOOD,
			2, 5e3f/1e5f, 20));
		DATABASE.Add(6008, new LootData("Strawberry Sundae", "Sweet and served cold. "
			+ "A vanilla sundae topped with sweet, strawberry syrup!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_FOOD, 3, 5e3f/1e5f, 20));
		DATABASE.Add(7008, new LootData("Rune of Candy", "A rune that can conjure "
			+ "up a bag of candies. Usable only once per day.", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 2, 1e4f/1e5f, 20));
		DATABASE.Add(8008, new LootData("Sugar Storm", "Spell that launches a "
			+ "barrage of candy canes, spearmint rolls, and other hard candy at "
			+ "your enemy.", LootData.RARITY_SPECIAL, LootData.TYPE_SPELL, 2,
			25e3f/1e5f, 20));

		// Emerald Drake
		DATABASE.Add(5009, new LootData("Emerald Splash", "A spell that attacks "
			+ "the enemy with a deluge of viscous, emerald-green liquid.", LootData.RARITY_COMMON,
			LootData.TYPE_SPELL, 1, 6e6f/1e5f, 21));
		DATABASE.Add(6009, new LootData("Viridian Brooch", "This brooch has several tiny "
			+ "emeralds, giving it a bright green luster.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_WEAR, 2, 1e4f/1e5f, 21));
		DATABASE.Add(7009, new LootData("Rune of Fervor", "Symbolizes passion "
			+ "and excitement. Helps get things done when you feel distracted at work.",
			LootData.RARITY_RARE, LootData.TYPE_RUNE, 3,
			2e4f/1e5f, 21));
		DATABASE.Add(8009, new LootData("Green Witch Hat", "A dark-green, velvety "
			+ "pointed hat often used by witches and warlocks.", LootData.RARITY_SPECIAL,
			LootData.TYPE_WEAR, 3, 1e4f/1e5f, 21));

		// Ruby Drake
		DATABASE.Add(5010, new LootData("Apple Pie", "Thin crusted apple pie. Be "
			+ "careful as it is still hot!", LootData.RARITY_COMMON, LootData.TYPE_FOOD,
			2, 5e3f/1e5f, 22));
		DATABASE.Add(6010, new LootData("Ruby Laser", "A spell that amplifies light "
			+ "into a hot beam capable of melting boulders.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 3, 5e3f/1e5f, 22));
		DATABASE.Add(7010, new LootData("Rune of Beloved", "The symbol of caring. "
			+ "It helps keep the family together.", LootData.RARITY_RARE, LootData.TYPE_RUNE,
			2, 1e4f/1e5f, 22));
		DATABASE.Add(8010, new LootData("Lunar Hairpin", "This lucky hairpin is "
			+ "adorned with a moon and star that can light up the dark.", LootData.RARITY_SPECIAL,
			LootData.TYPE_WEAR, 2, 25e3f/1e5f, 22));

		// Rock and Roll Drake
		DATABASE.Add(5011, new LootData("Electric Guitar", "Used by performers in "
			+ "rock and roll band!", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 23));
		DATABASE.Add(6011, new LootData("Rune of Harmony", "Symbolizes harmony among "
			+ "dragons, as well as in music.", LootData.RARITY_UNCOMMON, LootData.TYPE_RUNE,
			3, 1e4f/1e5f, 23));
		DATABASE.Add(7011, new LootData("Amethyst Collar", "A dragon collar adorned "
			+ "with a large, amethyst jewel.", LootData.RARITY_RARE, LootData.TYPE_WEAR,
			2, 25e3f/1e5f, 23));
		// 75e3f/1e5f gives 0.75. In this table only this entry and Cyclone Spell use that value.
		DATABASE.Add(8011, new LootData("Ballad of Dragons", "A song-spell that only "
			+ "dragons can sing. It can be used to charm or confuse evil monsters.",
			LootData.RARITY_SPECIAL, LootData.TYPE_SPELL, 2,
			75e3f/1e5f, 23));

		// Snow Drake
		DATABASE.Add(5012, new LootData("Snow Cone", "A cone filled with shredded "
			+ "ice and comes in different fruity flavors.", LootData.RARITY_COMMON,
			LootData.TYPE_FOOD, 2, 1e4f/1e5f, 24));
		DATABASE.Add(6012, new LootData("Crystal Crush", "This spell summons a "
			+ "large crystal to crush your enemies.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 3, 15e3f/1e5f, 24));
		DATABASE.Add(7012, new LootData("Seeing Orb", "A magical artifact that can be "
			+ "used to see places from a great distance.", LootData.RARITY_RARE,
			LootData.TYPE_TRINKET, 2, 5e4f/1e5f, 24));
		// 1e5f/1e5f is exactly 1, the largest base bonus among power-2 and power-3 entries. Only
		// this entry and Shogun Helm reach it.
		DATABASE.Add(8012, new LootData("Truth Seeking Sword", "Enchanted sword that "
			+ "can dispel arcane energies and nullify most magical attacks.",
			LootData.RARITY_SPECIAL, LootData.TYPE_TRINKET, 2,
			1e5f/1e5f, 24));

		// Moon Drake
		this.DATABASE.Add(10001, new LootData("Moon Rock", "A rock that came "
			+ "from the moon. It floats on water.", LootData.RARITY_COMMON,
			LootData.TYPE_TRINKET, 2, 8000.0f/1e5f, 25));
		// Dragons 25 to 36 use the third block, offset by 10000. Dragon 25 gets 10001, 11001,
		// 12001 and 13001, and dragon 36 ends the table at 13012.
		DATABASE.Add(11001, new LootData("Rune of Luna", "A rune that "
			+ "symbolizes the moon.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_RUNE, 1, 4e6f/1e5f, 25));
		DATABASE.Add(12001, new LootData("Laser Zapper", "A zapper that looks "
			+ "like it came out of a sci-fi movie.", LootData.RARITY_RARE,
			LootData.TYPE_TRINKET, 2, 25000.0f/1e5f, 25));
		DATABASE.Add(13001, new LootData("Green Cheese", "A delicacy of the "
			+ "dragons from the moon!", LootData.RARITY_SPECIAL, LootData.TYPE_FOOD,
			3, 25000.0f/1e5f, 25));

		// Swamp Drake
		DATABASE.Add(10002, new LootData("Moss Rock", "A moss covered in soft, "
			+ "green moss.", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 26));
		DATABASE.Add(11002, new LootData("Rune of Rain", "Farmers hold onto "
			+ "this rune with a prayer for good rain.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_RUNE, 1, 48e5f/1e5f, 26));
		DATABASE.Add(12002, new LootData("Buzzing Swarm", "A spell that "
			+ "summons a swarm of biting mosquitoes.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 2e4f/1e5f, 26));
		DATABASE.Add(13002, new LootData("Bog Hat", "Handy when you go "
			+ "fishing or exploring in the swamplands.", LootData.RARITY_SPECIAL,
			LootData.TYPE_WEAR, 2, 5e4f/1e5f, 26));

		// Royal Drake
		DATABASE.Add(10003, new LootData("Jade Crown", "This crown is "
			+ "encrusted with green, white and red jade.", LootData.RARITY_COMMON,
			LootData.TYPE_WEAR, 1, 48e5f/1e5f, 27));
		DATABASE.Add(11003, new LootData("Rune of Warding", "This rune "
			+ "helps keep its owner safe from harm.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_RUNE, 2, 1e4f/1e5f, 27));
		DATABASE.Add(12003, new LootData("Shining Scale", "A scale from an "
			+ "unknown creature. Under a light, it gives off a rainbow sparkle.",
			LootData.RARITY_RARE, LootData.TYPE_TRINKET, 1,
			8e6f/1e5f, 27));
		DATABASE.Add(13003, new LootData("Sunset Ray", "A spell used to "
			+ "purge the undead. Most effective during sunset.",
			LootData.RARITY_SPECIAL, LootData.TYPE_SPELL,
			3, 1e4f/1e5f, 27));

		// Telescope Drake
		DATABASE.Add(10004, new LootData("Telescope", "Used to peek and "
			+ "observe the heavenly bodies.", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 28));
		DATABASE.Add(11004, new LootData("Rune of the Stars", "A rune held "
			+ "by many who wish to be explorers.", LootData.RARITY_UNCOMMON, LootData.TYPE_RUNE,
			2, 12e3f/1e5f, 28));
		DATABASE.Add(12004, new LootData("Teleportation", "This spell instantly "
			+ "transports you from one place to another.", LootData.RARITY_RARE, LootData.TYPE_SPELL,
			1, 1e7f/1e5f, 28));
		DATABASE.Add(13004, new LootData("Astral Globe", "An item that maps the "
			+ "stars and planets within our galaxy.", LootData.RARITY_SPECIAL,
			LootData.TYPE_TRINKET, 2, 25e3f/1e5f, 28));

		// Flower Drake
		DATABASE.Add(10005, new LootData("Row of Planters", "Used for growing "
			+ "seedlings that eventually grow up to be flowers.", LootData.RARITY_COMMON,
			LootData.TYPE_TRINKET, 1, 8e6f/1e5f, 29));
		DATABASE.Add(11005, new LootData("Invigorate", "A spell to revitalize "
			+ "the weary and tired body.", LootData.RARITY_UNCOMMON, LootData.TYPE_SPELL,
			2, 1e4f/1e5f, 29));
		DATABASE.Add(12005, new LootData("Healing Rain", "Summons a raincloud "
			+ "that can heal scratches and shallow wounds.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 15e3f/1e5f, 29));
		DATABASE.Add(13005, new LootData("Hibiscus Brooch", "A brooch which "
			+ "jewels in the shape of a hibiscus flower.", LootData.RARITY_SPECIAL,
			LootData.TYPE_TRINKET, 3, 1e4f/1e5f, 29));

		// Ebony Drake
		DATABASE.Add(10006, new LootData("Rune of The Night", "A rune that "
			+ "symbolizes a peaceful night.", LootData.RARITY_COMMON, LootData.TYPE_RUNE,
			2, 5e3f/1e5f, 30));
		DATABASE.Add(11006, new LootData("Ebony Staff", "Made from hard, "
			+ "black ebony. Ornate engravings of dragons decorate its shaft.",
			LootData.RARITY_UNCOMMON, LootData.TYPE_TRINKET, 2,
			1e4f/1e5f, 30));
		DATABASE.Add(12006, new LootData("Darkness Spell", "A spell that "
			+ "temporarily turns day into night.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 12e3f/1e5f, 30));
		DATABASE.Add(13006, new LootData("Black Jelly", "An exotic dessert "
			+ "made of edible leaves and sugarcane.", LootData.RARITY_SPECIAL,
			LootData.TYPE_FOOD, 2, 25e3f/1e5f, 30));

		// Polymorph Drake
		DATABASE.Add(10007, new LootData("Mystique Charm", "A charm worn by "
			+ "shapeshifters as to not forget their original forms.", LootData.RARITY_COMMON,
			LootData.TYPE_TRINKET, 1, 5e6f/1e5f, 31));
		DATABASE.Add(11007, new LootData("Polymorph", "Cast a spell to "
			+ "change your body into a different creature!", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 31));
		DATABASE.Add(12007, new LootData("Rune of Stealth", "A rune that "
			+ "gives you camouflage when hiding under trees and bushes.", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 3, 5e3f/1e5f, 31));
		DATABASE.Add(13007, new LootData("Chemical X", "A chemical that "
			+ "is said to give mutants superhuman powers!", LootData.RARITY_SPECIAL,
			LootData.TYPE_FOOD, 3, 1e4f/1e5f, 31));

		// Grape Drake
		DATABASE.Add(10008, new LootData("Elder Grapes", "A magical grape "
			+ "variety that fairies like to snack on!", LootData.RARITY_COMMON,
			LootData.TYPE_FOOD, 2, 5e3f/1e5f, 32));
		DATABASE.Add(11008, new LootData("Grape Jam", "Fairies taught the dragons "
			+ "how to make grape jam!", LootData.RARITY_UNCOMMON, LootData.TYPE_FOOD,
			3, 5e3f/1e5f, 32));
		DATABASE.Add(12008, new LootData("Grapeshot Spell", "A spell that "
			+ "launches a cluster of concentrated energy bombs.", LootData.RARITY_RARE,
			LootData.TYPE_SPELL, 2, 1e4f/1e5f, 32));
		DATABASE.Add(13008, new LootData("Golden Vines", "The vines bear "
			+ "golden grapes that can extend a person's lifespan.", LootData.RARITY_SPECIAL,
			LootData.TYPE_FOOD, 2, 25e3f/1e5f, 32));

		// Feather Drake
		DATABASE.Add(10009, new LootData("Feathered Quilt", "Great for keeping "
			+ "you warm all winter long.", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			1, 12e6f/1e5f, 33));
		DATABASE.Add(11009, new LootData("Chicken Drumsticks", "This is what is "
			+ "left of the bird where Feather Drake's feathered hat came from. Tasty.",
			LootData.RARITY_UNCOMMON, LootData.TYPE_FOOD,
			2, 1e4f/1e5f, 33));
		DATABASE.Add(12009, new LootData("Weightless Spell", "A spell that "
			+ "makes you light as a feather.", LootData.RARITY_RARE, LootData.TYPE_SPELL,
			3, 2e4f/1e5f, 33));
		DATABASE.Add(13009, new LootData("Feathered Cap", "A cap decorated "
			+ "with colored feathers. Comes in many different colors.", LootData.RARITY_SPECIAL,
			LootData.TYPE_WEAR, 3, 1e4f/1e5f, 33));

		// Gel Drake
		DATABASE.Add(10010, new LootData("Gel Spray", "For Gel Wyrm, it makes "
			+ "his top even more colorful!", LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 34));
		DATABASE.Add(11010, new LootData("Rune of Stability", "Keeps things stable. "
			+ "To help Gel Wyrm's gel hair from going up in flames.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_RUNE, 3, 5e3f/1e5f, 34));
		DATABASE.Add(12010, new LootData("Wobbly Pudding", "Gel Wyrm loves "
			+ "that way it wobbles up and down.", LootData.RARITY_RARE, LootData.TYPE_FOOD,
			2, 1e4f/1e5f, 34));
		DATABASE.Add(13010, new LootData("Explosion Spell", "A spell to "
			+ "make things explode! Please exercise caution when casting.", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 2, 25e3f/1e5f, 34));

		// Crescent Drake
		DATABASE.Add(10011, new LootData("Spot Enhancer", "Some dragons "
			+ "actually want to keep, and even enchance, their spots and moles!",
			LootData.RARITY_COMMON, LootData.TYPE_TRINKET,
			2, 5e3f/1e5f, 35));
		DATABASE.Add(11011, new LootData("Rune of Circles", "The rune symbolizes "
			+ "the ever constant flow between life and death.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_RUNE, 3, 1e4f/1e5f, 35));
		DATABASE.Add(12011, new LootData("Circle of Life", "A hoop that can be "
			+ "worn like a crown. It has a solitary jewel that symbolizes nature "
			+ "as one.", LootData.RARITY_RARE, LootData.TYPE_WEAR,
			2, 25e3f/1e5f, 35));
		DATABASE.Add(13011, new LootData("Cyclone Spell", "A spell that "
			+ "conjures a devastating hurricane.", LootData.RARITY_SPECIAL,
			LootData.TYPE_SPELL, 2, 75e3f/1e5f, 35));

		// Shogun Drake
		DATABASE.Add(10012, new LootData("Vacuum Slash", "An attack performed "
			+ "by whipping a dragon's tail to project a vaccuum slash.",
			LootData.RARITY_COMMON, LootData.TYPE_SPELL,
			2, 1e4f/1e5f, 36));
		DATABASE.Add(11012, new LootData("Crescent Storm", "Crescent dragon's "
			+ "signature spell that summons a flurry of cutting blades.", LootData.RARITY_UNCOMMON,
			LootData.TYPE_SPELL, 3, 15e3f/1e5f, 36));
		DATABASE.Add(12012, new LootData("Rune of Blades", "A rune that protects "
			+ "the bearer with a storm of blades.", LootData.RARITY_RARE,
			LootData.TYPE_RUNE, 2, 5e4f/1e5f, 36));
		DATABASE.Add(13012, new LootData("Shogun Helm", "Crescent Dragon loes this "
			+ "helment because of the moon shaped crescent on its top.", LootData.RARITY_SPECIAL,
			LootData.TYPE_WEAR, 2, 1e5f/1e5f, 36));
		// This call must stay after the last Add, because InitLootRarities reads DATABASE only
		// once. An entry added after it would still be reachable through GetLootData and
		// GetLootIDs, but never through GetLootIDsOf or RollForLoot.
		InitLootRarities();
	}

	/// <summary>
	/// Groups every DATABASE entry by its dragonID, once into a flat list per dragon and once into
	/// lists per dragon and rarity. Both maps start empty and are filled only here, so running this
	/// a second time would append every loot ID again. For example, entry 1004 has dragonID 4 and
	/// the uncommon rarity, so it lands in DRAGON_LOOT_IDS[4] and in
	/// LOOT_RARITIES[4][RARITY_UNCOMMON].
	/// </summary>
	private void InitLootRarities() {
		// Dictionary enumeration yields each key once, so each loot ID enters each index exactly
		// one time.
		foreach (KeyValuePair<int, LootData> kvp in DATABASE) {
			int lootID = kvp.Key;
			LootData loot = kvp.Value;
			// Grouping uses the last constructor argument of each entry, not the headings in the
			// constructor. The two groups both headed Ruby Drake still land under the separate
			// dragon IDs 10 and 22.
			int dragonID = loot.dragonID;

			// Get or create this dragon's per-rarity map. A new map is registered in LOOT_RARITIES
			// before use, so later entries of the same dragon find it through ContainsKey.
			Dictionary<int, List<int>> rarities = null;
			if (LOOT_RARITIES.ContainsKey(dragonID)) {
				rarities = LOOT_RARITIES[dragonID];
			} else {
				rarities = new Dictionary<int, List<int>>();
				LOOT_RARITIES.Add(dragonID, rarities);
			}

			// Same get-or-create step one level down. This table gives each dragon one entry per
			// rarity constant, so each list here starts with its first and only entry.
			int lootRarity = loot.lootRarity;
			List<int> lootIDs = null;
			if (rarities.ContainsKey(lootRarity)) {
				lootIDs = rarities[lootRarity];
			} else {
				lootIDs = new List<int>();
				rarities.Add(lootRarity, lootIDs);
			}

			// The ID goes into both indexes in the same pass. This keeps each dragon's flat list
			// equal in content to the union of its rarity lists.
			lootIDs.Add(lootID);
			if (!(DRAGON_LOOT_IDS.ContainsKey(dragonID))) {
				// The flat list is created on the dragon's first entry, independent of the rarity
				// map above.
				DRAGON_LOOT_IDS.Add(dragonID, new List<int>());
			}
			DRAGON_LOOT_IDS[dragonID].Add(lootID);
		}
	}

	/// <summary>
	/// Returns the stored list of the dragon's loot IDs, not a fresh one. A dragon ID that no entry
	/// names, such as 0, makes the indexer throw KeyNotFoundException. GetLootData, by contrast,
	/// returns null for an unknown loot ID.
	/// </summary>
	public List<int> GetLootIDsOf(int dragonID) {
		return DRAGON_LOOT_IDS[dragonID];
	}

	/// <summary>
	/// Maps a LootData type constant to its display name. Only four constants are tested, so
	/// TYPE_WEAR and any unmatched value fall to the default and read as "Wear". A new type
	/// constant will therefore show as "Wear" until it gets its own case here.
	/// </summary>
	public static string GetLootTypeName(int type) {
		switch (type) {
		    case LootData.TYPE_FOOD: return "Food";
		    case LootData.TYPE_RUNE: return "Rune";
		    case LootData.TYPE_TRINKET: return "Trinket";
		    case LootData.TYPE_SPELL: return "Spell";
		    default: return "Wear";
		}
	}

	/// <summary>
	/// Uses the same pattern for rarity. RARITY_COMMON is not tested and takes the default along
	/// with any unknown value. RARITY_SPECIAL is labelled "Super Rare", so the constant name and
	/// the shown text differ.
	/// </summary>
	public static string GetLootRarityName(int rarity) {
		switch (rarity) {
		    case LootData.RARITY_UNCOMMON: return "Uncommon";
		    case LootData.RARITY_RARE: return "Rare";
		    case LootData.RARITY_SPECIAL: return "Super Rare";
		    default: return "Common";
		}
	}

	/// <summary>
	/// Picks an item's sprite by type first, then by rarity inside the chosen helper. Rarity comes
	/// before type in the parameters and both are int, so a call with them swapped still compiles
	/// but returns the wrong sprite. As in GetLootTypeName, TYPE_WEAR and unknown types fall
	/// through to the wear sprites.
	/// </summary>
	public static Sprite GetTypeIcon(int rarity, int type) {
		switch (type) {
		    case LootData.TYPE_FOOD: return GetFoodIcon(rarity);
		    case LootData.TYPE_RUNE: return GetRuneIcon(rarity);
		    case LootData.TYPE_TRINKET: return GetTrinketIcon(rarity);
		    case LootData.TYPE_SPELL: return GetSpellIcon(rarity);
		    default: return GetWearIcon(rarity);
		}
	}

	/// <summary>
	/// Fetches AssetManager on each call and returns one of its four food sprites. RARITY_COMMON
	/// and any unmatched rarity share the common sprite. The rune, wear, trinket and spell helpers
	/// below have the same shape, each reading its own four AssetManager fields.
	/// </summary>
	private static Sprite GetFoodIcon(int rarity) {
		AssetManager manager = AssetManager.GetInstance();
		switch (rarity) {
		    case LootData.RARITY_UNCOMMON: return manager.lootUncommonFoodIcon;
		    case LootData.RARITY_RARE: return manager.lootRareFoodIcon;
		    case LootData.RARITY_SPECIAL: return manager.lootSpecialFoodIcon;
		    default: return manager.lootCommonFoodIcon;
		}
	}

	/// <summary>
	/// Returns a rune sprite by rarity, with the common rune sprite as the fallback.
	/// </summary>
	private static Sprite GetRuneIcon(int rarity) {
		AssetManager manager = AssetManager.GetInstance();
		switch (rarity) {
		    case LootData.RARITY_UNCOMMON: return manager.lootUncommonRuneIcon;
		    case LootData.RARITY_RARE: return manager.lootRareRuneIcon;
		    case LootData.RARITY_SPECIAL: return manager.lootSpecialRuneIcon;
		    default: return manager.lootCommonRuneIcon;
		}
	}

	/// <summary>
	/// Returns a wear sprite by rarity. GetTypeIcon also routes every unmatched type here.
	/// </summary>
	private static Sprite GetWearIcon(int rarity) {
		AssetManager manager = AssetManager.GetInstance();
		switch (rarity) {
		    case LootData.RARITY_UNCOMMON: return manager.lootUncommonWearIcon;
		    case LootData.RARITY_RARE: return manager.lootRareWearIcon;
		    case LootData.RARITY_SPECIAL: return manager.lootSpecialWearIcon;
		    default: return manager.lootCommonWearIcon;
		}
	}

	/// <summary>
	/// Returns a trinket sprite by rarity, with the common trinket sprite as the fallback.
	/// </summary>
	private static Sprite GetTrinketIcon(int rarity) {
		AssetManager manager = AssetManager.GetInstance();
		switch (rarity) {
		    case LootData.RARITY_UNCOMMON: return manager.lootUncommonTrinketIcon;
		    case LootData.RARITY_RARE: return manager.lootRareTrinketIcon;
		    case LootData.RARITY_SPECIAL: return manager.lootSpecialTrinketIcon;
		    default: return manager.lootCommonTrinketIcon;
		}
	}

	/// <summary>
	/// Returns a spell sprite by rarity, with the common spell sprite as the fallback.
	/// </summary>
	private static Sprite GetSpellIcon(int rarity) {
		AssetManager manager = AssetManager.GetInstance();
		switch (rarity) {
		    case LootData.RARITY_UNCOMMON: return manager.lootUncommonSpellIcon;
		    case LootData.RARITY_RARE: return manager.lootRareSpellIcon;
		    case LootData.RARITY_SPECIAL: return manager.lootSpecialSpellIcon;
		    default: return manager.lootCommonSpellIcon;
		}
	}

	/// <summary>
	/// Returns null instead of throwing for an ID that DATABASE lacks, such as 0, 13 or 4000.
	/// Callers must therefore check the result before reading fields from it.
	/// </summary>
	public LootData GetLootData(int lootID) {
		if (!(this.DATABASE.ContainsKey(lootID))) return null;
		return this.DATABASE[lootID];
	}

	/// <summary>
	/// Returns one loot ID of the requested rarity from a randomly chosen unlocked dragon. The
	/// dragon is chosen before the item, so an item's odds depend first on the dragon draw and then
	/// on the size of that dragon's list for the rarity. Example: with rarity RARITY_RARE and
	/// dragon 2 drawn, the lookup reaches LOOT_RARITIES[2][RARITY_RARE], which holds only 2002.
	/// That ID is returned at once.
	/// </summary>
	public int RollForLoot(int rarity) {
		// Math.Max keeps the upper bound at least 1. Even if GetMaxDragonIDUnlocked reports 0 or a
		// negative number, Randomize is still called with 1 and 1.
		int maxUnlockedDragonID = System.Math.Max(1,
			MainThread.GetInstance().GetMaxDragonIDUnlocked());
		int dragonID = MathLibrary.Randomize(1, maxUnlockedDragonID);
		// Both indexers here throw KeyNotFoundException if the drawn dragon has no entries or none
		// of the requested rarity. The table covers dragon IDs 1 to 36, each with all four rarity
		// constants.
		Dictionary<int, List<int>> lootIDsByRarity = this.LOOT_RARITIES[dragonID];  // lootRarity: loot IDs
		List<int> lootIDs = lootIDsByRarity[rarity];
		// A list of one ID returns that ID without a random draw. Lists are never empty, because
		// InitLootRarities creates each one only while adding an ID to it.
		if (lootIDs.Count == 1) return lootIDs[0];
		// Count is passed as the upper bound of the index draw, and the IDs sit at indexes 0 to
		// Count minus one.
		int index = MathLibrary.Randomize(0, lootIDs.Count);
		return lootIDs[index];
	}

	/// <summary>
	/// Collects one room's loot IDs by probing every ID in that room's block of 5000 and keeping
	/// those DATABASE holds, in ascending order. Example: roomID 2 probes 5000 through 9999 and
	/// returns 5001..5012, 6001..6012, 7001..7012 and 8001..8012, which is 48 IDs. Room 1 covers 0
	/// to 4999 and so picks up 1..12 and 1001..3012. A roomID of 0 or less probes only negative IDs
	/// and returns an empty list, as does any room past the last filled block.
	/// </summary>
	public List<int> GetLootIDs(int roomID) {
		List<int> lootIDs = new List<int>();
		// Each call does 5000 lookups, whether or not the room has entries. This 5000 must match
		// the block size used by the IDs in the constructor.
		for (int i = 0; i < 5000; i++) {
			// Block start plus offset: roomID 3 with i = 1 gives 2 * 5000 + 1 = 10001, the Moon
			// Rock entry.
			int lootID = (roomID - 1) * 5000 + i;
			if (this.DATABASE.ContainsKey(lootID)) lootIDs.Add(lootID);
		}
		// A new list is built on each call, so callers may change it freely, unlike the list
		// returned by GetLootIDsOf.
		return lootIDs;
	}
}
