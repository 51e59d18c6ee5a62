using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Pooled notification popup: an icon and title, a portrait, a subtitle and a description, with a
/// close button and a "don't show again" button. QuestSuccessPopupScript derives from it.
/// </summary>
public class BasicPopupScript : MonoBehaviour {

	public const int POOL_SIZE = 2;

	public static ArrayList pool;
	public static ArrayList actives;

	/// <summary>
	/// Types 3 and 4 (perk and dragon unlocks) are the ones the player can switch off, so they are
	/// not listed here.
	/// </summary>
	public static class NOTIFICATION_TYPE {
		public const int WARNING = 0;
		public const int INFO = 1;
		public const int SUCCESS = 2;
	}

	public delegate void BasicPopupCallback();
	public delegate void BasicPopupDontShowCallback(int notificationType);

	public Image popupIcon;
	public Image popupPortrait;
	public Text popupTitle;
	public Text popupSubtitle;
	public Text popupDesc;

	// Shown only for the types that can be switched off, and only when the caller handles it.
	public GameObject dontShowButton;

	protected TweenHandler tweenHandler;

	private int notificationType = NOTIFICATION_TYPE.INFO;
	private BasicPopupCallback onHideCallback;
	private BasicPopupDontShowCallback onDontShowCallback;

	// Called by MakeInstance only.
	void OnCreate() {
		DontDestroyOnLoad(gameObject);
		Init();
	}

	// Lazy, since a popup placed in a scene (QuestSuccessPopupScript) never goes through OnCreate.
	protected void Init() {
		if(tweenHandler == null) {
			tweenHandler = new TweenHandler(gameObject);
		}
	}

	void Update() {
		if(tweenHandler != null) {
			tweenHandler.Update();
		}
	}

	public void SetData(int type, string title, Sprite icon, Sprite portrait, string subtitle, string desc) {
		notificationType = type;
		popupTitle.text = title;
		popupIcon.sprite = icon;
		popupPortrait.sprite = portrait;
		popupSubtitle.text = subtitle;
		popupDesc.text = desc;
	}

	public void Show(BasicPopupCallback onHide = null, BasicPopupDontShowCallback onDontShow = null) {
		Init();
		onHideCallback = onHide;
		onDontShowCallback = onDontShow;

		if(dontShowButton != null) {
			dontShowButton.SetActive(onDontShow != null && (notificationType == NotificationData.TYPE_PERK || notificationType == NotificationData.TYPE_NEW_UNIT_UNLOCKED));
		}

		// Stretch over the parent the caller put it under.
		RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
		rectTransform.offsetMax = new Vector2(0, 0);
		rectTransform.offsetMin = new Vector2(0, 0);

		tweenHandler.transition = TweenHandler.TRANSITION.SMOOTH_DEEPER;
		tweenHandler.SetScale(0, 0, 0);
		tweenHandler.SetTargetScale(1, 1, 1, 0.25f);

		gameObject.SetActive(true);
	}

	/// <summary>
	/// Close button.
	/// </summary>
	public void OnClose() {
		AssetManager.PlayClickSFX();
		BasicPopupCallback callback = onHideCallback;
		onHideCallback = null;
		onDontShowCallback = null;
		if(callback != null) {
			callback();
		}
		HideUI();
	}

	/// <summary>
	/// "Don't show again" button: hands the type back so the caller can switch that type off.
	/// </summary>
	public void OnDontShow() {
		AssetManager.PlayClickSFX();
		BasicPopupDontShowCallback callback = onDontShowCallback;
		onHideCallback = null;
		onDontShowCallback = null;
		if(callback != null) {
			callback(notificationType);
		}
		HideUI();
	}

	public static BasicPopupScript GetInstance() {
		if(pool == null) {
			InitPool();
		}
		// Drop any pooled popup that went away with a scene.
		while(pool.Count > 0 && (BasicPopupScript)pool[0] == null) {
			pool.RemoveAt(0);
		}
		if(pool.Count < 1) {
			pool.Add(MakeInstance());
		}

		BasicPopupScript instance = (BasicPopupScript)pool[0];
		pool.Remove(instance);
		actives.Add(instance);
		return instance;
	}

	public static BasicPopupScript MakeInstance() {
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = GameObject.Instantiate(assetManager.basicPopupPrefab.gameObject);
		BasicPopupScript script = obj.GetComponent<BasicPopupScript>();
		script.OnCreate();

		script.gameObject.SetActive(false);
		script.gameObject.transform.SetParent(assetManager.transform);
		return script;
	}

	/// <summary>
	/// Safe to call more than once; it only tops the pool up when it runs short.
	/// </summary>
	public static void InitPool() {
		if(pool == null) {
			pool = new ArrayList();
			actives = new ArrayList();
		}
		if(pool.Count < POOL_SIZE) {
			for(int i = pool.Count; i < POOL_SIZE; i++) {
				pool.Add(MakeInstance());
			}
		}
	}

	public virtual void HideUI() {
		if(tweenHandler != null) {
			tweenHandler.Stop();
		}
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		if(actives != null && actives.Contains(this)) {
			actives.Remove(this);
		}
		if(pool != null && !pool.Contains(this)) {
			pool.Add(this);
		}
	}

	public static void Cleanup() {
		if(actives == null) {
			return;
		}
		while(actives.Count > 0) {
			BasicPopupScript popup = (BasicPopupScript)actives[0];
			actives.RemoveAt(0);
			if(popup == null || popup.gameObject == null) {
				continue;
			}
			popup.HideUI();
		}
	}
}
