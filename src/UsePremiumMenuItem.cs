/*
 * Shows one premium offer row (mana rituals, an energy refill, boosters and two one-time gem
 * rewards) and carries out the purchase when its button is pressed. Refresh sets the portrait and
 * texts by offer ID, then a per-family Set method fills cost, hours and computedValue and picks
 * the enabled or disabled purchase button. OnPurchase dispatches on the same IDs to a Purchase
 * method that reads those cached fields. So Refresh, reached through SetUsePremiumID, must run
 * first, and its values hold until the next Refresh. Rows are recycled through a static pool
 * shared by every instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UsePremiumMenuItem : MonoBehaviour {

    /// <summary>
    /// One of the TYPE_ constants. Any other value matches no case in Refresh or OnPurchase, so
    /// nothing happens.
    /// </summary>
    public int usePremiumID;

    public Image menuPortrait;
    public Text menuNameText, menuDescriptionText;
    public Text costText, powerText;
    public Image powerIcon;
    public GameObject purchaseButtonOn, purchaseButtonOff;

    /// <summary>
    /// Amount a purchase grants, fixed at Refresh time: mana for rituals and energy for the refill.
    /// It is not read by the other offers.
    /// </summary>
    private double computedValue;
    /// <summary>
    /// hours and cost hold whatever the last Set method wrote. The free offers set both to zero.
    /// </summary>
    private int hours = 24; // default hour
    private int cost = 20; // default cost

    public const int TYPE_CRAM_1_DAY = 1;
    public const int TYPE_CRAM_3_DAY = 2;
    public const int TYPE_CRAM_7_DAY = 3;
    public const int TYPE_CRAM_15_DAY = 4;
    public const int TYPE_ENERGY_30 = 5;
    public const int TYPE_BOOSTER_6_HOURS = 6;
    public const int TYPE_BOOSTER_24_HOURS = 7;
    public const int TYPE_FACEBOOK_LIKE = 8;
    public const int TYPE_LEAVE_REVIEW = 9;

    // ==========================================

    private void OnCreate()
    {
        // Called once from MakeInstance; keeps the row alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    public void SetUsePremiumID(int usePremiumID)
    {
        // The ID must be stored before Refresh, which reads it to choose content and price.
        this.usePremiumID = usePremiumID;
        Refresh();
    }

    public void Refresh()
    {
        AssetManager assetManager = AssetManager.GetInstance();
        // An unknown ID leaves the previous portrait and texts in place.
        switch (usePremiumID)
        {
            case TYPE_CRAM_1_DAY:
                menuPortrait.sprite = assetManager.cram1Photo;
                menuNameText.text = "1 DAY MANA RITUAL";
                menuDescriptionText.text = "Perform a magic ritual to instantly gain 1 day's worth of mana.";
                break;
            case TYPE_CRAM_3_DAY:
                menuPortrait.sprite = assetManager.cram3Photo;
                menuNameText.text = "3 DAY MANA RITUAL";
                menuDescriptionText.text = "Perform a magic ritual to instantly gain 3 day's worth of mana.";
                break;
            case TYPE_CRAM_7_DAY:
                menuPortrait.sprite = assetManager.cram7Photo;
                menuNameText.text = "7 DAY MANA RITUAL";
                menuDescriptionText.text = "Perform a magic ritual to instantly gain 7 day's worth of mana.";
                break;
            case TYPE_CRAM_15_DAY:
                menuPortrait.sprite = assetManager.cram15Photo;
                menuNameText.text = "15 DAY MANA RITUAL";
                menuDescriptionText.text = "Perform a magic ritual to instantly gain 15 day's worth of mana.";
                break;
            case TYPE_ENERGY_30:
                menuPortrait.sprite = assetManager.energyPhoto;
                menuNameText.text = "30 ENERGY REFILL";
                menuDescriptionText.text = "Low on energy? Use a refill to instantly replenish your energy.";
                break;
            case TYPE_BOOSTER_6_HOURS:
                menuPortrait.sprite = assetManager.booster6Photo;
                menuNameText.text = "6 HOUR BOOSTER";
                menuDescriptionText.text = "Purchase a potion that boosts all dragons for 6 hours.";
                break;
            case TYPE_BOOSTER_24_HOURS:
                menuPortrait.sprite = assetManager.booster24Photo;
                menuNameText.text = "24 HOUR BOOSTER";
                menuDescriptionText.text = "Purchase a potion that boosts all dragons for 24 hours.";
                break;
            case TYPE_FACEBOOK_LIKE:
                menuPortrait.sprite = assetManager.likeUsPhoto;
                menuNameText.text = "LIKE US ON FACEBOOK";
                menuDescriptionText.text = "Check our page to see when new free games come out.";
                break;
            case TYPE_LEAVE_REVIEW:
                menuPortrait.sprite = assetManager.leaveReviewPhoto;
                menuNameText.text = "WRITE A REVIEW";
                menuDescriptionText.text = "Help improve the game by telling us what you love in the game!";
                break;
        }

        // Offers that share a pricing rule are grouped so each family is handled by one Set
        // method.
        switch (usePremiumID)
        {
            case TYPE_CRAM_1_DAY:
            case TYPE_CRAM_3_DAY:
            case TYPE_CRAM_7_DAY:
            case TYPE_CRAM_15_DAY:
                SetCramData();
                break;
            case TYPE_ENERGY_30:
                SetEnergyData();
                break;
            case TYPE_BOOSTER_6_HOURS:
            case TYPE_BOOSTER_24_HOURS:
                SetBoosterData();
                break;
            case TYPE_FACEBOOK_LIKE:
                SetFacebookLikeData();
                break;
            case TYPE_LEAVE_REVIEW:
                SetLeaveReviewData();
                break;
        }
    }

    // -------------------

    private void SetCramData()
    {
        // Starts from the 1-day values, so TYPE_CRAM_1_DAY needs no case: 24 hours for 20 gems.
        // The other rituals are 72 for 50, 168 for 100 and 360 for 200.
        hours = 24;
        cost = 20;
        switch (usePremiumID)
        {
            case TYPE_CRAM_3_DAY:
                hours = 72;
                cost = 50;
                break;
            case TYPE_CRAM_7_DAY:
                hours = 168;
                cost = 100;
                break;
            case TYPE_CRAM_15_DAY:
                hours = 360;
                cost = 200;
                break;            
        }
        
        double coinsPerMinute = MainThread.GetInstance().GetCoinsPerMinute();
        if (coinsPerMinute < 1000) coinsPerMinute = 1000; // make sure not too little
        
        // hours * 60 is integer arithmetic and is then multiplied as a double. For the 3-day
        // ritual at a rate of 500, raised to 1000, this gives 72 * 60 * 1000 = 4,320,000.
        computedValue = hours * 60 * coinsPerMinute;

        powerIcon.sprite = AssetManager.GetInstance().iconMana;
        // The amount is only displayed here. A later purchase grants this same cached number even
        // if the earn rate changes in between.
        powerText.text = "+" + MainThread.formatLongCurrency(computedValue) + " now";
        powerText.color = DragonData.COLOR_MANA;

        costText.text = string.Empty + cost;

        double currentGems = MainThread.GetInstance().GetGems();
        // A balance equal to the cost counts as affordable.
        bool bCanPurchase = currentGems >= cost;

        // Exactly one of the two buttons ends up active.
        purchaseButtonOn.SetActive(bCanPurchase);
        purchaseButtonOff.SetActive(!bCanPurchase);
    }

    //  -------------------

    private void SetEnergyData()
    {
        // Flat offer of 30 energy for 10 gems. hours keeps its earlier value and is not read for
        // this offer.
        cost = 10;
        computedValue = 30;

        powerIcon.sprite = AssetManager.GetInstance().iconEnergy;
        powerText.text = "+" + MainThread.formatLongCurrency(computedValue) + " now";
        powerText.color = DragonData.COLOR_GEM;

        costText.text = string.Empty + cost;

        double currentGems = MainThread.GetInstance().GetGems();
        bool bCanPurchase = currentGems >= cost;

        purchaseButtonOn.SetActive(bCanPurchase);
        purchaseButtonOff.SetActive(!bCanPurchase);
    }

    // -------------------

    private void SetBoosterData()
    {
        // 6 hours for 15 gems, unless the ID is the 24-hour booster, which costs 50.
        hours = 6;
        cost = 15;
        switch (usePremiumID)
        {
            case TYPE_BOOSTER_24_HOURS:
                hours = 24;
                cost = 50;
                break;
        }

        computedValue = 0; // does not matter

        powerIcon.sprite = AssetManager.GetInstance().iconBooster;
        // The label shows the duration rather than an amount.
        powerText.text = "+" + hours + " hours";
        powerText.color = DragonData.COLOR_BOOSTER;

        costText.text = string.Empty + cost;

        double currentGems = MainThread.GetInstance().GetGems();
        bool bCanPurchase = currentGems >= cost;

        purchaseButtonOn.SetActive(bCanPurchase);
        purchaseButtonOff.SetActive(!bCanPurchase);
    }

    // -------------------
    const int FACEBOOK_BONUS = 25;
    private void SetFacebookLikeData()
    {
        // Free offers zero the shared fields. Availability depends only on the stored liked flag,
        // so once claimed the row shows Done with the disabled button.
        hours = 0;
        cost = 0;
        computedValue = 0; // does not matter

        powerIcon.sprite = AssetManager.GetInstance().iconGems;
        powerText.text = "+" + FACEBOOK_BONUS + " free";
        powerText.color = DragonData.COLOR_GEM;

        if (MainThread.GetInstance().HasFacebookLiked()) costText.text = "Done";
        else costText.text = "Free";

        bool bCanPurchase = !MainThread.GetInstance().HasFacebookLiked();

        purchaseButtonOn.SetActive(bCanPurchase);
        purchaseButtonOff.SetActive(!bCanPurchase);
    }
    // -------------------
    const int LEAVE_REVIEW_BONUS = 100;

    private void SetLeaveReviewData()
    {
        // Follows the same rule as the like offer, keyed to the review flag and a 100-gem bonus.
        hours = 0;
        cost = 0;
        computedValue = 0; // does not matter

        powerIcon.sprite = AssetManager.GetInstance().iconGems;
        powerText.text = "+" + LEAVE_REVIEW_BONUS + " free";
        powerText.color = DragonData.COLOR_GEM;

        if (MainThread.GetInstance().HasLeftReview()) costText.text = "Done";
        else costText.text = "Free";

        bool bCanPurchase = !MainThread.GetInstance().HasLeftReview();

        purchaseButtonOn.SetActive(bCanPurchase);
        purchaseButtonOff.SetActive(!bCanPurchase);
    }


    // ==========================================

    public void OnPurchase()
    {
        // Uses the same ID families as Refresh, each routed to its Purchase method.
        switch (usePremiumID)
        {
            case TYPE_CRAM_1_DAY:
            case TYPE_CRAM_3_DAY:
            case TYPE_CRAM_7_DAY:
            case TYPE_CRAM_15_DAY:
                PurchaseCram();
                break;
            case TYPE_ENERGY_30:
                PurchaseEnergy();
                break;
            case TYPE_BOOSTER_6_HOURS:
            case TYPE_BOOSTER_24_HOURS:
                PurchaseBoosterPack();
                break;
            case TYPE_FACEBOOK_LIKE:
                PurchaseFacebookLike();
                break;
            case TYPE_LEAVE_REVIEW:
                PurchaseLeaveReview();
                break;
        }
    }

    private void PurchaseCram()
    {
        MainThread mainThread = MainThread.GetInstance();
        double currentGems = mainThread.GetGems();

        // The balance is checked again because it may have changed since Refresh set the buttons.
        // If short, the buy-gems screen opens instead.
        if (currentGems < cost)
        {
            AssetManager.PlayClickAltSFX();
            ShowBuyGems();
            return;
        }

        AssetManager.PlayAchievementSFX();

        // Gems are taken and mana is added from the cached computedValue. The data is saved before
        // the room redraws and the notification is queued.
        mainThread.AddGems(-cost);
        mainThread.AddCoins(computedValue);
        mainThread.SaveData();
        mainThread.GetCurrentRoom().Refresh();

		// The default matches the 1-day ritual; the plural forms put the apostrophe after the s.
		string daysWorth = "1 day's";

		switch (usePremiumID)
		{
		case TYPE_CRAM_3_DAY:
			daysWorth = "3 days'";
			break;
		case TYPE_CRAM_7_DAY:
			daysWorth = "7 days'";
			break;
		case TYPE_CRAM_15_DAY:
			daysWorth = "15 days'";
			break;
		}

        mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "MANA RITUAL SUCCESS",
                AssetManager.GetInstance().iconMana,
                AssetManager.GetInstance().freeManaPhoto,
                "GAINED +" + MainThread.formatLongCurrency(computedValue) + " MANA",
				"Enjoy your <color=#00FF00>" + daysWorth + " worth</color> of mana!"));
    }

    private void PurchaseEnergy()
    {
        MainThread mainThread = MainThread.GetInstance();
        double currentGems = mainThread.GetGems();

        if (currentGems < cost)
        {
            AssetManager.PlayClickAltSFX();
            ShowBuyGems();
            return;
        }

        AssetManager.PlayAchievementSFX();

        // Same order as PurchaseCram: charge, grant, save, redraw, notify.
        mainThread.AddGems(-cost);
        mainThread.AddEnergy(computedValue);
        
        mainThread.SaveData();
        mainThread.GetCurrentRoom().Refresh();

        mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "ENERGY REFILLED!",
                AssetManager.GetInstance().iconEnergy,
                AssetManager.GetInstance().energyPhoto,
                "GAINED +" + MainThread.formatLongCurrency(computedValue) + " ENERGY",
                "You dragons have been invigorated with extra energy!"));
    }

    private void PurchaseBoosterPack()
    {
        MainThread mainThread = MainThread.GetInstance();
        double currentGems = mainThread.GetGems();

        if (currentGems < cost)
        {
            AssetManager.PlayClickAltSFX();
            ShowBuyGems();
            return;
        }

        AssetManager.PlayAchievementSFX();

        mainThread.AddGems(-cost);
        // Booster time is passed as hours * 60 * 60, giving 21,600 for 6 hours and 86,400 for 24.
        mainThread.AddBooster(hours * 60 * 60);
        mainThread.SaveData();
        mainThread.GetCurrentRoom().Refresh();

        string boosterName = "6 HOUR BOOSTER";
        switch (usePremiumID)
        {
            case TYPE_BOOSTER_24_HOURS:
                boosterName = "24 HOUR BOOSTER";
                break;
        }

        // Read after AddBooster, so the figure reflects the boost just bought. A multiplier of 1.5
        // rounds to 150 and is shown as x150%.
        double displayBoostPercent = System.Math.Round(mainThread.GetBoostMultiplier() * 100);
        string displayMultiplier = "x" + MainThread.formatShortCurrency(displayBoostPercent) + "%";

        // Both booster lengths use the 6-hour booster picture.
        mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "DRAGONS ARE BOOSTED!",
                AssetManager.GetInstance().iconBooster,
                AssetManager.GetInstance().booster6Photo,
                "GOT " + boosterName,
                "Your dragons feel energized, and mana production is boosted by <color=#00FF00>" + displayMultiplier + "</color> for the next <color=#00FF00>" + hours + " hours</color>!"));
    }

    private void PurchaseFacebookLike()
    {
        MainThread mainThread = MainThread.GetInstance();

        bool bShowNotification = false;

        // The flag is set and the 25 gems are granted only on the first press; later presses just
        // open the page again.
        if (!mainThread.HasFacebookLiked())
        {
            AssetManager.PlayAchievementSFX();
            mainThread.MarkFacebookLiked();
            mainThread.AddGems(FACEBOOK_BONUS);
            mainThread.SaveData();
            mainThread.GetCurrentRoom().Refresh();

            bShowNotification = true;
        }

        // The page opens on every press. The thank-you notification is queued afterwards, and only
        // for the first claim.
        Application.OpenURL("https://www.facebook.com/SampleStudioPage");

        if (bShowNotification)
        {
            mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "THANKS FOR HELPING!",
                AssetManager.GetInstance().iconGems,
                AssetManager.GetInstance().freeRubyPhoto,
                "HERE'S FREE " + FACEBOOK_BONUS + " GEMS",
                "Thank you for liking us on Facebook!"));
        }
    }

    private void PurchaseLeaveReview()
    {
        MainThread mainThread = MainThread.GetInstance();
        bool bShowNotification = false;

        // Same one-time rule as the like offer, using the review flag and a 100-gem bonus. The
        // store listing opens on every press.
        if (!mainThread.HasLeftReview())
        {
            AssetManager.PlayAchievementSFX();
            mainThread.MarkLeftReview();
            mainThread.AddGems(LEAVE_REVIEW_BONUS);
            mainThread.SaveData();
            mainThread.GetCurrentRoom().Refresh();

            bShowNotification = true;
        }

        Application.OpenURL("market://details?id=com.samplestudio.dragonkeepers");

        if (bShowNotification)
        {
            mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "THANKS FOR HELPING!",
                AssetManager.GetInstance().iconGems,
                AssetManager.GetInstance().freeRubyPhoto,
                "HERE'S FREE " + LEAVE_REVIEW_BONUS + " GEMS",
                "Thank you for leaving us a review!"));
        }
    }

    private void ShowBuyGems()
    {
        AssetManager.PlayClickSFX();
        // Reached only when a paid offer is unaffordable, so the alt click plays first and then
        // this click.
        MainThread.GetInstance().GetCurrentRoom().ShowBuyGems();
    }

    // __ pooling ____________________________________

	public const int POOL_SIZE = 2; 
	/// <summary>
	/// pool holds inactive rows ready for reuse, and actives holds rows handed out by GetInstance
	/// until Cleanup returns them. Both stay null until InitPool runs.
	/// </summary>
	public static ArrayList pool;
	public static ArrayList actives;

	// -------------------------------------------

    public static UsePremiumMenuItem GetInstance()
    {
        // make more if needed
        if (pool.Count < 1)
        {
            // An empty pool grows by one, so a nine-row panel takes the two pooled rows and
            // creates seven more.
            pool.Add (MakeInstance());
		}

        UsePremiumMenuItem result = (UsePremiumMenuItem)pool[0];
        pool.Remove(result);
        actives.Add(result);
        return result;
    }

	// -------------------------------------------	

    private static UsePremiumMenuItem MakeInstance()
    {
        AssetManager assetManager = AssetManager.GetInstance();
        GameObject itemObj = Instantiate(assetManager.usePremiumMenuItemPrefab.gameObject);
        UsePremiumMenuItem script = itemObj.GetComponent<UsePremiumMenuItem>();

    	script.OnCreate(); // do not change, place creation-time logic here
    	// New rows start inactive under the asset manager, the same state HideUI returns them to,
    	// so new and recycled rows look alike.
    	script.gameObject.SetActive(false);
    	script.gameObject.transform.SetParent(assetManager.transform);

        return script;
    }

	// -------------------------------------------

	public static void InitPool() 
	{
		if (pool == null)
		{
			pool = new ArrayList();
			actives = new ArrayList();
		}

		// When fewer than POOL_SIZE rows wait, a full batch of two is added on top, so one left
		// becomes three.
		if (pool.Count < POOL_SIZE)
		{
			for (int i = 0; i < POOL_SIZE; i++) pool.Add(MakeInstance());
		}
    }

	public void HideUI()
	{
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform );

		// Cleanup takes the row off actives before calling this.
		pool.Add (this);
	}

	// -------------------------------------------

	public static void Cleanup()
    {
		if (actives == null) return;

		// Drains actives from the front. A destroyed row compares equal to null in Unity and is
		// dropped rather than pooled.
		while (actives.Count > 0)
		{
			UsePremiumMenuItem script = (UsePremiumMenuItem)actives[0];
			actives.RemoveAt(0);

			// Avoids crash
			if (script == null || script.gameObject == null) continue;
			script.HideUI();
			// Recycle
		}
    }

	// -------------------------------------------

	public static void DestroyPool()
    {
		if (pool == null) return;

		// Destroys only rows waiting in the pool; rows still in actives are left untouched.
		while (pool.Count > 0)
		{
			UsePremiumMenuItem script = (UsePremiumMenuItem)pool[0];
			pool.RemoveAt(0);
			Destroy(script.gameObject);
		}
    }
}
