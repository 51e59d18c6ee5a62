/*
 * Fades a menu container in and out while sliding it vertically with a tween. Init stores the
 * container's starting local position once and builds the tween handler. Show rises 50 units from
 * below into that position, and Hide sinks and fades, then deactivates the panel through the
 * tween's completion callback.
 */
using UnityEngine;

public class MenuPanel : MonoBehaviour {
	public GameObject container;
	private TweenHandler tweenHandler;
	private Vector3 targetPosition;

	public void Awake() {
		Init ();
	}

    /// <summary>
    /// Runs only once. Show calls it too, because Unity skips Awake on an inactive object until it
    /// is first activated.
    /// </summary>
    private void Init() {
        if(tweenHandler != null) {
            return;
        }
        
        targetPosition = container.transform.localPosition;
        tweenHandler = new TweenHandler(container); 
    }

	public void Update() {
		if (tweenHandler != null) {
			tweenHandler.Update();
		}
	}

	public void Show() {
        Init();
		MainThread.GetInstance().GetCurrentRoom().Refresh();
		// Starts 50 units below the stored position, then tweens 50 units up, ending exactly on
		// it.
		tweenHandler.SetPos(targetPosition.x, targetPosition.y);
		tweenHandler.SetAlpha(0f);
		tweenHandler.DisplacePos(0, -50);
		tweenHandler.DisplaceTargetPos(0, 50);
		tweenHandler.SetTargetAlpha(1f, 0.25f);
		gameObject.SetActive(true);
		AssetManager.PlayClickSFX();
	}

	public void Hide() {
        AssetManager.PlayClickSFX();
		tweenHandler.SetTargetAlpha(0, 0.25f);
		tweenHandler.DisplaceTargetPos(0, -50);
		// HideUI runs when the fade-out tween completes and deactivates the panel.
		tweenHandler.onCompleteCallback = HideUI;
	}

	public void HideUI() {
		tweenHandler.SetAlpha(0);
		gameObject.SetActive(false);
	}
}
