/*
 * Defines the gem item IDs and looks up each item's store product type and localized price through
 * IapDB and PurchaseManager. Process credits an item's gems through MainThread and saves.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class IapData {

    public const int ITEM_GEMS_70 = 1;
    public const int ITEM_GEMS_200 = 2;
    public const int ITEM_GEMS_440 = 3;
    public const int ITEM_GEMS_1000 = 4;
    public const int ITEM_GEMS_2700 = 5;
    public const int ITEM_GEMS_6000 = 6;
    //Sales
    public const int ITEM_GEMS_1000_SALE = 7;

    public IapData() {
	}

    public static ProductType GetProductType(int itemID) {
        //All IAPs are consumables
        return ProductType.Consumable;
    }

    /// <summary>
    /// Returns null until PurchaseManager is initialized, so callers must handle a missing price;
    /// an item ID absent from IapDB throws.
    /// </summary>
    public static string GetLocalizedPrice(int itemID) {
        PurchaseManager mPM = PurchaseManager.GetInstance();
        if (!mPM.IsInitialized()) { return null; }
        return mPM.GetLocalizedPriceString(IapDB.GetInstance().GetProductID(itemID));
    }

    /// <summary>
    /// SaveData runs after the switch for every item ID, including unmatched ones that add no gems;
    /// the sale item also records the current time in seconds.
    /// </summary>
    public static void Process(int itemID) {
        MainThread mMainThread = MainThread.GetInstance();
        switch(itemID) {
            case ITEM_GEMS_70:
                mMainThread.AddGems(75f);
                break;
            case ITEM_GEMS_200:
                mMainThread.AddGems(200f);
                break;
            case ITEM_GEMS_440:
                mMainThread.AddGems(440f);
                break;
            case ITEM_GEMS_1000:
                mMainThread.AddGems(1000f);
                break;
            case ITEM_GEMS_2700:
                mMainThread.AddGems(2700f);
                break;
            case ITEM_GEMS_6000:
                mMainThread.AddGems(6000f);
                break;
            case ITEM_GEMS_1000_SALE:
                mMainThread.AddGems(1000f);
                mMainThread.SetLastSaleBoughtOn(MathLibrary.GetNowInSeconds());
                break;
        }
        mMainThread.SaveData();
    }
}
