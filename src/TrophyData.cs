/*
 * Defines one trophy and the numbers behind it. GetPower grows linearly by powerGrowthFlat for
 * each level past 1. Static helpers price upgrades using the larger of geometric and linear
 * growth. They compute recycle refunds as the sum of every earlier upgrade cost plus a cost from
 * TrophyDB. They also turn the player's current trophy level into a multiplicative (1 + power) or
 * additive bonus, which is neutral at level 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TrophyData 
{
    public const int RECYCLE_COST           = 25;
    public const int TYPE_BOOST_ALL_STONES  = 0;
    public const int TYPE_BOOST_ALL_DRAGONS = 1;
    public const int TYPE_BOOST_ALL_FIRE_DRAGONS  = 2;
    public const int TYPE_BOOST_ALL_AIR_DRAGONS   = 3;
    public const int TYPE_BOOST_ALL_WATER_DRAGONS = 4;
    public const int TYPE_BOOST_ALL_EARTH_DRAGONS = 5;
    public const int TYPE_BOOST_RED_EGGS          = 6;
    public const int TYPE_BOOST_PINK_EGGS         = 7;
    public const int TYPE_BOOST_BLUE_EGGS         = 8;
    public const int TYPE_BOOST_GREEN_EGGS        = 9;

    public const int SUBTYPE_TAP            = 0;
    public const int SUBTYPE_CPS            = 1;
    public const int SUBTYPE_ATTACK_POWER   = 2;
    public const int SUBTYPE_RED_EGGS       = 3;
    public const int SUBTYPE_PINK_EGGS      = 4;
    public const int SUBTYPE_BLUE_EGGS      = 5;
    public const int SUBTYPE_GREEN_EGGS     = 6;

    public string name;
    public string description;
    public int type;
    public int subType;
    public int maxLevel;
    public double basePower;
    public double powerGrowthFlat;

    public TrophyData(string name, string description, int type, int subType, int maxLevel, double basePower, double powerGrowthFlat) 
    {
        this.name = name;
        this.description = description;
        this.maxLevel = maxLevel;
        this.type = type;
        this.subType = subType;
        this.basePower = basePower;
        this.powerGrowthFlat = powerGrowthFlat;
    }

    public double GetPower(int level)
    {
        return GetLevelValue(basePower, powerGrowthFlat, level);
    }

    public bool AffectsElementType(int elementType)
    {
        // All dragons matches any element; stone and egg types affect no element and fall through
        // to false.
        if (type == TYPE_BOOST_ALL_DRAGONS) return true;

        switch(type)
        {
            case TYPE_BOOST_ALL_FIRE_DRAGONS: return elementType == DragonData.ELEMENT_TYPE_FIRE;
            case TYPE_BOOST_ALL_AIR_DRAGONS: return elementType == DragonData.ELEMENT_TYPE_AIR;
            case TYPE_BOOST_ALL_WATER_DRAGONS: return elementType == DragonData.ELEMENT_TYPE_WATER;
            case TYPE_BOOST_ALL_EARTH_DRAGONS: return elementType == DragonData.ELEMENT_TYPE_EARTH;

        }

        return false;
    }

    public static double GetCost(int level)
    {
        // Levels below 1 cost nothing; otherwise the curve is read at level + 1, so GetCost(1) is
        // 10, GetCost(2) is 15 and GetCost(3) is 21.
        if (level < 1) return 0;
        return GetCostValue(5, 1.6f, 5, level + 1);
    }

    private static double GetRecycleRefund(int level)
    {
        if (level < 1) return 0;
        // Recursively adds up every earlier upgrade cost: refund(1) = 0, refund(2) = GetCost(1) =
        // 10, refund(3) = 15 + 10 = 25. Recursion depth equals the level.
        return (Math.Ceiling(GetCost(level - 1) + GetRecycleRefund(level - 1)));
    }

    public static double GetRecycleRefund(int level, int trophyCount)
    {
        // Adds TrophyDB's next-trophy cost, taken at trophyCount - 1, to the refund for the
        // upgrade levels.
        return GetRecycleRefund(level) + TrophyDB.GetInstance().GetNextTrophyCost(trophyCount - 1);
    }

    private static double GetCostValue(double baseValue, double growthPow, double growthFlat, int level)
    {
        // Takes the larger of geometric and linear growth, rounded up: at level 4, 5 * 1.6^3 =
        // 20.48 beats 5 + 3 * 5 = 20, so the result is 21.
        double a = Math.Ceiling(Math.Max(baseValue * (Math.Pow(growthPow, Math.Max(0, level - 1))), baseValue + (Math.Max(0, level - 1) * growthFlat)));
        return Math.Max(0, a);
    }

    private static double GetLevelValue(double baseValue, double growthFlat, double level)
    {
        // Level 1 gives basePower; with base 0.1 and growth 0.05, level 3 gives 0.2. Results below
        // zero are clamped to 0.
        double a = baseValue + ((Math.Max(0, level - 1)) * growthFlat);
        return Math.Max(0, a);
    }

    public string GetTypeText()
    {
        switch(type)
        {
            case TYPE_BOOST_ALL_STONES: return "Increases Mana Per Tap";
            case TYPE_BOOST_ALL_DRAGONS: return "Affects All Dragons";
            case TYPE_BOOST_ALL_FIRE_DRAGONS: return "Fire Dragons Only";
            case TYPE_BOOST_ALL_AIR_DRAGONS: return "Air Dragons Only";
            case TYPE_BOOST_ALL_WATER_DRAGONS: return "Water Dragons Only";
            case TYPE_BOOST_ALL_EARTH_DRAGONS: return "Earth Dragons Only";
            case TYPE_BOOST_RED_EGGS: return "Increases Red Eggs Gained";
            case TYPE_BOOST_PINK_EGGS: return "Increases Pink Eggs Gained";
            case TYPE_BOOST_BLUE_EGGS: return "Increases Blue Eggs Gained";
            case TYPE_BOOST_GREEN_EGGS: return "Increases Green Eggs Gained";
        }

        return "Unknown";
    }

    public static double GetMultiplicativeBonus(int trophyID)
    {
        int lvl = MainThread.GetInstance().GetTrophyLevel(trophyID);

        if (lvl > 0) 
        {
            TrophyData data = TrophyDB.GetInstance().GetTrophyData(trophyID);
            // A power of 0.2 gives a 1.2 multiplier; an unowned trophy (level 0) gives 1, which
            // leaves the product unchanged.
            return 1 + data.GetPower(lvl);
        }


        return 1;
    }

    public static double GetAdditiveBonus(int trophyID)
    {
        int lvl = MainThread.GetInstance().GetTrophyLevel(trophyID);

        if (lvl > 0) 
        {
            TrophyData data = TrophyDB.GetInstance().GetTrophyData(trophyID);
            // Returns the raw power for adding to a total; at level 0 it returns 0.
            return data.GetPower(lvl);
        }


        return 0;
    }
}
