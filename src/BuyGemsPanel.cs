/*
 * Store panel for gems. On show it fades and slides the scroll content in, sets up each buy
 * button, and refreshes the gem and medal counts. Update repeats that refresh about once a second,
 * and the refresh also decides whether the sale item is offered.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyGemsPanel : MonoBehaviour
{
	private static Vector2 containerPosOnSale = new Vector2(0, -260);

	public Text totalGemsText;

	public Text totalMedalsText;

	public GameObject normalPremiumButtonsContainer;
			//gems
	public BuyGemsMenuItem buyItem1;

	public BuyGemsMenuItem buyItem2;

	public BuyGemsMenuItem buyItem3;

	public BuyGemsMenuItem buyItem4;

	public BuyGemsMenuItem buyItem5;

	public BuyGemsMenuItem buyItem6;

	public BuyGemsMenuItem buyItem7; //on sale

	public GameObject scrollCanvas;
	private TweenHandler scrollCanvasTweenHandler;

	void Awake()
	{
		this.Init();
		this.ShowUI();
	}

	/// <summary>
	/// Guarded so that Awake and ShowUI can both call it without replacing the tween handler.
	/// </summary>
	public void Init()
	{
		if (scrollCanvasTweenHandler == null)
		{
			scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
		}
	}

	private float counter;
	private void Update()
	{
		// The counter resets to 0 rather than subtracting, so refreshes come a little more than a
		// second apart.
		counter += Time.deltaTime;
		if (counter > 1)
		{
			counter = 0;
			Refresh();
		}
		scrollCanvasTweenHandler.Update();
	}

	public void Refresh()
	{
		totalGemsText.text = string.Empty+(int)MainThread.GetInstance().GetGems();
		totalMedalsText.text = string.Empty + (int)MainThread.GetInstance().GetMedals();

		MainThread thread = MainThread.GetInstance();
		// The sale item appears once more than 30 days (1*24*60*60*30 = 2,592,000 seconds) have
		// passed since the last sale purchase, and the other buttons then move down to make room.
		if (thread.GetLastSaleBoughtOn() + (1 * 24 * 60 * 60 * 30) < MathLibrary.GetNowInSeconds())
		{
			buyItem7.gameObject.SetActive(true);
			normalPremiumButtonsContainer.transform.localPosition = containerPosOnSale;
		}
		else
		{
			buyItem7.gameObject.SetActive(false);
			normalPremiumButtonsContainer.transform.localPosition = Vector2.zero;
		}
	}

	public void ShowUI()
	{
		this.Init();
		scrollCanvasTweenHandler.ResetOrigPos();
		scrollCanvasTweenHandler.SetToOrigPos();

		scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
		scrollCanvasTweenHandler.moveDuration = 0.5f;
		
		scrollCanvasTweenHandler.SetAlpha(0);
		scrollCanvasTweenHandler.SetTargetAlpha(1, 0.25f);
		// Starts 100 units left of its origin and slides back over 0.5 s while fading in over 0.25
		// s.
		scrollCanvasTweenHandler.DisplacePos(-100, 0);
		scrollCanvasTweenHandler.GoToOrigPos();
		
		buyItem1.Init();
		buyItem2.Init();
		buyItem3.Init();
		buyItem4.Init();
		buyItem5.Init();
		buyItem6.Init();
		buyItem7.Init();
		Refresh();
		this.gameObject.SetActive(true);
	}

	public void OnBack()
	{
		AssetManager.PlayClickSFX();

		MainThread.GetInstance().GoToRoom();
	}
	
	public void HideUI()
	{
		scrollCanvasTweenHandler.Stop();
		this.gameObject.SetActive(false);
	}
}
