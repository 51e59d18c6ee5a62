/*
 * Offers a rewarded video ad that grants a timed boost to mana production. Update counts time, and
 * every CHECK_TIMEOUT seconds, outside tutorial mode and once the cooldown has run out, it calls
 * Check. Check hides the button if no ad is loaded, leaves it as it is when more than four boosts
 * are already stacked, and otherwise pops it in with a scale tween. A tap opens a confirm popup,
 * and confirming plays the ad. OnAdComplete grants the boost only while bHasReward is still set,
 * then ResetCooldown hides the button for BOOSTER_COOLDOWN seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BoosterButtonScript : MonoBehaviour
{
    public const int CHECK_TIMEOUT = 15;
    public const int BOOSTER_COOLDOWN = 60;
    public const int BOOSTER_EFFECT_DURATION = 3600;

    public GameObject boosterButtonContainer;
    public RoomScript roomScript;

    /// <summary>
    /// Static, so every instance shares it: a reset by one instance suppresses Check in all of them
    /// until it drains back to zero.
    /// </summary>
    static float cooldown = 0;

    private TweenHandler tweenHandler;
    private MainThread mainThread;
    private VideoAdHandler videoAdHandler;
    /// <summary>
    /// Seconds since the last check, reset to zero every CHECK_TIMEOUT seconds.
    /// </summary>
    private float counter;
    /// <summary>
    /// Set only by OnConfirm and cleared on tap, on ad failure and on a granted reward, so a
    /// completion callback without a fresh confirmation grants nothing.
    /// </summary>
    private bool bHasReward;

    private void Awake() {
        tweenHandler = new TweenHandler(gameObject);
    }

    private void Start() {
        mainThread = MainThread.GetInstance();
        videoAdHandler = mainThread.GetVideoAdHandler();
        boosterButtonContainer.gameObject.SetActive(false);
    }

    private void Update() {
        tweenHandler.Update();
        // The tween still advances here, but in tutorial mode the counter and cooldown freeze, so
        // no check runs.
        if(mainThread.IsTutorialMode()) {
            return;
        }

        counter += Time.deltaTime;
        if(cooldown > 0) {
            cooldown -= Time.deltaTime;
        }

        // With a 60-second cooldown the button can only reappear at the first 15-second check
        // after the cooldown drains, so it may take up to 75 seconds.
        if(counter >= CHECK_TIMEOUT) {
            counter = 0;
            if(cooldown <= 0) {
                Check();
            }
        }
    }

    private void Check() {
        if(!videoAdHandler.IsLoaded()) {
            boosterButtonContainer.SetActive(false);
            return;
        }

        // The limit is 3600 * 4 = 14400 seconds of boost left; past it the button keeps its
        // current visibility rather than being hidden.
        if(mainThread.GetBoostedTimeLeftInSeconds() > BOOSTER_EFFECT_DURATION * 4) { //4 consecutive boosts
            return;
        }

        // Tweens only when the button is hidden, so a visible button is not re-animated at each
        // check.
        if(!boosterButtonContainer.activeSelf) {
            tweenHandler.SetScale(0, 0, 0);
            tweenHandler.SetTargetScale(1, 1, 1, 0.25f);
            boosterButtonContainer.SetActive(true);
        }
    }

    public void OnTap() {
        AssetManager.PlayClickSFX();

        AssetManager assetManager = AssetManager.GetInstance();
        // Converted to a whole percent before formatting, e.g. a multiplier of 1.5 becomes 150.
        double multiplier = Math.Round(mainThread.GetBoostMultiplier() * 100d);
        string value = "x" + MainThread.formatShortCurrency(multiplier) + "%";

        bHasReward = false;
        BasicConfirmPopupScript popup = BasicConfirmPopupScript.GetInstance();
        popup.popupIcon.sprite = assetManager.iconBooster;
        popup.popupTitle.text = "DRAGON POTION BOOSTER!";
        popup.popupPortrait.sprite = assetManager.booster6Photo;
        popup.popupSubtitle.text = "USE A DRAGON BOOSTER?";
        popup.confirmButtonText.text = "WATCH\nVIDEO";
        popup.declineButtonText.text = "DECLINE";
        popup.popupDesc.text = "You can use a Dragon Booster to boost all your mana production by <color=#00FF00>" + value + "</color> for <color=#00FF00>60 minutes.</color>";
        popup.cancelButton.SetActive(false);
        popup.transform.SetParent(roomScript.gameObject.transform);
        popup.gameObject.SetActive(true);
        // OnConfirm is the confirm callback; the other two callbacks are null.
        popup.Show(OnConfirm, null, null);
    }

    public void OnConfirm() {
        if (BGMManager.GetInstance() != null) {
            BGMManager.GetInstance().Pause();
        }

        bHasReward = true;
        // If the ad stopped being available after Check, the button is hidden and the cooldown
        // restarts, but no boost is granted.
        if(videoAdHandler.IsLoaded()) {
            videoAdHandler.Show(OnAdComplete, OnAdFailed);
        } else {
            ResetCooldown();
        }
    }

    private void OnAdFailed() {
        if (BGMManager.GetInstance() != null) {
            BGMManager.GetInstance().Unpause();
        }

        bHasReward = false;
        mainThread.GetVideoAdHandler().Clear();
    }

    private void OnAdComplete() {
        if (BGMManager.GetInstance() != null) {
            BGMManager.GetInstance().Unpause();
        }

        // Ignores completions that were not preceded by OnConfirm.
        if(!bHasReward) {
            return;
        }

        bHasReward = false;
        mainThread.GetVideoAdHandler().Clear();

        AssetManager.PlayAchievementSFX();
        ResetCooldown();

        AssetManager assetManager = AssetManager.GetInstance();
        double multiplier = Math.Round(mainThread.GetBoostMultiplier() * 100d);
        string value = "x" + MainThread.formatShortCurrency(multiplier) + "%";

        // 3600 seconds matches the "60 minutes" shown in the popup and notification texts.
        mainThread.AddBooster(BOOSTER_EFFECT_DURATION);
        mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "GOT DRAGON BOOSTER!", assetManager.iconBooster, assetManager.booster6Photo, "ALL DRAGONS ARE BOOSTED!!", "Your mana production is boosted by <color=#00FF00>" + value + "</color> for an extra <color=#00FF00>+60 minutes!</color>"));
    }

    private void ResetCooldown() {
        cooldown = BOOSTER_COOLDOWN;
        boosterButtonContainer.SetActive(false);
    }
}
