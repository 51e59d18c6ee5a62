/*
 * Runs the artifact screen, where medallions buy random artifacts, upgrade owned ones, and where
 * gems recycle them. ShowUI rebuilds the list through Init, fills the currency texts and slides
 * the list and description in. Init returns earlier rows to the pool and lays out one row per
 * owned trophy, then sizes the scroll canvas. Each purchase, upgrade or recycle first shows a
 * confirm popup and stores its target in fields. The popup's confirm callback (AddNewTrophy,
 * UpgradeTrophy or RecycleTrophy) then changes MainThread state, recalculates and refreshes the
 * rows. Each row reads bRecycleMode in its Refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TrophyPanel : MonoBehaviour
{
    /// <summary>
    /// Layout in local units: the first row sits at y -275, each further row 180 lower, and
    /// two-column rows sit 325 either side of centre.
    /// </summary>
    public const int START_Y = -275;
    public const int INTERVAL_Y = -180;
    public const int INTERVAL_X = 325;

    public Text totalMedalsText;
    public Text totalGemsText;
    public Text totalArtifactsText;
    public Text descriptionText;
    public Text newTrophyCostText;
    public Text confirmPopupDesc;

    public GameObject buyTrophyButton;

    public GameObject descriptionObj;
    public GameObject scrollCanvas;
    public GameObject newTrophyNoticeBadge;
    private TweenHandler scrollCanvasTweenHandler;
    private TweenHandler descriptionObjTweenHandler;

    public ScrollRect container;

    public MoreOptionsPanel moreOptionsPanel;

    /// <summary>
    /// Shared by the upgrade and recycle flows; whichever popup was opened last decides which
    /// trophy the confirm callback acts on.
    /// </summary>
    private int upgradeTrophyID;
    private double upgradeTrophyCost;
    private TrophyMenuItem upgradeTrophyItem;

    /// <summary>
    /// Public because every TrophyMenuItem.Refresh reads it to choose its buttons.
    /// </summary>
    public bool bRecycleMode = false;

    private List<TrophyMenuItem> trophyItems = new List<TrophyMenuItem>();
    /// <summary>
    /// The shown code never changes this from 1; the multi-column branches in Init apply only when
    /// it is above 1.
    /// </summary>
    private int itemsPerRow = 1;

    public void Update() {
        // Both handlers are created together in Init, so checking one is enough.
        if (scrollCanvasTweenHandler != null) {
            scrollCanvasTweenHandler.Update();
            descriptionObjTweenHandler.Update();
        }
    }

    public void Init() {
        TrophyMenuItem.InitPool();
        if(scrollCanvasTweenHandler == null) {
            scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
            descriptionObjTweenHandler = new TweenHandler(descriptionObj);
        }

        float startY = START_Y;
        // Reuses the first existing row's y as the start, keeping the list where it was when
        // rebuilt.
        if(trophyItems.Count > 0) {
            startY = trophyItems[0].transform.localPosition.y;
        }

        for(int i = 0; i < trophyItems.Count; i++) {
            // Removing each row from actives before HideUI matters because HideUI only adds it
            // back to the pool.
            trophyItems[i].gameObject.transform.SetParent(null);
            TrophyMenuItem.actives.Remove(trophyItems[i]);
            trophyItems[i].HideUI();
        }
        trophyItems.Clear();

        bRecycleMode = false;

        // The badge shows whenever the medals cover the next purchase.
        newTrophyNoticeBadge.SetActive(MainThread.GetInstance().GetMedals() >= GetNextTrophyCost());

        MainThread mainThread = MainThread.GetInstance();
        Dictionary<int, int> trophies = mainThread.GetTrophies();
        int count = 0;
        // Keys are trophy IDs; the values are not used for layout.
        foreach(KeyValuePair<int, int> kvp in trophies) {
            int trophyID = kvp.Key;
            // IDs with no data are skipped and take no layout slot.
            if(TrophyDB.GetInstance().GetTrophyData(trophyID) == null) {
                continue;
            }

            float posX = 0;
            if(itemsPerRow > 1) {
                // With two per row, count 0 gives (0 - 1) * 325 = -325 and count 1 gives (2 - 1) *
                // 325 = 325.
                posX = (count % itemsPerRow * 2 - 1) * INTERVAL_X;
            }

            // Single column: count 2 gives -275 + 2 * -180 = -635.
            float posY = startY + count * INTERVAL_Y;
            if(itemsPerRow > 1) {
                posY = startY + (count / itemsPerRow) * INTERVAL_Y;
            }
            TrophyMenuItem trophyItem = TrophyMenuItem.GetInstance();
            trophyItem.trophyPanel = this;
            trophyItem.gameObject.transform.SetParent(scrollCanvas.transform);
            trophyItem.SetTrophyID(trophyID);
            trophyItem.gameObject.transform.localScale = Vector3.one;
            trophyItem.gameObject.transform.localPosition = new Vector2(posX, posY);
            trophyItem.gameObject.SetActive(true);
            trophyItems.Add(trophyItem);
            count++;
        }

        // With no valid trophies, an inactive placeholder row for trophy 1 is still added and
        // counted toward the canvas height.
        if(count < 1) {
            float posX = 0;
            float posY = startY + count * INTERVAL_Y;
            TrophyMenuItem trophyItem = TrophyMenuItem.GetInstance();
            trophyItem.trophyPanel = this;
            trophyItem.gameObject.transform.SetParent(scrollCanvas.transform);
            trophyItem.SetTrophyID(1);
            trophyItem.gameObject.transform.localScale = Vector3.one;
            trophyItem.gameObject.transform.localPosition = new Vector2(posX, posY);
            trophyItem.gameObject.SetActive(false);
            trophyItems.Add(trophyItem);
            count++;
        }
        // Sizes the canvas for at least four rows, e.g. 525 + 180 * 4 = 1245 when itemsPerRow is 1.
        count = Mathf.Max(4, count);

        // Integer division: with two per row and count 5, -180 * 5 / 2 = -450, so the height is
        // 525 + 450 = 975.
        scrollCanvas.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 525 + Mathf.Abs(INTERVAL_Y * count / itemsPerRow));
    }

    /// <summary>
    /// Cost depends on how many trophies are already owned.
    /// </summary>
    public static double GetNextTrophyCost() {
        MainThread mainThread = MainThread.GetInstance();
        return TrophyDB.GetInstance().GetNextTrophyCost(mainThread.GetTrophies().Count);
    }

    public void ShowUI() {
        Init();
        bRecycleMode = false;

        MainThread mainThread = MainThread.GetInstance();
        totalMedalsText.text = "" + MainThread.formatLongCurrency(mainThread.GetMedals());
        totalGemsText.text =  "" + MainThread.formatLongCurrency(mainThread.GetGems());
        newTrophyCostText.text = "" + MainThread.formatTinyCurrency(GetNextTrophyCost());
        totalArtifactsText.text = mainThread.GetTrophies().Count + "/" + TrophyDB.MAX_TROPHIES + " OBTAINED";
        buyTrophyButton.SetActive(mainThread.GetTrophies().Count < TrophyDB.MAX_TROPHIES);

        // (0, 1) scrolls the list to its top.
        container.normalizedPosition = new Vector2(0, 1);

        gameObject.SetActive(true);

        // The list fades in over 0.25 s and slides from 100 units left back to its original
        // position over 0.5 s, after a 0.15 s delay.
        scrollCanvasTweenHandler.SetDelay(0.15f);
        scrollCanvasTweenHandler.ResetOrigPos();
        scrollCanvasTweenHandler.SetToOrigPos();
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
        scrollCanvasTweenHandler.moveDuration = 0.5f;
        scrollCanvasTweenHandler.SetAlpha(0);
        scrollCanvasTweenHandler.SetTargetAlpha(1, 0.25f);
        scrollCanvasTweenHandler.DisplacePos(-100, 0);
        scrollCanvasTweenHandler.GoToOrigPos();

        ShowDescription();
    }

    public void ShowDescription() {
        descriptionObjTweenHandler.transition = TweenHandler.TRANSITION_LERP;
        descriptionObjTweenHandler.moveDuration = 0.25f;
        descriptionObjTweenHandler.SetToOrigPos();
        // The description starts 200 units above its original position and lerps back over 0.25 s.
        descriptionObjTweenHandler.DisplacePos(0, 200);
        descriptionObjTweenHandler.GoToOrigPos();
    }

    public void OnBack() {
        AssetManager.PlayClickSFX();

        HideUI();
        moreOptionsPanel.Show();
    }

    public void HideUI() {
        // Stops the list tween before deactivating the panel, so it does not resume on the next
        // show.
        scrollCanvasTweenHandler.Stop();

        gameObject.SetActive (false);
    }

    public void OnAddNewTrophy() {
        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        // The cost here is only for the check and the text; AddNewTrophy reads it again when the
        // purchase is confirmed.
        double trophyCost = TrophyDB.GetInstance().GetNextTrophyCost(mainThread.GetTrophies().Count);
        if(mainThread.GetMedals() < trophyCost) {
            AssetManager.PlayClickAltSFX();
            BasicPopupScript popup = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "NOT ENOUGH MEDALLIONS", assetManager.iconMedal, assetManager.failQuestPhoto, "NEED " + MainThread.formatShortCurrency(trophyCost) + " MEDALLIONS", "Migrate more dragons in order to gain more medals.");
            popup.transform.SetParent(gameObject.transform);
            popup.gameObject.SetActive(true);
            popup.Show(null, null);
            return;
        }

        AssetManager.PlayClickSFX();
        BasicConfirmPopupScript popup2 = BasicConfirmPopupScript.GetInstance();
        popup2.popupIcon.sprite = assetManager.iconMedal;
        popup2.popupTitle.text = "MEDALLION EXCHANGE";
        popup2.popupPortrait.sprite = assetManager.freeMedalPhoto;
        popup2.popupSubtitle.text = "ADD A NEW ARTIFACT";
        popup2.confirmButtonText.text = "OKAY";
        popup2.declineButtonText.text = "BACK";
        popup2.popupDesc.text = "Exchange <color=#00FF00>" + MainThread.formatShortCurrency(trophyCost) + " Medallions</color> for a new artifact?";
        popup2.transform.SetParent(gameObject.transform);
        popup2.cancelButton.SetActive(false);
        popup2.gameObject.SetActive(true);
        popup2.Show(AddNewTrophy, null, null);
    }

    public void OnUpgradeTrophy(int trophyID, int level, string trophyName, double cost, TrophyMenuItem trophyItem) {
        // Stored for the UpgradeTrophy callback. The cost is the value the row computed at its
        // last Refresh.
        upgradeTrophyID = trophyID;
        upgradeTrophyCost = cost;
        upgradeTrophyItem = trophyItem;

        AssetManager.PlayClickSFX();
        AssetManager assetManager = AssetManager.GetInstance();
        BasicConfirmPopupScript popup = BasicConfirmPopupScript.GetInstance();
        popup.popupIcon.sprite = assetManager.iconMedal;
        popup.popupTitle.text = "UPGRADE ARTIFACT?";
        popup.popupPortrait.sprite = assetManager.freeMedalPhoto;
        popup.popupSubtitle.text = trophyName.ToUpper() + " LV." + level;
        popup.confirmButtonText.text = "OKAY";
        popup.declineButtonText.text = "BACK";
        popup.popupDesc.text = "Spend <color=#00FF00>" + MainThread.formatShortCurrency(cost) + " Medallions</color> to upgrade this artifact?";
        popup.transform.SetParent(gameObject.transform);
        popup.cancelButton.SetActive(false);
        popup.gameObject.SetActive(true);
        popup.Show(UpgradeTrophy, null, null);
    }

    public void OnToggleRecycle() {
        AssetManager.PlayClickSFX();

        bRecycleMode = !bRecycleMode;
        if(bRecycleMode) {
            descriptionText.text = "If you don't like a particular artifact, you can <color=#FF0000>Recycle</color> it to refund your <color=#F8E544>Medallions</color> and spend it on another artifact.";
        } else {
            descriptionText.text = "Exchange <color=#F8E544>Medallions</color> that you get from <color=#6652FF>Migrating Dragons</color> to obtain powerful artifacts that provide lots of bonuses!";
        }

        for (int i = 0; i < trophyItems.Count; i++) {
            trophyItems[i].Refresh();
        }

        ShowDescription();
    }

    public void AddNewTrophy() {
        MainThread mainThread = MainThread.GetInstance();
        TrophyDB trophyDB = TrophyDB.GetInstance();

        // Read before UpgradeTrophy adds the new trophy, because the price depends on the owned
        // count.
        double trophyCost = trophyDB.GetNextTrophyCost(mainThread.GetTrophies().Count);
        AssetManager.PlayAchievementSFX();
        // Rolls the trophy ID before charging medals; UpgradeTrophy is then applied to the rolled
        // ID.
        int newTrophy = trophyDB.RollForTrophy();
        mainThread.AddMedals(-trophyCost);
        mainThread.UpgradeTrophy(newTrophy);
        mainThread.Recalculate(false);
        TrophyData data = trophyDB.GetTrophyData(newTrophy);

        AssetManager assetManager = AssetManager.GetInstance();
        BasicPopupScript popup = BasicPopupScript.GetInstance();
        popup.popupIcon.sprite = assetManager.iconMedal;
        popup.popupTitle.text = "GOT NEW ARTIFACT";
        popup.popupPortrait.sprite = assetManager.startQuestPhoto;
        popup.popupSubtitle.text = data.name.ToUpper();
        popup.popupDesc.text = "With this artifact, your dragons feel like they have become more powerful!";
        popup.transform.SetParent(gameObject.transform);
        popup.gameObject.SetActive(true);
        popup.Show(null, null);

        // ShowUI calls Init as well, so the list is rebuilt twice here.
        Init();
        ShowUI();
    }

    public void UpgradeTrophy() {
        AssetManager.PlayAchievementSFX();
        MainThread mainThread = MainThread.GetInstance();
        mainThread.AddMedals(-upgradeTrophyCost);
        mainThread.UpgradeTrophy(upgradeTrophyID);
        mainThread.Recalculate(false);

        // Refreshes every row, because a lower balance can switch other rows' upgrade buttons off.
        for (int i = 0; i < trophyItems.Count; i++) {
            trophyItems[i].Refresh();
        }

        totalMedalsText.text = "" + MainThread.formatLongCurrency(mainThread.GetMedals());
    }

    public void OnRecycleTrophy(int trophyID, int level, string trophyName) {
        AssetManager assetManager = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();

        if(mainThread.GetGems() < TrophyData.RECYCLE_COST) {
            AssetManager.PlayClickSFX();
            BasicPopupScript popup = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "NOT ENOUGH GEMS", assetManager.iconGems, assetManager.freeRubyPhoto, "NEEDS " + MainThread.formatShortCurrency(TrophyData.RECYCLE_COST) + " GEMS", "You need more gems to recycle this trophy.");
            popup.transform.SetParent( gameObject.transform );
            popup.gameObject.SetActive(true);
            popup.Show(null, null);
            return;
        }

        // Only the ID is kept; RecycleTrophy does not need the level.
        upgradeTrophyID = trophyID;

        AssetManager.PlayClickAltSFX();
        BasicConfirmPopupScript popup2 = BasicConfirmPopupScript.GetInstance();
        popup2.popupIcon.sprite = assetManager.iconMedal;
        popup2.popupTitle.text = "RECYCLE ARTIFACT?";
        popup2.popupPortrait.sprite = assetManager.dragonShrinePhoto;
        popup2.popupSubtitle.text = trophyName.ToUpper() + " LV." + level;
        popup2.confirmButtonText.text = "OKAY";
        popup2.declineButtonText.text = "BACK";
        // The refund shown is computed from the trophy's level and the number of trophies owned.
        popup2.popupDesc.text = "Spend <color=magenta>" + TrophyData.RECYCLE_COST + " gems</color> to get <color=#00FF00>" + MainThread.formatShortCurrency( TrophyData.GetRecycleRefund(level, mainThread.GetTrophies().Count) ) + " Medallions</color> back?";
        popup2.transform.SetParent(gameObject.transform);
        popup2.cancelButton.SetActive(false);
        popup2.gameObject.SetActive(true);
        popup2.Show(RecycleTrophy, null, null);
    }

    public void RecycleTrophy() {
        AssetManager.PlayClickAltSFX();
        MainThread mainThread = MainThread.GetInstance();
        // Recycles the trophy, charges RECYCLE_COST gems, then recalculates. Init and ShowUI
        // rebuild the list without the recycled row.
        mainThread.RecycleTrophy(upgradeTrophyID);
        mainThread.AddGems(-TrophyData.RECYCLE_COST);
        mainThread.Recalculate();

        bRecycleMode = false;
        Init();
        ShowUI();
    }

    /// <summary>
    /// Returns the row from the last OnUpgradeTrophy call, or null if none has occurred.
    /// </summary>
    public TrophyMenuItem GetTrophyMenuItem() {
        return upgradeTrophyItem;
    }
}
