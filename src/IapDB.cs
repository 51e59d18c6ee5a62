/*
 * Maps each in-app purchase item ID from IapData to its store product ID string and back again,
 * through one shared instance that is created on first request.
 */
using System.Collections.Generic;
using UnityEngine;

public class IapDB
{
    public static IapDB INSTANCE;

    public IapDB()
    {
        DATABASE.Add(IapData.ITEM_GEMS_70, "com.ixdebex.dragonkeepers.gems70");
        DATABASE.Add(IapData.ITEM_GEMS_200, "com.ixdebex.dragonkeepers.gems200");
        DATABASE.Add(IapData.ITEM_GEMS_440, "com.ixdebex.dragonkeepers.gems440");
        DATABASE.Add(IapData.ITEM_GEMS_1000, "com.ixdebex.dragonkeepers.gems1000");
        DATABASE.Add(IapData.ITEM_GEMS_2700, "com.ixdebex.dragonkeepers.gems2700");
        DATABASE.Add(IapData.ITEM_GEMS_6000, "com.ixdebex.dragonkeepers.gems6000");
        DATABASE.Add(IapData.ITEM_GEMS_1000_SALE, "com.ixdebex.dragonkeepers.promo1000");
    }

    /// <summary>
    /// Field initializers run before the constructor body, so this dictionary already exists when
    /// the constructor fills it, even though it is declared below.
    /// </summary>
    private Dictionary<int, string> DATABASE = new Dictionary<int, string>();

    public Dictionary<int, string> GetProductList()
    {
        return DATABASE;
    }

    public static IapDB GetInstance()
    {
        if(INSTANCE == null)
        {
            INSTANCE = new IapDB();
        }
        return INSTANCE;
    }

    /// <summary>
    /// Linear scan with an exact, case-sensitive comparison; returns -1 when no product ID matches.
    /// </summary>
    public int GetItemID(string productID)
    {
        foreach (KeyValuePair<int, string> entry in DATABASE)
        {
            int key = entry.Key;
            string value = entry.Value;

            if (string.Equals(productID, value, System.StringComparison.Ordinal))
            {
                return key;
            }
        }
        return -1;
    }

    /// <summary>
    /// Throws KeyNotFoundException for an item ID that has no entry.
    /// </summary>
    public string GetProductID(int itemID)
    {
        return DATABASE[itemID];
    }

}
