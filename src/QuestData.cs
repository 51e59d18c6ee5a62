/*
 * Describes one quest monster and works out its success chance and level from attack power.
 */
using UnityEngine;
#pragma warning disable CS0108

public class QuestData
{
    // Monster types
    public const int MONSTER_TYPE_BUG = 0;
    public const int MONSTER_TYPE_WINGED = 1;
    public const int MONSTER_TYPE_REPTILE = 2;
    public const int MONSTER_TYPE_UNDEAD = 3;

    // Rarity
    public const int RARITY_COMMON = 0;
    public const int RARITY_UNCOMMON = 1;
    public const int RARITY_MIDBOSS = 2;
    public const int RARITY_BOSS = 3;

    // Initialization data
    public int questID;
    public string name;
    public int monsterType;
    public int elementType;
    /// <summary>
    /// One of the RARITY_ constants; QuestDB groups quests into roll tiers by this value.
    /// </summary>
    public int rarity;
    public double energyCost;
    public double reqAttackPower;
    public double duration;
    public int levelIndex;
    public int maxLevel;

    public QuestData(int questID, string name, int monsterType, int elementType, int rarity, double energyCost, double reqAttackPower, double duration, int levelIndex, int maxLevel)
    {
        this.questID = questID;
        this.name = name;
        this.monsterType = monsterType;
        this.elementType = elementType;
        this.rarity = rarity;
        this.energyCost = energyCost;
        this.reqAttackPower = reqAttackPower;
        this.duration = duration;
        this.levelIndex = levelIndex;
        this.maxLevel = maxLevel;
    }

    public static int GetSuccessChance(double playerAttackPower, double enemyPower)
    {
        // A percent from 0 to 100 that falls as enemyPower nears three times the player's power.
        // Player 100 and enemy 150 give 1 - 50/100 = 0.5, so 50; an enemy of 300 or more gives 0.
        // Player power below 1 counts as 1.
        return (int)(100.0 * System.Math.Max(0.0, System.Math.Min(1.0, 1.0 - ((enemyPower / 3.0) / System.Math.Max(1, playerAttackPower)))));
    }

    public double GetMonsterLevel(double attackPower)
    {
        // Example: levelIndex 500 and attackPower 1200 give 3.4. That is capped at maxLevel when
        // maxLevel is positive, then rounded up to 4.
        double level = 1.0 + attackPower / levelIndex;
        if (maxLevel > 0 && level > maxLevel)
            level = maxLevel;
        return System.Math.Ceiling(level);
    }
}
