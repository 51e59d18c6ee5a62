/*
 * Runs a tappable flying treasure that grants gems or energy. A caller gates Spawn with
 * RollForSpawn; Spawn then sends the hidden object from off one side to a random point. Check
 * forwards taps to Hit, which freezes and fades the object and calls Hide once the fade completes.
 * Hit either grants a small reward at once through GiveSmallReward and OnAdComplete, or, when a
 * video is loaded, opens a confirm popup whose OnConfirm plays the video with OnAdComplete and
 * OnAdFailed as callbacks. The bHasReward flag carries the grant decision across these calls, and
 * rewardType holds the chosen reward.
 */
using UnityEngine;

public class FlyingOfferScript : MonoBehaviour {
	
	/// <summary>
	/// Reward ids. Hit picks them with Randomize over ranges of these values, so the small rewards
	/// (0 and 1) and the large ones (2 to 5) must stay contiguous in this numbering.
	/// </summary>
	public const int				REWARD_2_GEMS	= 0;
	public const int				REWARD_5_ENERGY = 1;
	public const int				REWARD_5_GEMS	= 2;
	public const int				REWARD_10_GEMS	= 3;
	public const int				REWARD_10_ENERGY= 4;
	public const int				REWARD_20_ENERGY= 5;
	/// <summary>
	/// COOLDOWN is the number of seconds RollForSpawn waits after the last Spawn. RATE is scaled to
	/// a 0..1000 roll, so 0.75 × 1000 = 750 is the threshold.
	/// </summary>
	public const float				COOLDOWN		= 60.0f;
	public const float				RATE			= 0.75f;
	/// <summary>
	/// The start x is one of the two START values, outside the destination band of -240..240 on x
	/// and -250..-20 on y.
	/// </summary>
	private const int				START_MAX_X		= 600;
	private const int				START_MIN_X		= -600;
	private const int				MAX_X			= 240;
	private const int				MIN_X			= -240;
	private const int				MAX_Y			= -20;
	private const int				MIN_Y			= -250;

	private static Vector3			FACING_LEFT		= new Vector3(1.0f, 1.0f, 1.0f);
	private static Vector3			FACING_RIGHT	= new Vector3(-1.0f, 1.0f, 1.0f);

	public GameObject 				body;
	public int						radius			= 45;
	
	private TweenHandler 			tweenHandler;
	/// <summary>
	/// Time of the last Spawn, from MathLibrary.GetNowInSeconds; it stays 0 until the first Spawn.
	/// </summary>
	private double					lastSpawn;
	private int						rewardType;
	/// <summary>
	/// Set only just before a grant may happen (a small reward or a confirmed video). OnAdComplete
	/// grants only while it is set and then clears it, so each arming yields at most one grant.
	/// </summary>
	private bool					bHasReward;
	
	private void Awake () {
		
		// Created in Awake so it exists before Spawn, which is the only thing here that activates
		// the object after Start hides it.
		tweenHandler = new TweenHandler(gameObject);
		
	}

	private void Start () {
	
		gameObject.SetActive(false);
		
	}

	private void Update () {
	
		tweenHandler.Update();
	
	}

	public void Spawn () {

		// Cleared so that a grant can only follow a hit on this new flight.
		bHasReward = false;

		lastSpawn = MathLibrary.GetNowInSeconds();
		
		int destX = MathLibrary.Randomize(MIN_X, MAX_X);
		int destY = MathLibrary.Randomize(MIN_Y, MAX_Y);
		
		// Enters from x = -600 or x = 600, 50 units above the destination, so the path slopes
		// down. For example, destination (100, -200) entered from the left starts at (-600, -150).
		int startX = MathLibrary.Randomize(0, 10) < 5 ? START_MIN_X : START_MAX_X;
		int startY = destY + 50;
		
		// Entering from the left mirrors the body on x; entering from the right keeps identity
		// scale.
		body.transform.localScale = ( startX < 0 ? FACING_RIGHT : FACING_LEFT);
		
		tweenHandler.transition = TweenHandler.TRANSITION_LERP;
		// Alpha and scale are reset because a previous Hit left the object faded to 0.
		tweenHandler.SetAlpha(1.0f);
		tweenHandler.SetScale(1.0f, 1.0f, 1.0f);
		tweenHandler.SetPos(startX, startY);
		tweenHandler.moveDuration = 12;
		tweenHandler.SetTargetPos(destX, destY);
		
		gameObject.SetActive(true);
	
	}
	
	/// <summary>
	/// Expects x and y in the parent's local space, since they are compared with localPosition.
	/// </summary>
	public void Check (float x, float y) {
	
		// A tap while the fade-out after a hit runs is not another hit.
		if ( !gameObject.activeSelf || tweenHandler.onCompleteCallback != null ) { return; }
		
		Vector3 pos = gameObject.transform.localPosition;
		
		if ( MathLibrary.IsCollidingRadius(x, y, 1.0f, pos.x, pos.y, radius) ) {
		
			Hit();
		
		}
		
	}
	
	private void Hit () {
	
		// Retargeting to the current position stops the flight where it was tapped. The 1.0 alpha
		// fade then calls Hide on completion.
		tweenHandler.SetTargetPos(tweenHandler.GetPos().x, tweenHandler.GetPos().y);
		tweenHandler.SetTargetAlpha(0, 1.0f);
		
		tweenHandler.onCompleteCallback = Hide;
		
		VideoAdHandler video = MainThread.GetInstance().GetVideoAdHandler();

		// With a loaded video, a roll below 500 on 0..1000 offers a larger reward behind a video;
		// otherwise the small reward is granted at once.
		if ( video.IsLoaded() && MathLibrary.Randomize(0, 1000) < 500 ) {

			// Picks a value from REWARD_5_GEMS to REWARD_20_ENERGY. bHasReward stays false here,
			// so nothing is granted unless OnConfirm runs.
			rewardType = MathLibrary.Randomize(REWARD_5_GEMS, REWARD_20_ENERGY);

			OnTap();
			
			return;

		}

		GiveSmallReward();
		
	}

	
	
	private void GiveSmallReward () {

		// Picks between REWARD_2_GEMS and REWARD_5_ENERGY by value, then arms bHasReward and
		// grants through OnAdComplete without any video.
		rewardType = MathLibrary.Randomize(REWARD_2_GEMS, REWARD_5_ENERGY);

		bHasReward = true;

		OnAdComplete();
	
	}
	
	/// <summary>
	/// Fills the shared confirm popup for the current rewardType, parents it under the current room
	/// and shows it with OnConfirm as the only callback. Declining leaves bHasReward false, so no
	/// reward follows.
	/// </summary>
	public void OnTap () {
	
		AssetManager.PlayAchievementSFX();
		
		AssetManager assetManager = AssetManager.GetInstance();
		RoomScript room = MainThread.GetInstance().GetCurrentRoom();
		
		BasicConfirmPopupScript popup = BasicConfirmPopupScript.GetInstance();
		

		// Each id from 0 to 5 has a case. Any other value leaves the shared popup's previous
		// subtitle, icon, portrait and description in place.
		switch ( rewardType ) {
		case REWARD_2_GEMS:
			popup.popupSubtitle.text = "2 RED GEM OFFER";
			popup.popupIcon.sprite = assetManager.iconGems;
			popup.popupPortrait.sprite = assetManager.treasurePhoto;
			popup.popupDesc.text = "Watch a short video in exchange for <color=#E73D89FF>2 RED GEMS</color>?";
			break;
		case REWARD_5_GEMS:
			popup.popupSubtitle.text = "5 RED GEM OFFER";
			popup.popupIcon.sprite = assetManager.iconGems;
			popup.popupPortrait.sprite = assetManager.treasurePhoto;
			popup.popupDesc.text = "Watch a short video in exchange for <color=#E73D89FF>5 RED GEMS</color>?";
			break;
		case REWARD_10_GEMS:
			popup.popupSubtitle.text = "10 RED GEM OFFER";
			popup.popupIcon.sprite = assetManager.iconGems;
			popup.popupPortrait.sprite = assetManager.treasurePhoto;
			popup.popupDesc.text = "Watch a short video in exchange for <color=#E73D89FF>10 RED GEMS</color>?";
			break;
		case REWARD_5_ENERGY:
			popup.popupSubtitle.text = "5 ENERGY OFFER";
			popup.popupIcon.sprite = assetManager.iconEnergy;
			popup.popupPortrait.sprite = assetManager.treasurePhoto;
			popup.popupDesc.text = "Watch a short video in exchange for <color=magenta>5 ENERGY</color>?";
			break;
		case REWARD_10_ENERGY:
			popup.popupSubtitle.text = "10 ENERGY OFFER";
			popup.popupIcon.sprite = assetManager.iconEnergy;
			popup.popupPortrait.sprite = assetManager.treasurePhoto;
			popup.popupDesc.text = "Watch a short video in exchange for <color=magenta>10 ENERGY</color>?";
			break;
		case REWARD_20_ENERGY:
			popup.popupSubtitle.text = "20 ENERGY OFFER";
			popup.popupIcon.sprite = assetManager.iconEnergy;
			popup.popupPortrait.sprite = assetManager.treasurePhoto;
			popup.popupDesc.text = "Watch a short video in exchange for <color=magenta>20 ENERGY</color>?";
			break;
		}

		popup.popupTitle.text = "TREASURE OFFER!";
		popup.confirmButtonText.text = "WATCH\nVIDEO";
		popup.declineButtonText.text = "DECLINE";

		// Hides the cancel button, leaving only the watch and decline buttons.
		popup.cancelButton.SetActive(false);
		
		popup.transform.SetParent(room.gameObject.transform);
		popup.gameObject.SetActive(true);
		
		popup.Show(OnConfirm, null, null);
	
	}
	
	/// <summary>
	/// Pauses music for the video and arms bHasReward. If the video is no longer loaded when the
	/// player confirms, the reward is granted directly through OnAdComplete.
	/// </summary>
	public void OnConfirm () {
		
		if ( BGMManager.GetInstance() != null ) {
			BGMManager.GetInstance().Pause();
		}

		bHasReward = true;
		
		VideoAdHandler video = MainThread.GetInstance().GetVideoAdHandler();
		
		if ( video.IsLoaded() ) {
		
			video.Show(OnAdComplete, OnAdFailed);
		
		} else {
		
			OnAdComplete();
		
		}
	
	}

	/// <summary>
	/// Disarms the reward so no grant follows, restores music and clears the video handler.
	/// </summary>
	private void OnAdFailed () {

		if ( BGMManager.GetInstance() != null ) {
			BGMManager.GetInstance().Unpause();
		}
		
		bHasReward = false;

		MainThread.GetInstance().GetVideoAdHandler().Clear();

	}
	
	/// <summary>
	/// Music is unpaused first, whether or not a reward is pending.
	/// </summary>
	private void OnAdComplete () {
		
		if ( BGMManager.GetInstance() != null ) {
			BGMManager.GetInstance().Unpause();
		}

		// Returns without a grant when no reward was armed, or when an earlier call already
		// granted it.
		if ( !bHasReward ) {

			return;
		}

		// Cleared before granting, so a repeated callback finds it false.
		bHasReward = false;

		AssetManager.PlayAchievementAltSFX();

		MainThread mainThread = MainThread.GetInstance();

		mainThread.GetVideoAdHandler().Clear();
		
		AssetManager assetManager = AssetManager.GetInstance();

		// Adds gems or energy according to rewardType and queues a matching notification. An id
		// outside 0..5 grants nothing.
		switch ( rewardType ) {
		case REWARD_2_GEMS:
			mainThread.AddGems(2);
			
			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "GOT FREE GEMS!", 
			                                                assetManager.iconGems, assetManager.freeRubyPhoto, "GAINED 2 RED GEMS!!", "You found some goodies inside the treasure box!"));
			

			break;
		case REWARD_5_GEMS:
			mainThread.AddGems(5);

			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "GOT FREE GEMS!", 
			                                                assetManager.iconGems, assetManager.freeRubyPhoto, "GAINED 5 RED GEMS!!", "You found some goodies inside the treasure box!"));

			break;
		case REWARD_10_GEMS:
			mainThread.AddGems(10);

			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "GOT FREE GEMS!", 
			                                                assetManager.iconGems, assetManager.freeRubyPhoto, "GAINED 10 RED GEMS!!", "You found some goodies inside the treasure box!"));

			break;
		case REWARD_5_ENERGY:
			mainThread.AddEnergy(5);

			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "FOUND ENERGY!", 
			                                                assetManager.iconEnergy, assetManager.energyPhoto, "GAINED 5 ENERGY!!", "You found some goodies inside the treasure box!"));
			
			break;
		case REWARD_10_ENERGY:
			mainThread.AddEnergy(10);

			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "FOUND ENERGY!", 
			                                                assetManager.iconEnergy, assetManager.energyPhoto, "GAINED 10 ENERGY!!", "You found some goodies inside the treasure box!"));
			
			break;
		case REWARD_20_ENERGY:
			mainThread.AddEnergy(20);

			mainThread.AddNotification(new NotificationData(NotificationData.TYPE_REWARD, "FOUND ENERGY!", 
			                                                assetManager.iconEnergy, assetManager.energyPhoto, "GAINED 20 ENERGY!!", "You found some goodies inside the treasure box!"));
			
			break;
		}
		
	}
	
	/// <summary>
	/// Runs when the fade started by Hit completes. Deactivating makes Check ignore taps until the
	/// next Spawn.
	/// </summary>
	private void Hide () {
	
		gameObject.SetActive(false);

		bHasReward = false;
		
	}

	/// <summary>
	/// Returns false for COOLDOWN (60) seconds after the last Spawn; after that, a call succeeds
	/// when its 0..1000 roll is below 750. For example, after a spawn at 100 s, calls return false
	/// until 160 s.
	/// </summary>
	public bool RollForSpawn () {
		
		if ( MathLibrary.GetNowInSeconds() - lastSpawn < COOLDOWN ) {
			
			return false;
			
		}
		
		return MathLibrary.Randomize(0, 1000) < RATE * 1000;
		
	}

}
