/*
 * Shows a speech bubble in which a randomly chosen unlocked dragon says one of its lines. Talk
 * plays the enter animation and schedules the hide by timed Invoke calls. Tapping the bubble
 * cancels those calls and exits early with a long cooldown. A new talk starts only after
 * ResetIsTalking clears the flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalkScript : MonoBehaviour
{
	public Animator animator;
	public GameObject bubbleBody;
	public Text bubbleText;
    public Image talkIcon;

    //flexible local data
    private bool isTalking;
    /// <summary>
    /// isTalking blocks Talk from the start until ResetIsTalking; isHiding blocks a second tap
    /// while the exit animation plays.
    /// </summary>
    private bool isHiding;
    /// <summary>
    /// The dragon from the last Randomize, used to avoid repeats and returned by GetLastDragonID.
    /// </summary>
    private int dragonID;

    public void Start()
    {
        // The bubble starts inactive; Talk activates it.
        gameObject.SetActive(false);
    }
	
	public void Talk()
	{
        MainThread mainThread = MainThread.GetInstance();
        // Nothing happens while a talk is in progress or before any dragon ID of 1 or more is
        // unlocked.
        if (isTalking || mainThread.GetMaxDragonIDUnlocked() < 1)
            return;

        Randomize();

        isTalking = true;
        gameObject.SetActive(true);

        animator.Play("TalkEnter");
        // Timeline: enter now, EnableUI at 1 s schedules HideUI at 13 s, the bubble deactivates at
        // 13.9 s, and the flags clear at 15 s.
        Invoke("EnableUI", 1f);
    }

    void EnableUI()
    {
        Invoke("HideUI", 12f);
    }

    void HideUI()
    {
        isHiding = true;

        animator.Play("TalkExit");
        Invoke("DisableUI", 0.9f);

        Invoke("ResetIsTalking", 2f);
    }

    public void OnTapHide()
    {
        // Ignored if no talk is showing or an exit is already under way.
        if (!isTalking || isHiding)
            return;

        AssetManager.PlayClickAltSFX();

        // Cancels every pending Invoke on this script, including a scheduled HideUI, so the exit
        // does not run twice.
        CancelInvoke();
        isHiding = true;

        animator.Play("TalkExit");
        Invoke("DisableUI", 0.9f);

        // After a manual dismissal, no new talk can start for 180 seconds, against 2 seconds after
        // an automatic hide.
        Invoke("ResetIsTalking", 180f);
    }

    void DisableUI()
    {
        gameObject.SetActive(false);
    }

    void ResetIsTalking()
    {
        isTalking = false;
        isHiding = false;
    }

	public void Randomize()
	{
        MainThread mainThread = MainThread.GetInstance();

        int maxID = mainThread.GetMaxDragonIDUnlocked();
        // The draw is between ID 1 and the highest unlocked dragon ID.
        int randomDragonID = MathLibrary.Randomize(1, maxID);

        //continue only if there are 2 or more choices available
        if (maxID > 1)
        {
            //try 3 more times to ensure non-recurring talk!
            for (int i = 0; i < 3; ++i)
            {
                // Rerolls at most three times while the draw matches the previous dragon, so a
                // repeat is less likely but still possible.
                if (dragonID != randomDragonID)
                    break;

                randomDragonID = MathLibrary.Randomize(1, maxID);
            }
        }

        dragonID = randomDragonID;

        TalkDB talkDB = mainThread.GetTalkDB();
        TalkData talkData = talkDB.GetTalkData(dragonID);

        DragonDB dragonDB = mainThread.GetDragonDB();
        DragonData dragonData = dragonDB.GetDragonData(dragonID);

        talkIcon.sprite = DragonDB.GetDragonPhoto(dragonID);

        // The same index picks both the line and its bubble height.
        int talkIndex = talkData.GetTalkIndex();
		string talkText = talkData.talks[talkIndex];
		int bubbleHeight = talkData.bubbleHeights[talkIndex];
		
        bubbleText.text = "<color=#009999>" + dragonData.name.ToUpper() + "</color>" + "\n   " + talkText;

        RectTransform bubbleTextRect = bubbleText.GetComponent<RectTransform>();
        // Applies that height to both the text and the bubble body while keeping their current
        // widths.
        bubbleTextRect.sizeDelta = new Vector2(bubbleTextRect.rect.width, bubbleHeight);

        RectTransform bubbleBodyRect = bubbleBody.GetComponent<RectTransform>();
        bubbleBodyRect.sizeDelta = new Vector2(bubbleBodyRect.rect.width, bubbleHeight);
    }

    public int GetLastDragonID()
    {
        return dragonID;
    }
}
