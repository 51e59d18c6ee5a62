/*
 * Keeps the fixed table of quest monsters keyed by quest ID and picks random monsters that fit the
 * player's attack power. The constructor fills the table and then groups quest IDs by rarity. The
 * one-argument RollForMonster rolls a rarity tier, with the higher tiers gated by attack power.
 * The two-argument form then draws quests from that tier and steps down a tier when the draws need
 * more power than the player has. GetMonsterPhoto maps quest IDs to sprites from AssetManager.
 */
using System.Collections.Generic;
using UnityEngine;
#pragma warning disable CS0108

public class QuestDB
{
    // Database
    private Dictionary<int, QuestData> DATABASE = new Dictionary<int, QuestData>();

    // Cached quests
    private Dictionary<int, List<int>> QUEST_RARITIES = new Dictionary<int, List<int>>();

    public QuestDB()
    {
        // Arguments follow QuestData's constructor: ID, name, monster type, element type, rarity,
        // energy cost, required attack power, duration, level index and max level. Each key must
        // equal the quest's own ID, and Add throws on a duplicate key.
        DATABASE.Add(1, new QuestData(1, "Yellow Hornets", 0, 3, 0, 1.00, 0.0, 1 * 60.0, 500, 10000));
        DATABASE.Add(2, new QuestData(2, "Blue Hornets", 0, 2, 0, 2.00, 1 * 100.0, 3 * 60.0, 700, 10000));
        DATABASE.Add(3, new QuestData(3, "Red Hornets", 0, 0, 1, 5.00, 10 * 100.0, 5 * 60.0, 1000, 10000));
        DATABASE.Add(4, new QuestData(4, "White Hornets", 0, 1, 1, 8.00, 20 * 100.0, 10 * 60.0, 2500, 10000));
        DATABASE.Add(5, new QuestData(5, "Blue Crow", 1, 2, 0, 4.00, 0.0, 2 * 60.0, 400, 10000));
        DATABASE.Add(6, new QuestData(6, "Crimson Crow", 1, 0, 0, 5.00, 1 * 200.0, 5 * 60.0, 600, 10000));
        DATABASE.Add(7, new QuestData(7, "Ebony Crow", 1, 1, 1, 8.00, 5 * 100.0, 7 * 60.0, 800, 10000));
        DATABASE.Add(8, new QuestData(8, "Venom Crow", 1, 3, 1, 10.00, 15 * 100.0, 12 * 60.0, 2200, 10000));
        DATABASE.Add(9, new QuestData(9, "Winged Ocula", 1, 1, 2, 20.00, 50 * 100.0, 20 * 60.0, 10000, 10000));
        DATABASE.Add(10, new QuestData(10, "Devilish Eye", 1, 1, 3, 30.00, 130 * 100.0, 40 * 60.0, 100000, 50000));
        DATABASE.Add(11, new QuestData(11, "Blade Lizard", 2, 0, 0, 4.00, 2 * 100.0, 10 * 60.0, 600, 10000));
        DATABASE.Add(12, new QuestData(12, "Falak", 2, 0, 2, 20.00, 60 * 100.0, 45 * 60.0, 6000, 10000));
        // 1 * 80 * 60 gives a duration of 4800.
        DATABASE.Add(13, new QuestData(13, "Din Falak", 2, 0, 3, 35.00, 140 * 100.0, 1 * 80 * 60.0, 150000, 50000));
        DATABASE.Add(14, new QuestData(14, "Giant Spider", 0, 3, 0, 5.00, 0.0, 6 * 60.0, 500, 10000));
        DATABASE.Add(15, new QuestData(15, "Spider Colony", 0, 3, 2, 16.00, 50 * 100.0, 20 * 60.0, 4000, 10000));
        DATABASE.Add(16, new QuestData(16, "Dire Spider Colony", 0, 3, 3, 25.00, 120 * 100.0, 40 * 60.0, 80000, 50000));
        DATABASE.Add(17, new QuestData(17, "Ghost", 3, 2, 0, 3.00, 0.0, 5.00 * 60.0, 200, 10000));
        DATABASE.Add(18, new QuestData(18, "Wraiths", 3, 2, 2, 22.00, 65 * 100.0, 30 * 60.0, 5000, 10000));
        DATABASE.Add(19, new QuestData(19, "Poltergeists", 3, 2, 3, 32.00, 105 * 100.0, 40 * 60.0, 100000, 50000));
        DATABASE.Add(20, new QuestData(20, "Golden Ghost", 3, 2, 3, 100.00, 10000 * 100.0, 60 * 60.0, 250000, 1000000));
        DATABASE.Add(21, new QuestData(21, "Golden Crow", 1, 1, 3, 100.00, 10000 * 100.0, 60 * 60.0, 250000, 1000000));
        DATABASE.Add(22, new QuestData(22, "Golden Hornets", 0, 0, 3, 100.00, 10000 * 100.0, 60 * 60.0, 250000, 1000000));
        DATABASE.Add(23, new QuestData(23, "Golden Spider", 0, 3, 3, 100.00, 10000 * 100.0, 60 * 60.0, 250000, 1000000));
        DATABASE.Add(24, new QuestData(24, "Golden Din Falak", 2, 0, 3, 100.00, 10000 * 100.0, 60 * 60.0, 250000, 1000000));

        // init quest rarities
        InitQuestRarities();
    }

    private void InitQuestRarities()
    {
        // Only rarities that occur get a list. Here 0 to 3 all occur; a rarity with no quests
        // would have no key, and the lookup in RollForMonster would throw.
        foreach(var kvp in DATABASE)
        {
            int questID = kvp.Key;
            QuestData questData = kvp.Value;
            int rarity = questData.rarity;

            List<int> rarityList = null;
            if (QUEST_RARITIES.ContainsKey(rarity))
            {
                rarityList = QUEST_RARITIES[rarity];
            }
            else
            {
                rarityList = new List<int>();
                QUEST_RARITIES.Add(rarity, rarityList);
            }

            if (rarityList.IndexOf(questID) < 0)
                rarityList.Add(questID);
        }
    }

    public static Sprite GetMonsterPhoto(int questID)
    {
        AssetManager am = AssetManager.GetInstance();
        // IDs without a case, unknown ones included, fall through to unknownPhoto.
        switch(questID)
        {
            case 1: return am.monsterHornetYellowPhoto;
            case 2: return am.monsterHornetBluePhoto;
            case 3: return am.monsterHornetRedPhoto;
            case 4: return am.monsterHornetWhitePhoto;
            case 5: return am.monsterCrow1Photo;
            case 6: return am.monsterCrow2Photo;
            case 7: return am.monsterCrow3Photo;
            case 8: return am.monsterCrow4Photo;
            case 9: return am.monsterOcula1Photo;
            case 10: return am.monsterOcula2Photo;
            case 11: return am.monsterFalak1Photo;
            case 12: return am.monsterFalak2Photo;
            case 13: return am.monsterFalak3Photo;
            case 14: return am.monsterSpiders1Photo;
            case 15: return am.monsterSpiders2Photo;
            case 16: return am.monsterSpiders3Photo;
            case 17: return am.monsterGhost1Photo;
            case 18: return am.monsterGhost2Photo;
            case 19: return am.monsterGhost3Photo;
            case 20: return am.monsterGhost4Photo;
            case 21: return am.monsterCrow5Photo;
            case 22: return am.monsterHornetGoldPhoto;
            case 23: return am.monsterSpiders4Photo;
            case 24: return am.monsterFalak4Photo;
        }

        return am.unknownPhoto;
    }

    public QuestData GetQuestData(int questID)
    {
        // Throws KeyNotFoundException for an ID that is not in the table.
        return DATABASE[questID];
    }

    public QuestData RollForMonster(double attackPower)
    {
        // The higher tiers need both a low roll and enough power. For example, with attackPower
        // 20000 and rand 30, the boss check fails because 20000 < 50000, and the midboss check
        // passes because 30 < 150.
        int rand = MathLibrary.Randomize(0, 1000);
        if (attackPower >= 50000 && rand < 50)
            return RollForMonster(attackPower, QuestData.RARITY_BOSS);

        if (attackPower >= 10000 && rand < 150)
            return RollForMonster(attackPower, QuestData.RARITY_MIDBOSS);

        if (rand < 450)
            return RollForMonster(attackPower, QuestData.RARITY_UNCOMMON);

        return RollForMonster(attackPower, QuestData.RARITY_COMMON);
    }

    public QuestData RollForMonster(double attackPower, int rarity)
    {
        List<int> questIDs = QUEST_RARITIES[rarity];
        int questCount = questIDs.Count;
        // At most three random draws from the tier. A draw is kept only if its reqAttackPower is
        // no more than attackPower, and the same quest can be drawn again.
        for(int i = 0; i < 3; ++i)
        {
            QuestData randomQuest = GetQuestData(questIDs[MathLibrary.Randomize(0, questCount - 1)]);
            if (randomQuest.reqAttackPower <= attackPower)
                return randomQuest;
        }

        // Reroll at a lower rarity
        if(rarity > 0)
            return RollForMonster(attackPower, rarity - 1);

        // Null is possible even at the common tier. With attackPower below 200, all three draws
        // may land on Crimson Crow or Blade Lizard, so callers must handle null.
        return null;
    }
}
