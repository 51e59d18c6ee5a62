/*
 * Shows the settings screen and applies the player's choices. It has music, sound effect,
 * perk-unlock notification and dragon talk toggles, a cloud backup, the version and the social
 * user name. Every toggle writes through GameDataScript or MainThread and then redraws all
 * checkbox pairs from the stored values. ShowUI must run before the tween handler exists. Back
 * hides this panel and reopens the options hub.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsPanel : MonoBehaviour
{
    public GameObject checkboxMusicOn;
    public GameObject checkboxMusicOff;
    public GameObject checkboxSfxOn;
    public GameObject checkboxSfxOff;
    public GameObject checkboxPerksUnlockedNotificationsOn;
    public GameObject checkboxPerksUnlockedNotificationsOff;
    public GameObject checkboxDragonTalkOn;
    public GameObject checkboxDragonTalkOff;
    public Text socialIDText;
    public Text socialUsernameText;

    public GameObject scrollCanvas;
    public MoreOptionsPanel moreOptionsPanel;
    public Text versionText;

    //flexible local data
    private TweenHandler scrollCanvasTweenHandler;

    /// <summary>
    /// Set while a cloud save is in progress so repeated taps start only one upload; both result
    /// callbacks clear it.
    /// </summary>
    private bool bSavingToCloud;

    public void Start()
    {
        versionText.text = "Ver. " + MainThread.VERSION;

        MainThread mainThread = MainThread.GetInstance();
        // When no social user name is available, the text field keeps whatever it already shows.
        if (mainThread.GetSocialUserName() != null)
        {
            socialUsernameText.text = mainThread.GetSocialUserName();
        }
    }

    public void Update()
    {
        scrollCanvasTweenHandler.Update();
    }

    /// <summary>
    /// Builds the tween handler on first use only.
    /// </summary>
    public void Init()
    {
        if (scrollCanvasTweenHandler == null)
            scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
    }

    /// <summary>
    /// The panel is activated before the checkboxes are redrawn. After a 0.15 s delay the canvas
    /// fades from 0 to 1 alpha over 0.25 s and slides from 100 units left back to its origin over
    /// 0.5 s on a quadratic curve. ResetOrigPos runs before SetToOrigPos so the origin is
    /// re-captured.
    /// </summary>
    public void ShowUI()
    {
        Init();

        gameObject.SetActive(true);
        UpdateSettingsCheckboxes();

        scrollCanvasTweenHandler.SetDelay(0.15f);
        scrollCanvasTweenHandler.ResetOrigPos();
        scrollCanvasTweenHandler.SetToOrigPos();
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION.QUADRATIC;
        scrollCanvasTweenHandler.moveDuration = 0.5f;
        scrollCanvasTweenHandler.SetAlpha(0);
        scrollCanvasTweenHandler.SetTargetAlpha(1f, 0.25f);
        scrollCanvasTweenHandler.DisplacePos(-100f, 0f);
        scrollCanvasTweenHandler.GoToOrigPos();
    }

    public void OnToggleMusic()
    {
        AssetManager.PlayClickAltSFX();

        GameDataScript gameDataScript = GameDataScript.GetInstance();
        // Flips the stored flag, then reads it back to decide whether to start or stop background
        // music.
        gameDataScript.SetBGMEnabled(!GameDataScript.BGM_ENABLED);
        UpdateSettingsCheckboxes();

        if (GameDataScript.BGM_ENABLED)
        {
            BGMManager.GetInstance().Play();
        }
        else
        {
            BGMManager.GetInstance().Stop();
        }
    }

    public void OnToggleSFX()
    {
        GameDataScript gameDataScript = GameDataScript.GetInstance();
        gameDataScript.SetSFXEnabled(!GameDataScript.SFX_ENABLED);
        UpdateSettingsCheckboxes();

        // Unlike the other toggles, the click plays after the setting has changed.
        AssetManager.PlayClickAltSFX();
    }

    /// <summary>
    /// Each setting has an on and an off object set to opposite states, so exactly one of each pair
    /// is visible.
    /// </summary>
    private void UpdateSettingsCheckboxes()
    {
        MainThread mainThread = MainThread.GetInstance();

        checkboxMusicOn.SetActive(GameDataScript.BGM_ENABLED);
        checkboxMusicOff.SetActive(!GameDataScript.BGM_ENABLED);
        checkboxSfxOn.SetActive(GameDataScript.SFX_ENABLED);
        checkboxSfxOff.SetActive(!GameDataScript.SFX_ENABLED);

        checkboxPerksUnlockedNotificationsOn.SetActive(mainThread.IsPerksUnlockedNotificationsEnabled());
        checkboxPerksUnlockedNotificationsOff.SetActive(!mainThread.IsPerksUnlockedNotificationsEnabled());

        checkboxDragonTalkOn.SetActive(mainThread.IsTalkEnabled());
        checkboxDragonTalkOff.SetActive(!mainThread.IsTalkEnabled());
    }

    public void OnTogglePerksUnlockedNotifications()
    {
        AssetManager.PlayClickAltSFX();
        SetPerksUnlockedNotifications(!MainThread.GetInstance().IsPerksUnlockedNotificationsEnabled());
    }

    /// <summary>
    /// Public so callers other than the toggle can set the value; the checkboxes are redrawn either
    /// way.
    /// </summary>
    public void SetPerksUnlockedNotifications(bool bEnabled)
    {
        MainThread mainThread = MainThread.GetInstance();
        mainThread.SetPerksUnlockedNotificationsEnabled(bEnabled);

        UpdateSettingsCheckboxes();
    }

    public void OnToggleDragonTalk()
    {
        AssetManager.PlayClickAltSFX();
        SetDragonTalk(!MainThread.GetInstance().IsTalkEnabled());
    }

    public void SetDragonTalk(bool bEnabled)
    {
        MainThread mainThread = MainThread.GetInstance();
        mainThread.SetTalkEnabled(bEnabled);

        UpdateSettingsCheckboxes();
    }

    public void OnBack()
    {
        AssetManager.PlayClickSFX();
        HideUI();
        moreOptionsPanel.Show();
    }

    /// <summary>
    /// Stops the canvas tween before deactivating so it does not continue from a stale state on the
    /// next ShowUI.
    /// </summary>
    public void HideUI()
    {
        scrollCanvasTweenHandler.Stop();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The flag is raised before SaveAutosave is called, so a tap during the upload returns early.
    /// </summary>
    public void SyncToCloudSave()
    {
        if (bSavingToCloud)
            return;

        bSavingToCloud = true;
        
        MainThread.GetInstance().SaveAutosave(false, OnCloudSaveSuccess, OnCloudSaveFail);
        AssetManager.PlayClickSFX();
    }

    /// <summary>
    /// Success popup is parented under this panel, then the busy flag is cleared so another upload
    /// can start.
    /// </summary>
    void OnCloudSaveSuccess(WWW data)
    {
        AssetManager assetManager = AssetManager.GetInstance();

        BasicPopupScript popupScript = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "UPLOADING TO CLOUD", assetManager.iconEnergy, assetManager.dragonShrinePhoto, "UPLOADING SAVE SUCCESSFUL", "Your save file has been backed up in the cloud.");
        popupScript.transform.SetParent(this.gameObject.transform);
        popupScript.gameObject.SetActive(true);
        popupScript.Show();

        bSavingToCloud = false;
    }

    /// <summary>
    /// Same flow as success but with the failure photo and message; the flag is cleared here too so
    /// the player can retry.
    /// </summary>
    void OnCloudSaveFail(WWW data)
    {
        AssetManager assetManager = AssetManager.GetInstance();

        BasicPopupScript popupScript = MainThread.MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "UPLOADING TO CLOUD", assetManager.iconEnergy, assetManager.failQuestPhoto, "UPLOADING HAS FAILED", "Please make sure your internet is working properly. Otherwise, please try again later.");
        popupScript.transform.SetParent(this.gameObject.transform);
        popupScript.gameObject.SetActive(true);
        popupScript.Show();

        bSavingToCloud = false;
    }
}
