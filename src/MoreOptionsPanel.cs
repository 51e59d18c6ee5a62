/*
 * Runs the options hub. From it the player opens the perk, loot, trophy, migration and settings
 * sub-panels, external pages, support email, daily rewards and the autosave restore. Start and
 * Show both go through Init, which builds the tween handler once and picks one of three promoted
 * games for the icon and its store link. Show then recomputes the three notice badges and replays
 * the slide-in. Each sub-panel button deactivates this object and calls that panel's ShowUI. The
 * settings and migration panels call Show again when they close.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoreOptionsPanel : MonoBehaviour
{        
	/// <summary>
	/// Scroll view of the option list; Show sets its normalizedPosition to (0, 1), which returns
	/// the list to the top each time it opens.
	/// </summary>
	public ScrollRect container;
    public PerkPanel perkPanel;
    public LootPanel lootPanel;
    public TrophyPanel trophyPanel;
    public SoftResetPanel softResetPanel;
    public SettingsPanel settingsPanel;

    public GameObject scrollCanvas;
    public GameObject lootNotice;
    public GameObject softResetNotice;
    public GameObject trophyNotice;
    public Image newGameIcon;
    public Sprite newGameIcon1;
    public Sprite newGameIcon2;
    public Sprite newGameIcon3;

    /// <summary>
    /// Three store links that InitNewGameLink chooses between, each paired with one of the three
    /// icon sprites above.
    /// </summary>
    private string newGameLink1 = "market://details?id=com.studioexample.game1";
    private string newGameLink2 = "market://details?id=com.studioexample.game2";
    private string newGameLink3 = "market://details?id=com.studioexample.game3";

    //flxible local data
    private string newGameLink;
    /// <summary>
    /// Created lazily in Init; a non-null value also marks the panel as already initialised.
    /// </summary>
    private TweenHandler scrollCanvasTweenHandler;

    public void Start()
    {
		Init ();
        Show();
    }

    /// <summary>
    /// Start and Show both call Init, so whichever runs first builds the handler. The null guard
    /// makes later calls return at once, so the promoted game is picked once per panel instance,
    /// not on every showing.
    /// </summary>
    void Init()
    {
        if (scrollCanvasTweenHandler != null)
            return;

        scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
        InitNewGameLink();
    }
	
	void InitNewGameLink()
	{
        // A result of 0 or 1 picks the first or second game; any other value falls to the default
        // branch and picks the third. Icon and link are set in the same branch, so the icon shown
        // always matches the page OnShowNewGame opens.
        switch (MathLibrary.Randomize(0, 2))
		{
		case 0:
            newGameIcon.sprite = newGameIcon1;
            newGameLink = newGameLink1;
            break;
		case 1:
            newGameIcon.sprite = newGameIcon2;
            newGameLink = newGameLink2;
            break;
		default:
            newGameIcon.sprite = newGameIcon3;
            newGameLink = newGameLink3;
            break;
        }
	}
	
	public void Update()
    {
        // Skips ticking until Init has built the handler.
        if(scrollCanvasTweenHandler != null)
            scrollCanvasTweenHandler.Update();
    }
	
    public void Show()
    {
        Init();

        // The badges are recomputed on every Show. The loot badge follows a flag that OnShowLoot
        // clears. The trophy badge shows when medals reach the next trophy's cost. The migration
        // badge shows once the highest unlocked dragon ID is 8 or more.
        lootNotice.SetActive(MainThread.GetInstance().HasNewLoot());
        trophyNotice.SetActive(MainThread.GetInstance().GetMedals() >= TrophyPanel.GetNextTrophyCost());
        softResetNotice.SetActive(MainThread.GetInstance().GetMaxDragonIDUnlocked() >= 8);

        container.normalizedPosition = new Vector2(0, 1);
        // Resets the canvas to its origin, fades alpha from 0 to 1 over 0.25 s, offsets it 100
        // units left and tweens it back to the origin over 0.25 s with the SMOOTH_DEEPER curve.
        scrollCanvasTweenHandler.Stop();
        scrollCanvasTweenHandler.SetToOrigPos();
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION.SMOOTH_DEEPER;
        scrollCanvasTweenHandler.moveDuration = 0.25f;
        scrollCanvasTweenHandler.SetAlpha(0);
        scrollCanvasTweenHandler.SetTargetAlpha(1f, 0.25f);
        scrollCanvasTweenHandler.DisplacePos(-100f, 0f);
        scrollCanvasTweenHandler.GoToOrigPos();
        // Both objects are activated here because the sub-panel handlers deactivate this panel,
        // and Show is how it comes back.
        container.gameObject.SetActive(true);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Starts only a fade to zero alpha over 0.25 s; it does not deactivate anything.
    /// </summary>
    void Hide()
    {
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION.SMOOTH_DEEPER;
        scrollCanvasTweenHandler.SetTargetAlpha(0, 0.25f);
    }

    /// <summary>
    /// Fades the panel out, releases the list item pools, then hands control back to the room view.
    /// </summary>
    public void OnBack()
    {
        AssetManager.PlayClickSFX();
        Hide();
        Cleanup();
        MainThread.GetInstance().GoToRoom();
    }

    /// <summary>
    /// Calls the static Cleanup and DestroyPool of the loot, perk and trophy menu item types, in
    /// that order for each.
    /// </summary>
    public void Cleanup()
    {
        LootMenuItem.Cleanup();
        LootMenuItem.DestroyPool();
        PerkMenuItem.Cleanup();
        PerkMenuItem.DestroyPool();
        TrophyMenuItem.Cleanup();
        TrophyMenuItem.DestroyPool();
    }

    public void OnShowPerks()
    {
        AssetManager.PlayClickSFX();
        gameObject.SetActive(false);
        perkPanel.ShowUI();
    }

    /// <summary>
    /// The new-loot flag is cleared after the loot panel opens, so the loot badge is off at the
    /// next Show.
    /// </summary>
    public void OnShowLoot()
    {
        AssetManager.PlayClickSFX();
        gameObject.SetActive(false);
        lootPanel.ShowUI();

        MainThread mainThread = MainThread.GetInstance();
        mainThread.MarkHasNewLoot(false);
    }

    public void OnShowSoftReset()
    {
        AssetManager.PlayClickSFX();
        gameObject.SetActive(false);
        softResetPanel.ShowUI();
    }

    public void OnShowTrophies()
    {
        AssetManager.PlayClickSFX();
        gameObject.SetActive(false);
        trophyPanel.ShowUI();
    }

    /// <summary>
    /// Unlike the sub-panel buttons, this handler leaves the panel active and lets MainThread
    /// change screens.
    /// </summary>
    public void OnShowTechs()
    {
        AssetManager.PlayClickSFX();
        MainThread mainThread = MainThread.GetInstance();
        mainThread.GoToTechs();
    }

    public void OnShowSettings()
    {
        AssetManager.PlayClickSFX();
        gameObject.SetActive(false);
        settingsPanel.ShowUI();
    }

    /// <summary>
    /// The device's unique identifier goes into the subject line so a support message can be
    /// matched to the player's device.
    /// </summary>
    public void OnEmailSupport()
    {
        AssetManager.PlayClickSFX();

        string uniqueId = SystemInfo.deviceUniqueIdentifier;
        GameDataScript.SendEmail("support@studio.example", "TECH SUPPORT: Dragon Keepers #" + uniqueId, "Enter message here.\n\nNOTE: Please keep the subject the same so we can track your account properly. Thanks!");
    }

    public void OnPrivacy()
    {
        AssetManager.PlayClickSFX();
        Application.OpenURL("http://studio.example/privacy");
    }

    public void OnFacebook()
    {
        AssetManager.PlayClickSFX();
        Application.OpenURL("https://www.facebook.com/ExampleStudioGames");
    }

    public void OnDailyRewards()
    {
        AssetManager.PlayClickSFX();

        MainThread mainThread = MainThread.GetInstance();
        mainThread.ShowDailyRewards();
    }

    public void OnMoreGames()
    {
        AssetManager.PlayClickSFX();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    
    /// <summary>
    /// The last autosave time is read from player data as seconds and converted to a date. If the
    /// key is missing, the current time is shown instead. The shared confirm popup is reparented
    /// under this panel, and confirming calls MainThread.GoToLoadAutosaveScene.
    /// </summary>
    public void OnRestore()
    {
        AssetManager.PlayClickSFX();

        System.DateTime lastUpdatedAutosave = System.DateTime.Now;
        if (GameDataScript.GetInstance().GetPData("_lastUpdatedAutosave") != null)
            lastUpdatedAutosave = MathLibrary.ConvertSecondsToDateTime(double.Parse(GameDataScript.GetInstance().GetPData("_lastUpdatedAutosave")));

        string strTimeAutosaved = lastUpdatedAutosave.ToString("MMMM dd, yyyy H:mm");

        AssetManager assetManager = AssetManager.GetInstance();

        BasicConfirmPopupScript confirmPopupScript = BasicConfirmPopupScript.GetInstance();
        confirmPopupScript.popupIcon.sprite = assetManager.iconEnergy;
        confirmPopupScript.popupTitle.text = "RESTORE AUTOSAVE?";
        confirmPopupScript.popupPortrait.sprite = assetManager.dragonShrinePhoto;
        confirmPopupScript.popupSubtitle.text = "FILE " + strTimeAutosaved + " PST";
        confirmPopupScript.confirmButtonText.text = "RESTORE";
        confirmPopupScript.declineButtonText.text = "CANCEL";
        confirmPopupScript.popupDesc.text = "Are you sure you want to load this autosave file? Your current progress will be lost!";
        // Hides the popup's separate cancel button, leaving the confirm and decline buttons.
        confirmPopupScript.cancelButton.SetActive(false);
        confirmPopupScript.transform.SetParent(this.gameObject.transform);
        confirmPopupScript.gameObject.SetActive(true);
        confirmPopupScript.Show(MainThread.GetInstance().GoToLoadAutosaveScene, null, null);
    }
        

    public void OnCredits()
    {
        AssetManager.PlayClickSFX();
        Application.OpenURL("http://studio.example/creditsdragonkeepers");
    }

    /// <summary>
    /// Tests only the trophy condition, not the loot or migration badges.
    /// </summary>
    public static bool HasNotice()
    {
        return MainThread.GetInstance().GetMedals() >= TrophyPanel.GetNextTrophyCost();
    }

    public void OnShowNewGame()
    {
        // Opens whichever link Init chose for this panel instance.
        Application.OpenURL(newGameLink);
    }
}
