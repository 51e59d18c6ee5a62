using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif
using UnityEngine.EventSystems;
using System.Linq;
using System.Text;

public class TrophyDB {
	public const int MAX_TROPHIES = 35;
	Dictionary<int, TrophyData> DATABASE = new Dictionary<int, TrophyData>();
	
	static TrophyDB INSTANCE;

	public TrophyDB() {
		DATABASE.Add (1, new TrophyData ("Book of Shadows", "A book holding the Secrets of the Unseen. It's wielder can tap into the mana stream from beyond the grave.", 0, 0, 0, 5.0, 2.5));
		DATABASE.Add (2, new TrophyData ("The Dragon's Hoard", "A mountain of glittering gold and treasures. All dragons have a nature to hoard to grow and protect their hoard.", 1, 1, 0, 2.0, 0.75));
		DATABASE.Add (3, new TrophyData ("Fiery Phoenix Feather", "Feather from the legendary magical creature. Like the immortal bird, it exudes an aura of fiery mana eternally.", 2, 1, 0, 2.5, 1.25));
		DATABASE.Add (4, new TrophyData ("Tornado in a Bottle", "Harness the fury of a hurricane! This bottle can generate enough wind to power an entire village of windmills.", 3, 1, 0, 2.5, 1.25));
		DATABASE.Add (5, new TrophyData ("The Siren's Conch", "A shell fashioned into a horn. Blowing this instrument can produce heavy rain and floods from seemingly out of nowhere.", 4, 1, 0, 2.5, 1.25));
		DATABASE.Add (6, new TrophyData ("Heart of the Golem", "A small rock that is warm to the touch, and beats faintly like a living heart. It can be used to animate a lifeless doll.", 5, 1, 0, 2.5, 1.25));
		DATABASE.Add (7, new TrophyData ("The Great Laevatain", "In Norse mythology, the elf Volund forged a sword so lethal that it imperiled the very gods themselves.", 1, 2, 0, 1.5, 0.5));
		DATABASE.Add (8, new TrophyData ("Mighty Narsil", "A sword that emanates red fire-white brilliance. Its flames can purge unholy entities like ghosts, wraiths and demons.", 2, 2, 0, 1.5, 0.5));
		DATABASE.Add (9, new TrophyData ("War Fan of the Orient", "A magical fan from the Ancient East. Each wave from this elegant fan summons a deadly thundercloud.", 3, 2, 0, 1.5, 0.5));
		DATABASE.Add (10, new TrophyData ("Holy Excalibur", "A magical sword bestowed by the Lady of the Lake to a worthy champion, destined to be king.", 4, 2, 0, 1.5, 0.5));
		DATABASE.Add (11, new TrophyData ("Dark Spear Gungnir", "The legendary spear of Odin, ruler of heavenly realm of Asgard. This mighty spear is strong enough to generate earthquakes.", 5, 2, 0, 1.5, 0.5));
		DATABASE.Add (12, new TrophyData ("Tome of the Firelord", "A mighty Fire Elemental Lord is sealed and imprisoned inside this book. Written in its pages are spells for high level fire magic.", 2, 1, 0, 1.5, 0.5));
		DATABASE.Add (13, new TrophyData ("Anansi's Webbed Book", "A book containing the stories of Anansi the Spider-Man, but secretly contains instructions for powerful Earth magic.", 5, 1, 0, 1.5, 0.5));
		DATABASE.Add (14, new TrophyData ("Tome of the Void", "A tome that acts as a portal to another dimension. It has a mind of its own, and chooses who is worthy to read its pages.", 3, 1, 0, 1.5, 0.5));
		DATABASE.Add (15, new TrophyData ("Mermaid's Tears", "Kept within a crystal flask, these tears are said to be able to cure any wounds, regardless of how grievous it may be.", 4, 1, 0, 1.5, 0.5));
		DATABASE.Add (16, new TrophyData ("The Firestorm Orb", "An orb that contains an everflowing liquid much like lava, but much hotter, and far brighter than the sun.", 6, 3, 0, 0.5, 0.5));
		DATABASE.Add (17, new TrophyData ("Philosopher's Stone", "Legends tell of a stone capable of turning lead into gold, and being able to cure any and all form of diseases.", 9, 6, 0, 0.5, 0.5));
		DATABASE.Add (18, new TrophyData ("Eternal Simoon Orb", "This orb contains a portion of the Sands of Time, and constantly emits a gush of dry wind spreading across in all directions.", 7, 4, 0, 0.5, 0.5));
		DATABASE.Add (19, new TrophyData ("The Crystal Skull", "A skull made of a diamond-like material. Beware when handling it, as it can steal and imprison the souls of anyone nearby.", 8, 5, 0, 0.5, 0.5));
		DATABASE.Add (20, new TrophyData ("Balmung the Dragon Slayer", "The infamous sword used to slay the legendary Dragon Fafnir.", 1, 2, 0, 1.25, 0.65f));
		DATABASE.Add (21, new TrophyData ("Helm of Ares", "An indestructible, mystical helmet forged by Smith of the Gods Hephaestus for the War God Ares.", 2, 2, 0, 1.25, 0.75f));
		DATABASE.Add (22, new TrophyData ("Hippolyta's Magic Girdle", "A waist belt that signifies the owner's authority as Queen of the Amazons.", 3, 2, 0, 1.25, 0.75f));
		DATABASE.Add (23, new TrophyData ("Poseidon's Trident", "This trident can command sea creatures, both large and small, to do the bearer's bidding.", 4, 2, 0, 1.25, 0.75f));
		DATABASE.Add (24, new TrophyData ("Nectar of Dionysus", "A bottle filled with an aromatic liquid. It is said that the gods of Pantheon used to toast with this drink.", 5, 2, 0, 1.25, 0.75f));
		DATABASE.Add (25, new TrophyData ("Crystal of Creation", "A crystal made of pure, concentrated mana, believed to have existed since the dawn of creation.", 0, 0, 0, 3.0, 2.75));
		DATABASE.Add (26, new TrophyData ("Tooth of Fafnir", "A massive tooth from the fabled dragon Fafnir. Highly sought after by world-renowned blacksmiths.", 2, 1, 0, 2.0, 1.0));
		DATABASE.Add (27, new TrophyData ("Fenrir's Fang", "The fang of a monstrous wolf, son of Loki, destined to slay the almighty Norse god Odin.", 3, 1, 0, 2.0, 1.0));
		DATABASE.Add (28, new TrophyData ("Kraken's Tentacle", "Tentacle preserved inside a jar of green liquid. Necromancers often use mythical creatures in this fashion as sacrifices for demonic rituals.", 4, 1, 0, 2.0, 1.0));
		DATABASE.Add (29, new TrophyData ("The Monkey's Paw", "Grants any wish your heart desires, but only for a steep price. Be careful what you wish for, as you might end up regretting it.", 5, 1, 0, 2.0, 1.0));
		DATABASE.Add (30, new TrophyData ("Mother Dragon Rune", "A rune bestowed by the Mother of All Dragons, Queen Mim. Cures all ailments, and can even resurrect the recently deceased.", 1, 1, 0, 1.25, 1.0f));
		DATABASE.Add (31, new TrophyData ("The Souldrinker", "A cursed dagger that devours souls, growing stronger with each monster slain victim by this blade.", 0, 0, 0, 2.5, 3.0));
		DATABASE.Add (32, new TrophyData ("Flask of Liquid Courage", "A flask containing a tonic that renders a hero to be impervious to fear. Surprisingly, it tastes just like normal ale.", 6, 3, 0, 0.5, 0.5));
		DATABASE.Add (33, new TrophyData ("Vial of Gaseous Mirth", "The smell of laughter. One whiff from this vial and all your sorrows will soon fade away. Moderation is advised.", 9, 6, 0, 0.5, 0.5));
		DATABASE.Add (34, new TrophyData ("Pot of Greed & Envy", "Opening the lid will cause it to absorb one's greed and jealousy. It can even turn tyrants into benevolent, just rulers.", 7, 4, 0, 0.5, 0.5));
		DATABASE.Add (35, new TrophyData ("Jar of Endless Loaves", "One will never grow hungry, as there's always exactly one loaf of bread in this enchanted jar. Sadly, it tends to taste a bit stale.", 8, 5, 0, 0.5, 0.5));
	}
	
	public TrophyData GetTrophyData(int trophyID) { 
		if (!DATABASE.ContainsKey (trophyID)) {
			return null;
		}
		return DATABASE[trophyID];
	}

	public double GetNextTrophyCost(int totalTrophies) {
		float level = totalTrophies + 1;
		float cost = 10;
		double growthPow = 1.55f;
		double growthFlat = 10.0f;
		double val = Math.Ceiling(Math.Max((cost * Math.Pow(growthPow, Math.Max(0, level - 1))), cost + (Math.Max(0, level - 1)) * growthFlat));
		return Math.Max (10.0, val);
	}


	public int RollForTrophy() {
		MainThread main = MainThread.GetInstance ();

		if (main.GetTrophies().Count == 0) {
			return MathLibrary.Randomize(2, 6); // High chance for weaker common trophies
		}
		
		int trophyID = MathLibrary.Randomize(0, TrophyDB.MAX_TROPHIES-1);
		
		int rerolls = 0; // Reroll if the player already has the trophy, but stop after 10 rolls.
		while (rerolls < 10) {
			int nextTrophyID = trophyID + 1;
			if (main.GetTrophyLevel(nextTrophyID) < 1) {
				return nextTrophyID;
			}
			trophyID = (trophyID + 1) % TrophyDB.MAX_TROPHIES;
			rerolls++;
		}
		
		// If we still havent found an unowned trophy (ex. a level 35 player).
		for (int i = 0; i < TrophyDB.MAX_TROPHIES; i++) {
			int nextTrophyID = i + 1;
			if (main.GetTrophyLevel(nextTrophyID) < 1) {
				return nextTrophyID;
			}
		}

		// Completely maxed, give a duplicate.
		return 1;
	}

	public static TrophyDB GetInstance() {
		if (INSTANCE == null) {
			INSTANCE = new TrophyDB();
		}
		return INSTANCE;
	}

	public static Sprite GetTrophyPhoto(int trophyID) {
		AssetManager assets = AssetManager.GetInstance();
		switch (trophyID) {
		case 1: return assets.unknownPhoto;
		default: 
			return assets.unknownPhoto;
		}
	}
}
