/*
 * Runs the migration screen, a soft reset that turns progress into medallions. Refresh fills in
 * the medal breakdown and unlocks the two reset buttons once dragon 8 reaches level 1. A normal
 * migration goes through a confirm popup and calls PerformSoftReset(true). A special one first
 * checks and spends gems, then calls PerformSoftReset(false). Both then show a result popup and
 * call Refresh. Init must run before Update does anything, and ShowUI is what calls it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoftResetPanel : MonoBehaviour
{
    /// <summary>
    /// Special migration costs the base plus a fixed amount for each previous reset, in gems.
    /// </summary>
    public const double SPECIAL_MIGRATION_BASE_COST = 100;
    public const double SPECIAL_MIGRATION_COST_PER_BATCH = 20;

    public GameObject descriptionObj;
    public GameObject scrollCanvas;
    public GameObject lockButton;
    public GameObject normalResetButton;
    public GameObject specialResetButton;
    public MoreOptionsPanel moreOptionsPanel;
    public Text totalMedalsText;
    public Text totalGemsText;
    public Text batchNumberText;

    public Text totalDragonsAdoptedBonusLabel;
    public Text totalDragonsAdoptedBonusText;

    public Text totalStoneLevelsBonusLabel;
    public Text totalStoneLevelsBonusText;

    public Text totalDragonLevelsBonusLabel;
    public Text totalDragonLevelsBonusText;

    public Text questsCompletedLabel;
    public Text questsCompletedText;

    public Text bonusMedalsLabel;
    public Text bonusMedalsText;

    public Text totalMedalsOnClaimText;
    public Text specialMigrationCostText;

    //flexible local data
    private TweenHandler scrollCanvasTweenHandler;
    private TweenHandler descriptionObjTweenHandler;

    public void Update()
    {
        // Init creates both handlers together, so one null test covers both.
        if (scrollCanvasTweenHandler != null)
        {
            scrollCanvasTweenHandler.Update();
            descriptionObjTweenHandler.Update();
        }
    }

    public void Init()
    {
        if (scrollCanvasTweenHandler == null)
        {
            scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
            descriptionObjTweenHandler = new TweenHandler(descriptionObj);
        }
    }

    public void ShowUI()
    {
        Init();
        // Refresh runs before activation, so the panel opens with current values.
        Refresh();
        gameObject.SetActive(true);

        // Same entrance as the settings panel. After a 0.15 s delay it fades in over 0.25 s and
        // slides from 100 units left to its origin over 0.5 s.
        scrollCanvasTweenHandler.SetDelay(0.15f);
        scrollCanvasTweenHandler.ResetOrigPos();
        scrollCanvasTweenHandler.SetToOrigPos();
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION.QUADRATIC;
        scrollCanvasTweenHandler.moveDuration = 0.5f;
        scrollCanvasTweenHandler.SetAlpha(0);
        scrollCanvasTweenHandler.SetTargetAlpha(1f, 0.25f);
        scrollCanvasTweenHandler.DisplacePos(-100f, 0f);
        scrollCanvasTweenHandler.GoToOrigPos();

        ShowDescription();
    }

    void Refresh()
    {
        MainThread mainThread = MainThread.GetInstance();
        // The reset buttons unlock when dragon 8 has level 1 or more; otherwise only the lock
        // button shows.
        if (mainThread.GetDragonLevel(8) >= 1)
        {
            lockButton.SetActive(false);
            normalResetButton.SetActive(true);
            specialResetButton.SetActive(true);
        }
        else
        {
            lockButton.SetActive(true);
            normalResetButton.SetActive(false);
            specialResetButton.SetActive(false);
        }

        totalMedalsText.text = "" + MainThread.formatLongCurrency(mainThread.GetMedals());
        totalGemsText.text = "" + MainThread.formatLongCurrency(mainThread.GetGems());
        // The batch number is the reset count plus one, padded to three digits. For example, 2
        // resets gives "003", and 1234 resets gives "1235".
        batchNumberText.text = "MIGRATORY BATCH #" + string.Format("{0:#000}", mainThread.GetTotalSoftResets() + 1);

        totalDragonsAdoptedBonusLabel.text = "Total Dragons Adopted: " + mainThread.GetTotalDragons();
        totalDragonsAdoptedBonusText.text = "" + MainThread.formatLongCurrency(mainThread.GetTotalDragonsMedalBonus());

        totalStoneLevelsBonusLabel.text = "Per 50 Mana Stone Levels: " + "(Total Lv." + mainThread.GetTotalStoneLevels() + ")";
        totalStoneLevelsBonusText.text = "" + MainThread.formatLongCurrency(mainThread.GetTotalStoneLevelsMedalBonus());

        totalDragonLevelsBonusLabel.text = "Per 150 Dragon Levels: " + "(Total Lv." + mainThread.GetTotalDragonLevels() + ")";
        totalDragonLevelsBonusText.text = "" + MainThread.formatLongCurrency(mainThread.GetTotalDragonLevelsMedalBonus());

        questsCompletedLabel.text = "Quests Completed: " + mainThread.GetQuestsCompleted();
        questsCompletedText.text = "" + MainThread.formatLongCurrency(mainThread.GetQuestsCompletedMedalBonus());

        bonusMedalsLabel.text = "Treasure Hunter Arcane Bonus: " + "+" + mainThread.GetTechMedalBonus() + "%";
        bonusMedalsText.text = "" + MainThread.formatLongCurrency(mainThread.GetTechMedalBonusMedals());

        totalMedalsOnClaimText.text = "" + MainThread.formatLongCurrency(mainThread.GetTotalMedalsOnClaim());
        // The cost is recomputed from the current reset count each Refresh.
        specialMigrationCostText.text = "Special Migration" + "\n" + GetSpecialMigrationCost() + "   ";
    }

    public void ShowDescription()
    {
        // Snaps the description to its origin, offsets it 200 units on y, and tweens it back over
        // 0.25 s on a quadratic curve.
        descriptionObjTweenHandler.transition = TweenHandler.TRANSITION.QUADRATIC;
        descriptionObjTweenHandler.moveDuration = 0.25f;
        descriptionObjTweenHandler.SetToOrigPos();
        descriptionObjTweenHandler.DisplacePos(0f, 200f);
        descriptionObjTweenHandler.GoToOrigPos();
    }

    public void OnBack()
    {
        AssetManager.PlayClickSFX();
        HideUI();
        moreOptionsPanel.Show();
    }

    public void HideUI()
    {
        scrollCanvasTweenHandler.Stop();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Explains the lock with a popup parented under this panel.
    /// </summary>
    public void OnTapLock()
    {
        AssetManager.PlayClickAltSFX();

        AssetManager assetManager = AssetManager.GetInstance();

        BasicPopupScript popupScript = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.INFO, "GET MORE DRAGONS", assetManager.iconMedal, assetManager.startQuestPhoto, "NEEDS " + DragonData.MINIMUM_UNITS_TO_SOFT_RESET + " DRAGONS", "You need more dragons in order to perform a migration.");
        popupScript.transform.SetParent(this.gameObject.transform);
        popupScript.gameObject.SetActive(true);
        popupScript.Show();
    }

    /// <summary>
    /// For example, with 0 resets the cost is 100 gems, and with 3 resets it is 100 + 3 × 20 = 160.
    /// </summary>
    public double GetSpecialMigrationCost()
    {
        MainThread mainThread = MainThread.GetInstance();
        return SPECIAL_MIGRATION_BASE_COST + mainThread.GetTotalSoftResets() * SPECIAL_MIGRATION_COST_PER_BATCH;
    }

    public void OnTapSpecialMigration()
    {
        AssetManager.PlayClickSFX();

        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        double cost = GetSpecialMigrationCost();

        // With too few gems, only an information popup is shown and nothing is spent.
        if (mainThread.GetGems() < cost)
        {
            //notify
            BasicPopupScript popupScript2 = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.INFO, "NEED MORE GEMS", assetManager.iconGems, assetManager.freeRubyPhoto, "NEEDS " + cost + " GEMS", "You need more gems in order to perform a SPECIAL MIGRATION.");
            popupScript2.transform.SetParent(this.gameObject.transform);
            popupScript2.gameObject.SetActive(true);
            popupScript2.Show();
        }
        else //ask for confirmation
        {
            BasicConfirmPopupScript confirmPopupScript = BasicConfirmPopupScript.GetInstance();
            confirmPopupScript.popupIcon.sprite = assetManager.iconMedal;
            confirmPopupScript.popupTitle.text = "SPECIAL MIGRATION";
            confirmPopupScript.popupPortrait.sprite = assetManager.startQuestPhoto;
            confirmPopupScript.popupSubtitle.text = "MIGRATE + KEEP ALL DRAGONS";
            confirmPopupScript.confirmButtonText.text = "COLLECT NOW";
            confirmPopupScript.declineButtonText.text = "CANCEL";
            confirmPopupScript.popupDesc.text = "Spend <color=magenta>" + cost + " gems</color> to collect <color=#00FF00>" + mainThread.GetTotalMedalsOnClaim() + " Medallions</color> now? You get to keep all your dragons~";
            confirmPopupScript.transform.SetParent(this.gameObject.transform);
            confirmPopupScript.cancelButton.SetActive(false);
            confirmPopupScript.gameObject.SetActive(true);
            // Confirming calls OnSpecialMigration; the gem check there repeats because the balance
            // can change before the player confirms.
            confirmPopupScript.Show(OnSpecialMigration);
        }
    }
    
    void OnSpecialMigration()
    {
        AssetManager.PlayAchievementAltSFX();

        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        //continue only if gems are sufficient
        double cost = GetSpecialMigrationCost();

        // Returns without spending or resetting if gems no longer cover the cost.
        if (mainThread.GetGems() < cost)
            return;

        // Gems are deducted before the reset, and the medals returned by PerformSoftReset are
        // shown in the popup.
        mainThread.AddGems(-cost);

        double medals = mainThread.PerformSoftReset(false);
        BasicPopupScript popupScript = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.SUCCESS, "MIGRATION COMPLETE", assetManager.iconMedal, assetManager.freeMedalPhoto, "GOT " + MainThread.formatShortCurrency(medals) + " MEDALLIONS", "Your SPECIAL MIGRATION was a success! Go buy some new artifacts with the medallions~");
        popupScript.transform.SetParent(this.gameObject.transform);
        popupScript.gameObject.SetActive(true);
        popupScript.Show();

        // Redraws the totals, batch number and cost after the reset.
        Refresh();
    }

    /// <summary>
    /// No gem check is needed here; confirming calls OnNormalMigration.
    /// </summary>
    public void OnTapNormalMigration()
    {
        AssetManager.PlayClickSFX();

        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();
        
        BasicConfirmPopupScript confirmPopupScript = BasicConfirmPopupScript.GetInstance();
        confirmPopupScript.popupIcon.sprite = assetManager.iconMedal;
        confirmPopupScript.popupTitle.text = "NORMAL MIGRATION";
        confirmPopupScript.popupPortrait.sprite = assetManager.startQuestPhoto;
        confirmPopupScript.popupSubtitle.text = "PERFORM DRAGON MIGRATION";
        confirmPopupScript.confirmButtonText.text = "COLLECT NOW";
        confirmPopupScript.declineButtonText.text = "CANCEL";
        confirmPopupScript.popupDesc.text = "Collect <color=#00FF00>" + mainThread.GetTotalMedalsOnClaim() + " Medallions</color> now? All your dragons will <color=red>REVERT BACK TO LV.0!</color>";
        confirmPopupScript.transform.SetParent(this.gameObject.transform);
        confirmPopupScript.cancelButton.SetActive(false);
        confirmPopupScript.gameObject.SetActive(true);
        confirmPopupScript.Show(OnNormalMigration);
    }
    
    void OnNormalMigration()
    {
        AssetManager.PlayAchievementAltSFX();

        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        // Passes true, where the special path passes false; the popup text says dragons revert to
        // level 0 here and are kept on the special path.
        double medals = mainThread.PerformSoftReset(true);
        BasicPopupScript popupScript = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.SUCCESS, "MIGRATION COMPLETE", assetManager.iconMedal, assetManager.freeMedalPhoto, "GOT " + MainThread.formatShortCurrency(medals) + " MEDALLIONS", "Your dragons have migrated to distant lands! Go buy some new artifacts with the medallions~");
        popupScript.transform.SetParent(this.gameObject.transform);
        popupScript.gameObject.SetActive(true);
        popupScript.Show();

        Refresh();
    }
}
