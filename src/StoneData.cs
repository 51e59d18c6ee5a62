/*
 * Holds a stone's cost and tap-earning formulas. GetCost prices the next level or a run of levels,
 * and GetCoinsPerTap scales the flat tap value by tech bonuses.
 */
#pragma warning disable CS0108

public class StoneData
{
    public string name;
    public double baseCost;
    public double costGrowthPow;
    public double costGrowthFlat;
    public double baseCoinsPerTap;
    public double coinsPerTapGrowthFlat;
    public int[] stuffIDs;
    public int[] perkIDs;

    public StoneData(string name, double baseCost, double costGrowthPow, double costGrowthFlat, double baseCoinsPerTap, double coinsPerTapGrowthFlat, int[] stuffIDs, int[] perkIDs)
    {
        this.name = name;
        this.baseCost = baseCost;
        this.costGrowthPow = costGrowthPow;
        this.costGrowthFlat = costGrowthFlat;
        this.baseCoinsPerTap = baseCoinsPerTap;
        this.coinsPerTapGrowthFlat = coinsPerTapGrowthFlat;
        this.stuffIDs = stuffIDs;
        this.perkIDs = perkIDs;
    }

    public double GetCost(int level)
    {
        // level is the current level, so this is the price of level + 1.
        return GetCostValue(baseCost, costGrowthPow, costGrowthFlat, level + 1);
    }

    public double GetCost(int level, int purchaseMultiplier)
    {
        double totalCost = 0.0;
        // Adds the prices of purchaseMultiplier consecutive levels; a multiplier of zero or less
        // gives 0.
        for(int i = 0; i < purchaseMultiplier; ++i)
        {
            totalCost += GetCostValue(baseCost, costGrowthPow, costGrowthFlat, level + 1 + i);
        }
        return totalCost;
    }

    public double GetCoinsPerTap(int level)
    {
        double result = GetLevelValue(baseCoinsPerTap, coinsPerTapGrowthFlat, level);

        double tapMult = 1.0;
        // The four element tap techs (i from 0 to 3) and the all-elements tech add to a base of
        // 1.0, so with no bonuses the result is unchanged.
        for (int i = 0; i < 4; ++i)
            tapMult += TechData.GetAdditiveBonus(TechData.GetElementTechID(TechData.TECH_TYPE_TAP_PLUS, i));
        tapMult += TechData.GetAdditiveBonus(TechData.TECH_TYPE_TAP_PLUS_ALL);
        result *= tapMult;

        return result;
    }

    private static double GetCostValue(double baseValue, double growthPow, double growthFlat, double level)
    {
        // The larger of exponential and linear growth, counted from level 2 and rounded up. For
        // Dragon Stone at level 3: 20 * 1.058 = 21.16, while linear gives 20 + 12 = 32, so the
        // cost is 32. Levels 1 and 2 both cost baseCost.
        double result = System.Math.Ceiling(System.Math.Max(baseValue * System.Math.Pow(growthPow, System.Math.Max(0.0, level - 2.0)), baseValue + (System.Math.Max(0.0, level - 2.0) * growthFlat)));
        return System.Math.Max(0, result);
    }

    private static double GetLevelValue(double baseValue, double growthFlat, double level)
    {
        // Example: Dragon Stone at level 5 gives 1 + 4 * 1 = 5.
        double result = System.Math.Ceiling(baseValue + (System.Math.Max(0.0, level - 1.0) * growthFlat));
        return System.Math.Max(0, result);
    }
}
