using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Pooled question popup with a confirm, a decline and an optional cancel (close) button. Callers
/// fill the texts and sprites, parent it, then call Show with what each button should do.
/// </summary>
public class BasicConfirmPopupScript : MonoBehaviour {

	public const int POOL_SIZE = 2;

	public static ArrayList pool;
	public static ArrayList actives;

	public delegate void ConfirmPopupCallback();

	public Image popupIcon;
	public Image popupPortrait;
	public Text popupTitle;
	public Text popupSubtitle;
	public Text popupDesc;
	public Text confirmButtonText;
	public Text declineButtonText;
	public GameObject cancelButton;

	private TweenHandler tweenHandler;

	private ConfirmPopupCallback onConfirmCallback;
	private ConfirmPopupCallback onDeclineCallback;
	private ConfirmPopupCallback onCancelCallback;

	// Called by MakeInstance only.
	void OnCreate() {
		DontDestroyOnLoad(gameObject);
		Init();
	}

	void Init() {
		if(tweenHandler == null) {
			tweenHandler = new TweenHandler(gameObject);
		}
	}

	void Update() {
		if(tweenHandler != null) {
			tweenHandler.Update();
		}
	}

	public void Show(ConfirmPopupCallback onConfirm, ConfirmPopupCallback onDecline = null, ConfirmPopupCallback onCancel = null) {
		Init();
		onConfirmCallback = onConfirm;
		onDeclineCallback = onDecline;
		onCancelCallback = onCancel;

		// Stretch over the parent the caller put it under.
		RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
		rectTransform.offsetMax = new Vector2(0, 0);
		rectTransform.offsetMin = new Vector2(0, 0);

		tweenHandler.transition = TweenHandler.TRANSITION.SMOOTH_DEEPER;
		tweenHandler.SetScale(0, 0, 0);
		tweenHandler.SetTargetScale(1, 1, 1, 0.25f);

		gameObject.SetActive(true);
	}

	public void OnConfirm() {
		AssetManager.PlayClickSFX();
		Answer(onConfirmCallback);
	}

	public void OnDecline() {
		AssetManager.PlayClickSFX();
		Answer(onDeclineCallback);
	}

	public void OnCancel() {
		AssetManager.PlayClickSFX();
		Answer(onCancelCallback);
	}

	// The callbacks are cleared first, so a second tap on the way out runs nothing.
	void Answer(ConfirmPopupCallback callback) {
		onConfirmCallback = null;
		onDeclineCallback = null;
		onCancelCallback = null;
		if(callback != null) {
			callback();
		}
		HideUI();
	}

	public static BasicConfirmPopupScript GetInstance() {
		if(pool == null) {
			InitPool();
		}
		// Drop any pooled popup that went away with a scene.
		while(pool.Count > 0 && (BasicConfirmPopupScript)pool[0] == null) {
			pool.RemoveAt(0);
		}
		if(pool.Count < 1) {
			pool.Add(MakeInstance());
		}

		BasicConfirmPopupScript instance = (BasicConfirmPopupScript)pool[0];
		pool.Remove(instance);
		actives.Add(instance);
		return instance;
	}

	public static BasicConfirmPopupScript MakeInstance() {
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = GameObject.Instantiate(assetManager.basicConfirmPopupPrefab.gameObject);
		BasicConfirmPopupScript script = obj.GetComponent<BasicConfirmPopupScript>();
		script.OnCreate();

		script.gameObject.SetActive(false);
		script.gameObject.transform.SetParent(assetManager.transform);
		return script;
	}

	/// <summary>
	/// Safe to call more than once (the loading scene calls it before MainThread does); it only
	/// tops the pool up when it runs short.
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

	public void HideUI() {
		if(tweenHandler != null) {
			tweenHandler.Stop();
		}
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		if(actives.Contains(this)) {
			actives.Remove(this);
		}
		if(!pool.Contains(this)) {
			pool.Add(this);
		}
	}

	public static void Cleanup() {
		if(actives == null) {
			return;
		}
		while(actives.Count > 0) {
			BasicConfirmPopupScript popup = (BasicConfirmPopupScript)actives[0];
			actives.RemoveAt(0);
			if(popup == null || popup.gameObject == null) {
				continue;
			}
			popup.HideUI();
		}
	}
}
