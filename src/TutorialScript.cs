/*
 * Drives the first-run tutorial as a linear state machine that is polled every frame. Update calls
 * Check, which tests one game condition for the current state. When that condition holds, Check
 * moves to the next state, rewrites the narrator text, toggles pointer hints and HUD elements, and
 * restarts a slide-and-fade tween. Start hides most of the HUD and builds the tween handlers, so
 * it must run before the first Update. Finishing hands out gems, marks the tutorial complete and,
 * 20 seconds later, fades the objective strip and deactivates this object.
 */
using UnityEngine;

// For UI
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour {

  /// <summary>
  /// State values in the order the tutorial moves through them. state starts at the int default 0,
  /// so STATE_INIT is where it begins, and Check makes at most one transition per frame.
  /// </summary>
  const int STATE_INIT                   = 0;
  const int STATE_COLLECT_COINS          = 1;
  const int STATE_OPEN_UPGRADE_PANEL     = 2;
  const int STATE_UPGRADE_STONE_TO_LEVEL_5 = 3;
  const int STATE_BUY_A_DRAGON           = 4;
  const int STATE_UPGRADE_DRAGON_TO_LEVEL_5 = 5;
  const int STATE_MONSTER                = 6;
  const int STATE_BUY_2ND_DRAGON         = 7;
  const int STATE_BUY_STUFF              = 8;
  const int STATE_DONE                   = 9;

  public GameObject tutorialPointer_tapOnScreen;
  public GameObject    tutorialPointer_tapOnUpgradePanel;
  public GameObject    tutorialPointer_tapOnUpgradeButton;
  public GameObject    tutorialPointer_tapOnUpgradeButton2;
  public GameObject    tutorialPointer_closeUpgradeButton;
  public GameObject    tutorialPointer_tapOnStuffButton;

  public GameObject narratorTalk;
  public Text narratorText;

  public GameObject    objectiveStrip;
  public Text miniNarratorText;

  public Monster1Script monster;
  public GameObject buyGemsButton;
  public GameObject cornerStrip;
  public GameObject zoomInButton;
  public GameObject zoomOutButton;
  public GameObject botBar;
  public GameObject questButton;
  public GameObject optionsButton;
  public GameObject stuffButton;
  public GameObject useGemsButton;
  public GameObject statsFader;
  public GameObject statsBg;
  public GameObject statsBg2;
  public MenuPanel upgradesPanel;
  public ScrollRect bgCanvas;
  public ScrollRect upgradePanelScrollRect;

  private MainThread mainThread;
  /// <summary>
  /// Current step, holding one of the STATE_ constants. Check only ever moves it forward.
  /// </summary>
  private int state;

  private TweenHandler botBarTweenHandler;
  private TweenHandler narratorTalkTweenHandler;
  private TweenHandler objectiveStripTweenHandler;

	// Use this for initialization
	void Start () {

    narratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                        "   Hail, Adventurer! We need MANA to summon Dragons! "+
                        "<color=red>TAP ON THE CRYSTAL</color> " +
                        "and generate <color=#009999>30 MANA!</color>";
    // Only the tap-on-crystal pointer starts visible; the others are switched on as later steps
    // begin.
    tutorialPointer_tapOnScreen.SetActive(true);
    tutorialPointer_tapOnUpgradePanel.SetActive(false);
    tutorialPointer_tapOnUpgradeButton.SetActive(false);
    tutorialPointer_tapOnUpgradeButton2.SetActive(false);
    tutorialPointer_closeUpgradeButton.SetActive(false);
    tutorialPointer_tapOnStuffButton.SetActive(false);    

    objectiveStrip.SetActive(false);

    buyGemsButton.SetActive(false);

    // These stay hidden until the tutorial enables them: the bottom bar once 30 mana is reached,
    // the stuff button and background scrolling after the second dragon, and the remaining buttons
    // and stats panels on completion.
    cornerStrip.SetActive(false);
    zoomInButton.SetActive(false);
    zoomOutButton.SetActive(false);
    botBar.SetActive(false);
    questButton.SetActive(false);
    optionsButton.SetActive(false);
    stuffButton.SetActive(false);
    useGemsButton.SetActive(false);
    statsFader.SetActive(false);
    statsBg.SetActive(false);
    statsBg2.SetActive(false);
    bgCanvas.enabled = false;

    mainThread = MainThread.GetInstance();

    botBarTweenHandler = new TweenHandler(botBar);

    objectiveStripTweenHandler = new TweenHandler(objectiveStrip);
    // Records the strip's placed position as the origin that UpdateMiniNarratorTalk offsets from
    // and returns to.
    objectiveStripTweenHandler.ResetOrigPos();

    UpdateNarratorTalk();
    // Must follow UpdateNarratorTalk, which replaces narratorTalkTweenHandler with a new instance;
    // only this first narrator appearance gets the delay.
    narratorTalkTweenHandler.SetDelay(1f);

	}

  /// <summary>
  /// Builds a fresh handler each call, so any tween still running on the old handler is dropped.
  /// The box starts offset by (100, 0) from its recorded position and fully transparent, then moves
  /// back while fading in.
  /// </summary>
  void UpdateNarratorTalk() {
    narratorTalkTweenHandler = new TweenHandler(narratorTalk);

    narratorTalkTweenHandler.ResetOrigPos();
    narratorTalkTweenHandler.DisplacePos(100f, 0f);
    narratorTalkTweenHandler.SetAlpha(0f);
    narratorTalkTweenHandler.SetTargetAlpha(1f, 0.25f);
    narratorTalkTweenHandler.GoToOrigPos();
    narratorTalkTweenHandler.transition = TweenHandler.TRANSITION.SMOOTH;
    narratorTalkTweenHandler.moveDuration = 0.65f;
  }
	
	// Update is called once per frame
	void Update () {
    
    // Check runs before the tween updates, so tween targets set during a transition are applied in
    // the same frame.
    Check();

    botBarTweenHandler.Update();
    objectiveStripTweenHandler.Update();
    narratorTalkTweenHandler.Update();
	}

  void Check() {
    switch(state) {
      case STATE_INIT:
        state = STATE_COLLECT_COINS;
        break;
      case STATE_COLLECT_COINS:
        // The threshold of 30 matches the goal shown in the narrator text set in Start.
        if (mainThread.GetCoins() >= 30.0) {
          state = STATE_OPEN_UPGRADE_PANEL;

          AssetManager.PlayBuySFX();

          narratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                              "   Good job! Now, let's go " +
                              "<color=#ff0000>BUY SOME UPGRADES</color> " +
                              "to generate <color=#009999>MANA</color> faster " +
                              "so we an summon dragons!";
          UpdateNarratorTalk();

          // Capturing the origin before displacing it by (0, -100) makes the bar slide back to
          // where it was placed in the scene.
          botBarTweenHandler.ResetOrigPos();
          botBarTweenHandler.DisplacePos(0f, -100f);
          botBarTweenHandler.GoToOrigPos();

          botBar.SetActive(true);
          botBarTweenHandler.moveDuration = 0.65f;
          botBarTweenHandler.transition = TweenHandler.TRANSITION.SMOOTH;

          // Upgrade panel scrolling stays off through the stone and first-dragon steps and is
          // re-enabled when the first dragon reaches level 5.
          upgradePanelScrollRect.enabled = false;
          tutorialPointer_tapOnScreen.SetActive(false);
          tutorialPointer_tapOnUpgradePanel.SetActive(true);
          tutorialPointer_tapOnUpgradeButton.SetActive(true);
        }
        break;
      case STATE_OPEN_UPGRADE_PANEL:
        // Passes after the first stone upgrade, for example when the level goes from 1 to 2.
        if (mainThread.GetStoneLevel(1) > 1) {
          state = STATE_UPGRADE_STONE_TO_LEVEL_5;

          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   Good job! Keep upgrading your MANA CRYSTAL " +
                                  "to <color=#ff0000>LEVEL 5!</color>";
          UpdateMiniNarratorTalk();
          // From here on, progress messages go to the objective strip instead of the large
          // narrator box, which is hidden.
          objectiveStrip.SetActive(true);

          narratorTalk.SetActive(false);
        }
        break;
      case STATE_UPGRADE_STONE_TO_LEVEL_5:
        if (mainThread.GetStoneLevel(1) >= 5) {
          state = STATE_BUY_A_DRAGON;
          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   Cool! Now we can <color=#FF0000>SUMMON A DRAGON</color> " +
                                  "to help you generate more MANA!";
          tutorialPointer_tapOnUpgradePanel.SetActive(false);
          tutorialPointer_tapOnUpgradeButton.SetActive(false);
          tutorialPointer_tapOnUpgradeButton2.SetActive(true);
          UpdateMiniNarratorTalk();
        }
        break;
      case STATE_BUY_A_DRAGON:
        if (mainThread.GetDragonLevel(1) >= 1) {
          state = STATE_UPGRADE_DRAGON_TO_LEVEL_5;
          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   Keep upgrading GREEN PETITE " +
                                  "to <color=#FF0000>UNLOCK MORE DRAGONS!</color>";
          UpdateMiniNarratorTalk();
        }
        break;
      case STATE_UPGRADE_DRAGON_TO_LEVEL_5:
        if (mainThread.GetDragonLevel(1) >= 5) {
          state = STATE_MONSTER;

          tutorialPointer_tapOnUpgradeButton2.SetActive(false);

          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   Some MONSTERS are attracted to your mana! " +
                                  "<color=#FF0000>TAP IT REPEATEDLY!</color>";
          UpdateMiniNarratorTalk();

          // Spawns the monster that STATE_MONSTER watches; that step ends when the monster's
          // GameObject becomes inactive.
          monster.Spawn(80, -165);

          upgradePanelScrollRect.enabled = true;
        }
        break;
      case STATE_MONSTER:
        // activeSelf reads only the monster object's own flag, so this step waits until that
        // object itself is deactivated.
        if (!monster.gameObject.activeSelf) {
          state = STATE_BUY_2ND_DRAGON;
          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   The monster dropped a lot of mana! " +
                                  "Use it to <color=#FF0000>SUMMON A 2nd DRAGON!</color>";
          UpdateMiniNarratorTalk();

          upgradePanelScrollRect.enabled = true;
        }
        break;
      case STATE_BUY_2ND_DRAGON:
        if (mainThread.GetDragonLevel(2) >= 1) {
          state = STATE_BUY_STUFF;
          tutorialPointer_closeUpgradeButton.SetActive(true);
          tutorialPointer_tapOnStuffButton.SetActive(true);

          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   Use <color=#E73D89>RED GEMS</color> to buy " +
                                  "<color=#009999>AREA IMRPOVEMENTS</color> " +
                                  "for your dragons!";
          UpdateMiniNarratorTalk();

          if (buyGemsButton != null) {
            buyGemsButton.SetActive(true);
          }

          stuffButton.SetActive(true);

          bgCanvas.enabled = true;

          // The notification is queued and the 20 gems are added in the same frame as the state
          // change, so the reward is granted once.
          mainThread.AddNotification(
              new NotificationData(
                  NotificationData.TYPE_REWARD,
                  "CONGRATS!! GOOD JOB!",
                  AssetManager.GetInstance().iconGems,
                  AssetManager.GetInstance().freeRubyPhoto,
                  "YOU GOT 20 RED GEMS!!",
                  "Use your gems to buy area improvements for your dragons!"));
          mainThread.AddGems(20);
        }
        break;
      case STATE_BUY_STUFF:
        // Buying the first level of either stuff item completes the tutorial.
        if (mainThread.GetStuffLevel(1) >= 1 ||
            mainThread.GetStuffLevel(2) >= 1) {
          state = STATE_DONE;

          miniNarratorText.text = "<color=#009999>KAEL THE DRAGON FAIRY</color>\n" +
                                  "   Great work! SUMMON MORE DRAGONS " +
                                  "to become the ultimate <color=#FF0000>DRAGON KEEPER!</color>";
          UpdateMiniNarratorTalk();
          tutorialPointer_closeUpgradeButton.SetActive(false);
          tutorialPointer_tapOnStuffButton.SetActive(false);

          // Enable all the other buttons
          cornerStrip.SetActive(true);
          zoomInButton.SetActive(true);
          zoomOutButton.SetActive(true);
          optionsButton.SetActive(true);
          questButton.SetActive(true);
          stuffButton.SetActive(true);
          useGemsButton.SetActive(true);
          statsFader.SetActive(true);
          statsBg.SetActive(true);
          statsBg2.SetActive(true);
          bgCanvas.enabled = true;

          mainThread.AddNotification(
              new NotificationData(
                  NotificationData.TYPE_REWARD,
                  "TUTORIAL COMPLETE!",
                  AssetManager.GetInstance().iconGems,
                  AssetManager.GetInstance().freeRubyPhoto,
                  "YOU GOT 50 RED GEMS!!",
                  "Here's some more gems to help you get going!"));
          mainThread.AddGems(50);
          
          mainThread.MarkTutorialComplete();

          // After 20 seconds HideObjectiveStrip fades the strip. With state at STATE_DONE, Check
          // matches no case and does nothing in the meantime.
          Invoke("HideObjectiveStrip", 20.0f);
        }
        break;
    }
  }  

  /// <summary>
  /// Fades the strip to alpha 0 and chains DisableObjectiveStrip as the completion callback. That
  /// callback deactivates both the strip and this tutorial object, ending its Update loop.
  /// </summary>
  void HideObjectiveStrip() {
    objectiveStripTweenHandler.SetTargetAlpha(0f, 0.5f);
    objectiveStripTweenHandler.onCompleteCallback = this.DisableObjectiveStrip;
  }

  void DisableObjectiveStrip() {
    objectiveStrip.SetActive(false);
    gameObject.SetActive(false);
  }

  /// <summary>
  /// Reuses the single strip handler: it offsets the strip by (0, -50) from the origin recorded in
  /// Start, sends it back there, and restarts the fade from 0 to 1. Each new objective text
  /// therefore replays the same entry animation.
  /// </summary>
  void UpdateMiniNarratorTalk() {
    objectiveStripTweenHandler.transition = TweenHandler.TRANSITION.SMOOTH;
    objectiveStripTweenHandler.moveDuration = 0.5f;
    objectiveStripTweenHandler.DisplacePos(0f, -50f);
    objectiveStripTweenHandler.GoToOrigPos();
    objectiveStripTweenHandler.SetAlpha(0f);
    objectiveStripTweenHandler.SetTargetAlpha(1f, 0.25f);
  }
}
