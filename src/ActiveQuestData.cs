/*
 * Holds one quest in progress (quest ID, attack power, success percent, end time) and turns its
 * completion into rewards. RollForSuccess decides the outcome. GenerateRewards looks up the quest
 * through MainThread and draws gems, eggs and loot by rarity tier. It sends each grant through
 * AddToRewardList, which credits the player and adds the amount to the caller's dictionary keyed
 * by loot ID. Serialize and Parse convert the four fields to and from a semicolon-separated
 * string.
 */
using System;
using System.Collections.Generic;

public class ActiveQuestData
{
	public int questID;

	public double attackPower;
	/// <summary>
	/// A percent. At 100 or more, RollForSuccess always succeeds, and values above 100 unlock extra
	/// draws in GenerateRewards.
	/// </summary>
	public int successChance;

	public double timeEnd;

	public ActiveQuestData(int questID, double attackPower, int successChance, double timeEnd)
	{
		this.questID = questID;

		this.attackPower = attackPower;
		this.successChance = successChance;

		this.timeEnd = timeEnd;
	}

	/// <summary>
	/// Chances of 100 or more return true with no draw. Otherwise the percent is scaled by 100 and
	/// compared with Randomize(0, 10000); for example, 40 gives a threshold of 4000, roughly a 40%
	/// chance.
	/// </summary>
	public bool RollForSuccess()
	{
		if (successChance >= 100)
		{
			return true;
		}
		return MathLibrary.Randomize(0, 10000) <= (successChance * 100);
	}

	/// <summary>
	/// Gems are passed on without rounding here. Eggs are first scaled by the egg tech multiplier
	/// for their element, then by one plus two trophy additive bonuses, rounding up after each
	/// step. Example: 10 eggs with a multiplier of 1.2 gives 12; bonuses of 0.05 and 0.1 give 12 ×
	/// 1.15 = 13.8, which rounds up to 14, and 14 is what gets recorded.
	/// </summary>
	private void AddToRewardList(SortedDictionary<int, double> rewards, int lootID, double qty)
	{
		MainThread thread = MainThread.GetInstance();

		if (lootID == LootData.TYPE_GEM) //red gems
		{
			thread.AddGems(qty, false);
		}
		else if (lootID == LootData.TYPE_RED_EGG) //red eggs
		{
			qty = Math.Ceiling(qty * TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_EGG_PLUS, DragonData.ELEMENT_TYPE_FIRE)));
			int firstRedEggTrophyID = 16;
			int secondRedEggTrophyID = 32;
			qty = Math.Ceiling(qty * (1 + TrophyData.GetAdditiveBonus(firstRedEggTrophyID) + TrophyData.GetAdditiveBonus(secondRedEggTrophyID)));
			thread.AddRedEggs(qty);
		}
		else if (lootID == LootData.TYPE_PINK_EGG) //pink eggs
		{
			qty = Math.Ceiling(qty * TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_EGG_PLUS, DragonData.ELEMENT_TYPE_AIR)));
			int firstPinkEggTrophyID = 18;
			int secondPinkEggTrophyID = 34;
			qty = Math.Ceiling(qty * (1 + TrophyData.GetAdditiveBonus(firstPinkEggTrophyID) + TrophyData.GetAdditiveBonus(secondPinkEggTrophyID)));
			thread.AddPinkEggs(qty);
		}
		else if (lootID == LootData.TYPE_BLUE_EGG) //blue eggs
		{
			qty = Math.Ceiling(qty * TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_EGG_PLUS, DragonData.ELEMENT_TYPE_WATER)));
			int firstBlueEggTrophyID = 19;
			int secondBlueEggTrophyID = 35;
			qty = Math.Ceiling(qty * (1 + TrophyData.GetAdditiveBonus(firstBlueEggTrophyID) + TrophyData.GetAdditiveBonus(secondBlueEggTrophyID)));
			thread.AddBlueEggs(qty);
		}
		else if (lootID == LootData.TYPE_GREEN_EGG) //green eggs
		{
			qty = Math.Ceiling(qty * TechData.GetMultiplicativeBonus(TechData.GetElementTechID(TechData.TECH_TYPE_EGG_PLUS, DragonData.ELEMENT_TYPE_EARTH)));
			int firstGreenEggTrophyID = 17;
			int secondGreenEggTrophyID = 33;
			qty = Math.Ceiling(qty * (1 + TrophyData.GetAdditiveBonus(firstGreenEggTrophyID) + TrophyData.GetAdditiveBonus(secondGreenEggTrophyID)));
			thread.AddGreenEggs(qty);
		}
		else
		{
			// Other loot is truncated to int for the inventory, while the rewards entry below
			// still adds the unrounded qty.
			thread.AddLoot(lootID, (int)qty, false);
			// With the single-unit grants used here, a count of exactly 1 after adding means the
			// player had none before, so the new-loot flag is raised.
			if (thread.GetLootQuantity(lootID) == 1)
			{
				thread.MarkHasNewLoot(true);
			}
		}

		// Adds to any existing entry, so several grants of one loot ID in a single GenerateRewards
		// call are summed.
		double newQty = qty;
		if (rewards.ContainsKey(lootID))
		{
			newQty += rewards[lootID];
		}

		rewards[lootID] = newQty;
	}

	/// <summary>
	/// Uses the attackPower argument, not the field, to get the monster level. The rarity checks
	/// are separate ifs, not else-ifs, so a quest that passes several thresholds collects from
	/// every passing block plus the base rewards at the end. Many extras need successChance above
	/// 100, a stricter test than the 100-or-more in RollForSuccess.
	/// </summary>
	public void GenerateRewards(SortedDictionary<int, double> rewards, double attackPower)
	{
		MainThread thread = MainThread.GetInstance();
		LootDB lootDB = thread.GetLootDB();

		QuestDB questDB = thread.GetQuestDB();
		QuestData questData = questDB.GetQuestData(this.questID);

		// Monster level widens every egg range below; for example, level 100 gives a boss egg
		// range of 20 to 45 and a base egg range of 6 to 22.
		double monsterLevel = questData.GetMonsterLevel(attackPower);

		if (questData.rarity >= QuestData.RARITY_BOSS)
		{
			if (this.successChance > 100)
			{
				//guaranteed
				AddToRewardList(rewards, LootData.TYPE_GEM, MathLibrary.Randomize(10d, 15d)); //red gems
			}
			else if (MathLibrary.Randomize(0, 100) >= 50)
			{
				//50% chance
				AddToRewardList(rewards, LootData.TYPE_GEM, MathLibrary.Randomize(5d, 12d)); //red gems
			}

			if (this.successChance > 100 && MathLibrary.Randomize(0, 100) >= 50)
			{
				//50% chance
				AddToRewardList(rewards, GetLootEgg(questData.elementType), MathLibrary.Randomize(25d, 50d));
			}

			//guaranteed
			AddToRewardList(rewards, GetLootEgg(questData.elementType), MathLibrary.Randomize(10 + monsterLevel / 10, 25 + monsterLevel / 5));
			// Three independent special-rarity rolls, each recorded under whatever loot ID it
			// lands on.
			AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_SPECIAL), 1);

			AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_SPECIAL), 1);
			AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_SPECIAL), 1);
		}
		if (questData.rarity >= QuestData.RARITY_MIDBOSS)
		{
			if (this.successChance > 100)
			{
				//guaranteed
				AddToRewardList(rewards, LootData.TYPE_GEM, MathLibrary.Randomize(8d, 15d)); //red gems
			}
			else if (MathLibrary.Randomize(0, 100) >= 50)
			{
				//50% chance
				AddToRewardList(rewards, LootData.TYPE_GEM, MathLibrary.Randomize(4d, 8d)); //red gems
			}

			//guaranteed
			AddToRewardList(rewards, GetLootEgg(questData.elementType), MathLibrary.Randomize(10 + monsterLevel / 25, 20 + monsterLevel / 15));

			if (this.successChance > 100)
			{
				//guaranteed
				AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_SPECIAL), 1);
			}

			AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_RARE), 1);
			if (MathLibrary.Randomize(0, 100) >= 50)
			{
				AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_RARE), 1);
			}
		}
		if (questData.rarity >= QuestData.RARITY_UNCOMMON)
		{
			//guaranteed
			AddToRewardList(rewards, GetLootEgg(questData.elementType), MathLibrary.Randomize(10 + monsterLevel / 50, 20 + monsterLevel / 25));

			if (this.successChance > 100)
			{
				//guaranteed
				AddToRewardList(rewards, LootData.TYPE_GEM, MathLibrary.Randomize(1d, 2d)); //red gems
			}

			if (this.successChance > 100 && MathLibrary.Randomize(0, 100) >= 50)
			{
				//50% chance
				AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_RARE), 1);
			}

			if (this.successChance > 100 && MathLibrary.Randomize(0, 100) >= 50)
			{
				//50% chance
				AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_UNCOMMON), 1);
			}
		}

		//guaranteed
		AddToRewardList(rewards, GetLootEgg(questData.elementType), MathLibrary.Randomize(5 + monsterLevel / 100, 20 + monsterLevel / 50));
		// Uses >= 100 here, so exactly 100% earns the 2 gems; lower chances get them on roughly a
		// 30% draw.
		if (this.successChance >= 100 || MathLibrary.Randomize(0, 100) >= 70)
		{
			AddToRewardList(rewards, LootData.TYPE_GEM, 2); //red gems
		}
		if (MathLibrary.Randomize(0, 100) >= 50)
		{
			//50% chance
			AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_UNCOMMON), 1);
		}


		AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_UNCOMMON), 1);
		AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_COMMON), 1);
		AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_COMMON), 1);

		if (MathLibrary.Randomize(0, 100) >= 50)
		{
			//50% chance
			AddToRewardList(rewards, lootDB.RollForLoot(LootData.RARITY_COMMON), 1);
		}

		thread.Recalculate();
	}

	/// <summary>
	/// An element of -1 is first replaced by a random draw. AIR, WATER and EARTH map to pink, blue
	/// and green eggs; every other value gives red eggs.
	/// </summary>
	public static int GetLootEgg(int elementType)
	{
		if (elementType == -1)
		{
			elementType = MathLibrary.Randomize(0, 3);
		}

		switch (elementType)
		{
			case DragonData.ELEMENT_TYPE_AIR: return LootData.TYPE_PINK_EGG; //pink eggs
			case DragonData.ELEMENT_TYPE_WATER: return LootData.TYPE_BLUE_EGG; //blue eggs
			case DragonData.ELEMENT_TYPE_EARTH: return LootData.TYPE_GREEN_EGG; //green eggs
		}
		return LootData.TYPE_RED_EGG; //red eggs
	}

	public string Serialize()
	{
		return questID + ";" + attackPower + ";" + successChance + ";" + timeEnd;
	}

	public static ActiveQuestData Parse(string serialData)
	{
		// Throws if there are fewer than four parts or a part does not parse as its number type;
		// extra parts are ignored.
		string[] dataParts = serialData.Split(';');
		return new ActiveQuestData(int.Parse(dataParts[0]), double.Parse(dataParts[1]), int.Parse(dataParts[2]), double.Parse(dataParts[3]));
	}
}
