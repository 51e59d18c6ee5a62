/*
 * Holds one perk's fixed settings. perkType picks whether the multiplier applies to a stone's taps
 * (stoneID) or to a dragon's CPS (dragonID), and levelReq gates the perk.
 */
#pragma warning disable CS0108

public class PerkData
{
    public const int TYPE_STONE_TAP_MULTIPLIER = 0;
    public const int TYPE_DRAGON_CPS_MULTIPLIER = 1;

    public string name;
    public string description;
    public int perkType;
    public int levelReq;
    public double multiplier;
    public int stoneID;
    public int dragonID;

    /// <summary>
    /// dragonID defaults to 0, so stone-tap perks can leave it out.
    /// </summary>
    public PerkData(string name, string description, int perkType, int levelReq, double multiplier, int stoneID, int dragonID = 0)
    {
        this.name = name;
        this.description = description;
        this.perkType = perkType;
        this.levelReq = levelReq;
        this.multiplier = multiplier;
        this.stoneID = stoneID;
        this.dragonID = dragonID;
    }
}
