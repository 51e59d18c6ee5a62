/*
 * Holds the three stone types keyed by stone ID. Each has cost and tap settings and a run of
 * consecutive perk IDs.
 */
using System.Collections.Generic;
using UnityEngine;
#pragma warning disable CS0108

public class StoneDB
{
    private Dictionary<int, StoneData> DATABASE = new Dictionary<int, StoneData>();

    public StoneDB()
    {
        // generateIDs includes both ends, so 1 to 49 gives 49 perk IDs.
        DATABASE.Add(1, new StoneData("Dragon Stone", 20.00, 1.058f, 12.00, 1.00, 1.00, new int[] { }, generateIDs(1, 49)));
        DATABASE.Add(2, new StoneData("Sky Stone", 1.0E12f, 1.048f, 5.0E11f, 1.0e+7, 1.0e+7, new int[] { }, generateIDs(5001, 5049)));
        DATABASE.Add(3, new StoneData("Night Stone", 5.0E21f, 1.04f, 2.5E21f, 1.0e+14f, 1.0e+14f, new int[] { }, generateIDs(10001, 10049)));
    }

    public static Sprite GetStonePhoto(int stoneID)
    {
        AssetManager am = AssetManager.GetInstance();
        // The same sprite is returned for every stone ID.
        return am.stonePhoto;
    }

    public StoneData GetStoneData(int stoneID)
    {
        // Throws for any ID other than 1, 2 or 3.
        return DATABASE[stoneID];
    }

    private int[] generateIDs(int start, int end)
    {
        // Example: start 5001 and end 5049 give a count of 49.
        int count = end - start + 1;
        int[] ids = new int[count];
        for(int i = 0; i < count; ++i)
        {
            ids[i] = start + i;
        }
        return ids;
    }
}
