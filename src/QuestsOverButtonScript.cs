/*
 * Shows a button that leads to the quests screen once quests are over. It polls every two seconds,
 * pops the button in with a scale tween, and hides it again on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestsOverButtonScript : MonoBehaviour
{
    /// <summary>
    /// Seconds between polls in Update.
    /// </summary>
    public const int CHECK_TIMEOUT = 2;

    public GameObject questsOverButtonContainer;

    //flexible local data
    TweenHandler tweenHandler;
    MainThread mainThread;

    /// <summary>
    /// Accumulates frame time until it reaches CHECK_TIMEOUT.
    /// </summary>
    float counter;

    void Awake()
    {
        // Built in Awake, so the handler exists before the first Update ticks it.
        tweenHandler = new TweenHandler(gameObject);
    }

    void Start()
    {
        mainThread = MainThread.GetInstance();
        questsOverButtonContainer.SetActive(false);
    }

    void Update()
    {
        tweenHandler.Update();

        counter += Time.deltaTime;
        if (counter >= CHECK_TIMEOUT)
        {
            // Resetting to zero drops any overshoot. For example, at 2.03 s the extra 0.03 s is
            // lost, so checks drift slightly later than every 2 s.
            counter = 0;
            Check();
        }
    }

    void Check()
    {
        //continue only if dragon has already been unlocked
        if (mainThread.GetDragonLevel(4) < 1)
            return;

        //continue if button is not yet active
        if (questsOverButtonContainer.activeSelf)
            return;

        // Reached only when dragon 4 has level 1 or more and the button is currently hidden, so
        // the pop-in plays once each time it appears.
        if (ExploreScript.HasQuestsOver())
        {
            // Scales the button from zero to full size over 0.25 s.
            tweenHandler.SetScale(0f, 0f, 0f);
            tweenHandler.SetTargetScale(1f, 1f, 1f, 0.25f);

            questsOverButtonContainer.SetActive(true);
        }
    }

    public void OnTap()
    {
        AssetManager.PlayClickSFX();
        mainThread.GetCurrentRoom().GoToQuests();
    }

    /// <summary>
    /// Hiding does not stop polling; the next Check shows the button again if quests are still
    /// over.
    /// </summary>
    public void Hide()
    {
        questsOverButtonContainer.SetActive(false);
    }
}
