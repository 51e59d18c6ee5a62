/*
 * A daily reward popup with a fifteen-day calendar, served from a static pool that survives scene
 * loads. InitPool must run before GetInstance, which moves an instance from the pool to actives.
 * Show scales the popup in; OnClose scales it out, and when that tween completes HideUI returns it
 * to the pool. SetRewardDay draws the calendar, while ClaimReward grants the next day's reward
 * through MainThread and saves.
 */
using UnityEngine;
using UnityEngine.UI; 
using System; 
using System.Collections;
using System.Collections.Generic; 

public class DailyRewardPopup : MonoBehaviour
{
	public const int POOL_SIZE = 1;
	/// <summary>
	/// pool holds hidden instances ready for reuse, and actives holds those handed out; both stay
	/// null until InitPool runs.
	/// </summary>
	public static ArrayList pool;
	public static ArrayList actives;

	public delegate void BasicPopupCallback();

	public Text rewardDescText;
	public DailyRewardItem rewardItem1;
	public DailyRewardItem rewardItem2;
	public DailyRewardItem rewardItem3;
	public DailyRewardItem rewardItem4;
	public DailyRewardItem rewardItem5;
	public DailyRewardItem rewardItem6;
	public DailyRewardItem rewardItem7;
	public DailyRewardItem rewardItem8;
	public DailyRewardItem rewardItem9;
	public DailyRewardItem rewardItem10;
	public DailyRewardItem rewardItem11;
	public DailyRewardItem rewardItem12;
	public DailyRewardItem rewardItem13;
	public DailyRewardItem rewardItem14;
	public DailyRewardItem rewardItem15;

	/// <summary>
	/// Tiles 0..day are marked claimed, and the text names the reward at index day; for example, 2
	/// greys three tiles and shows the day 3 energy text. A negative day marks no tile claimed, and
	/// any day outside 0..14 leaves the text unchanged.
	/// </summary>
	public void SetRewardDay(int day)
	{
		this.rewardItem1.SetClaimed(day >= 0);
		this.rewardItem2.SetClaimed(day >= 1);
		this.rewardItem3.SetClaimed(day >= 2);
		this.rewardItem4.SetClaimed(day >= 3);
		this.rewardItem5.SetClaimed(day >= 4);
		this.rewardItem6.SetClaimed(day >= 5);
		this.rewardItem7.SetClaimed(day >= 6);
		this.rewardItem8.SetClaimed(day >= 7);
		this.rewardItem9.SetClaimed(day >= 8);
		this.rewardItem10.SetClaimed(day >= 9);
		this.rewardItem11.SetClaimed(day >= 10);
		this.rewardItem12.SetClaimed(day >= 11);
		this.rewardItem13.SetClaimed(day >= 12);
		this.rewardItem14.SetClaimed(day >= 13);
		this.rewardItem15.SetClaimed(day >= 14);

		switch (day)
		{
			case 0: this.rewardDescText.text = "DAY 1 REWARD: 10 RED GEMS"; break;
			case 1: this.rewardDescText.text = "DAY 2 REWARD: 3 HOUR BOOSTER"; break;
			case 2: this.rewardDescText.text = "DAY 3 REWARD: 20 ENERGY"; break;
			case 3: this.rewardDescText.text = "DAY 4 REWARD: 15 RED GEMS"; break;
			case 4: this.rewardDescText.text = "DAY 5 REWARD: 3 HOUR BOOSTER"; break;
			case 5: this.rewardDescText.text = "DAY 6 REWARD: 25 ENERGY"; break;
			case 6: this.rewardDescText.text = "DAY 7 REWARD: 20 RED GEMS"; break;
			case 7: this.rewardDescText.text = "DAY 8 REWARD: 6 HOUR BOOSTER"; break;
			case 8: this.rewardDescText.text = "DAY 9 REWARD: 30 ENERGY"; break;
			case 9: this.rewardDescText.text = "DAY 10 REWARD: 30 RED GEMS"; break;
			case 10: this.rewardDescText.text = "DAY 11 REWARD: 3 HOUR BOOSTER"; break;
			case 11: this.rewardDescText.text = "DAY 12 REWARD: 35 ENERGY"; break;
			case 12: this.rewardDescText.text = "DAY 13 REWARD: 40 RED GEMS"; break;
			case 13: this.rewardDescText.text = "DAY 14 REWARD: 6 HOUR BOOSTER"; break;
			case 14: this.rewardDescText.text = "DAY 15 REWARD: 50 RED GEMS"; break;
			default: break;
		}
	}

	public static void ClaimReward()
	{
		MainThread thread = MainThread.GetInstance();

		//take the current day, increment it by 1, and use that for modular arithmetic

		//example: 0 is claimed, 1 is claimable => 1%15 == 1
		//14 is claimed, 15 is claimable => 15%15 == 0

		int whatDayIsClaimable = thread.GetDailyRewardDay();
		whatDayIsClaimable++;
		whatDayIsClaimable %= 15;
		// Amounts match the texts in SetRewardDay for the same index. Booster values are in
		// seconds: 10800 for 3 hours and 21600 for 6.
		switch (whatDayIsClaimable)
		{
			case 0: thread.AddGems(10); break;
			case 1: thread.AddBooster(10800); break;
			case 2: thread.AddEnergy(20); break;
			case 3: thread.AddGems(15); break;
			case 4: thread.AddBooster(10800); break;
			case 5: thread.AddEnergy(25); break;
			case 6: thread.AddGems(20); break;
			case 7: thread.AddBooster(21600); break;
			case 8: thread.AddEnergy(30); break;
			case 9: thread.AddGems(30); break;
			case 10: thread.AddBooster(10800); break;
			case 11: thread.AddEnergy(35); break;
			case 12: thread.AddGems(40); break;
			case 13: thread.AddBooster(21600); break;
			case 14: thread.AddGems(50); break;
			default: break;
		}
		// Stores the index just granted, so the next claim moves on by one and wraps from 14 back
		// to 0.
		thread.SetDailyRewardDay(whatDayIsClaimable);
		thread.SaveData();
	}

	//Only call once
	private void OnCreate()
	{
		// Keeps pooled popups alive across scene loads, since the static lists still hold them.
		DontDestroyOnLoad(this.gameObject);
		this.Init();
	}

	protected TweenHandler tweenHandler;
	private BasicPopupCallback onCloseCallback;

	protected void Init()
	{
		if (this.tweenHandler == null)
		{
			this.tweenHandler = new TweenHandler(this.gameObject);
		}
	}

	private void Update()
	{
		if (this.tweenHandler != null)
		{
			this.tweenHandler.Update();
		}
	}

	public void Show(BasicPopupCallback onCloseCallback)
	{
		this.Init();
		this.onCloseCallback = onCloseCallback;

		// Zeroing both offsets stretches the popup over its parent before it scales in from 0 to
		// full size over 0.25 s.
		RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
		rectTransform.offsetMax = new Vector2(0, 0);
		rectTransform.offsetMin = new Vector2(0, 0);

		this.tweenHandler.transition = TweenHandler.TRANSITION.SMOOTH_DEEPER;
		this.tweenHandler.SetScale(0, 0, 0);
		this.tweenHandler.SetTargetScale(1, 1, 1, 0.25f);

		this.gameObject.SetActive(true);
	}

	public void OnClose()
	{
		AssetManager.PlayClickSFX();
		// The callback runs at once, before the closing tween; the popup is only hidden and pooled
		// when HideUI fires on completion.
		if (this.onCloseCallback != null)
		{
			this.onCloseCallback();
		}
		this.tweenHandler.transition = TweenHandler.TRANSITION.QUADRATIC;
		this.tweenHandler.SetTargetScale(0, 0, 0, 0.25f);
		this.tweenHandler.onCompleteCallback = this.HideUI;
	}

	public static DailyRewardPopup GetInstance()
	{
		// Throws if InitPool has not run, because pool is still null; an empty pool gets a freshly
		// made instance.
		if (pool.Count < 1)
		{
			pool.Add(MakeInstance());
		}
		DailyRewardPopup instance = (DailyRewardPopup)pool[0];
		pool.Remove(instance);
		actives.Add(instance);
		return instance;
	}

	public static DailyRewardPopup MakeInstance()
	{
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = GameObject.Instantiate(assetManager.dailyRewardPopupPrefab.gameObject);
		DailyRewardPopup script = obj.GetComponent<DailyRewardPopup>();

		script.OnCreate();

		script.gameObject.SetActive(false);
		// New instances start inactive under the AssetManager object, the same parent HideUI
		// returns them to.
		script.gameObject.transform.SetParent(assetManager.transform);
		return script;
	}

	public static void InitPool()
	{
		if (pool == null)
		{
			pool = new ArrayList();
			actives = new ArrayList();
		}
		
		// Once the pool holds POOL_SIZE instances, further calls add nothing.
		if (pool.Count < POOL_SIZE)
		{
			for (int i = 0; i < POOL_SIZE; i++)
			{
				pool.Add(MakeInstance());
			}
		}
	}

	
	public virtual void HideUI()
	{
		this.gameObject.SetActive(false);
		this.gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		// The Contains checks keep a repeated call from leaving duplicate entries in either list.
		if (actives.Contains(this))
		{
			actives.Remove(this);
		}
		if (!pool.Contains(this))
		{
			pool.Add(this);
		}
	}

	public static void Cleanup()
	{
		if (actives == null)
		{
			return;
		}


		// Each entry is removed before HideUI runs, so HideUI only adds it back to the pool.
		// Entries whose objects were already destroyed are dropped instead of pooled.
		while (actives.Count > 0)
		{
			DailyRewardPopup script = (DailyRewardPopup)actives[0];
			actives.RemoveAt(0);

			if (script == null || script.gameObject == null)
			{
				continue;
			}

			//common set active false and remove
			script.HideUI();
		}
	}

	public static void DestroyPool()
	{
		if (pool == null)
		{
			return;
		}

		// Destroys only pooled instances; any still in actives are left alone, and pool stays an
		// empty but non-null list.
		while (pool.Count > 0)
		{
			DailyRewardPopup popup = (DailyRewardPopup)pool[0];
			pool.RemoveAt(0);
			GameObject.Destroy(popup.gameObject);
		}
	}
}
