/*
 * Pools short floating labels that drop and fade. InitPool must run before GetInstance, which
 * hands out a pooled instance or makes a new one. Init slides the label down 30 units over 0.25.
 * FadeOut then waits 0.5 and fades it out over 0.25, after which HideUI returns it to the pool.
 * Cleanup returns every active label at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TextDropScript : MonoBehaviour {

	public static ArrayList	pool;
	public const int		POOL_SIZE		= 1;

	public static ArrayList actives;
	
	public Image			itemIcon;
	public Text				itemText;

	private TweenHandler	tweenHandler;
	private MainThread		mainThread;

	/// <summary>
	/// Last text written to itemText, so Init assigns itemText.text only when the text changes.
	/// </summary>
	private string			strItemText = string.Empty;
	
	private void OnCreate () {

		tweenHandler = new TweenHandler(gameObject);

		DontDestroyOnLoad(gameObject);

	}

	private void Update () {

		tweenHandler.Update();

	}

	public void Init (float posX, float posY, Sprite icon, string text) {

		if ( mainThread == null ) {
			mainThread = MainThread.GetInstance();
		}

		itemIcon.sprite = icon;

		if ( !strItemText.Equals(text) ) {
			strItemText = text;
			itemText.text = text;
		}
		
		tweenHandler.SetPos(posX, posY);
		// Alpha and scale are reset because a reused label was left faded out.
		tweenHandler.SetAlpha(1.0f);
		tweenHandler.SetScale(1.0f, 1.0f, 1.0f);
		tweenHandler.SetTargetPos(posX, posY - 30);
		
		tweenHandler.moveDuration = 0.25f;
		
		tweenHandler.transition = TweenHandler.TRANSITION.SMOOTH;
		tweenHandler.onCompleteCallback = FadeOut;

		gameObject.SetActive(true);
		
	}

	public void FadeOut () {
		
		tweenHandler.SetDelay(0.5f);
		tweenHandler.SetTargetAlpha(0.0f, 0.25f);
		tweenHandler.onCompleteCallback = HideUI;
		
	}

	/// <summary>
	/// Reparents the label under the AssetManager object so it no longer depends on the parent it
	/// was shown under, then moves it from actives to pool.
	/// </summary>
	public void HideUI () {

		gameObject.SetActive(false);

		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);

		actives.Remove(this);
		pool.Add(this);
		
	}
	
	public static TextDropScript GetInstance () {

		// InitPool must have run, since pool is null until then. An empty pool gets one new
		// instance.
		if ( pool.Count < 1 ) {
			pool.Add(MakeInstance());
		}
		
		TextDropScript ins = (TextDropScript)pool[0];
		
		pool.Remove(ins);
		actives.Add(ins);
		
		return ins;

	}

	public static TextDropScript MakeInstance () {

		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = Instantiate(assetManager.textDropPrefab.gameObject);
		TextDropScript script = obj.GetComponent<TextDropScript>();
		
		script.OnCreate();
		
		script.gameObject.SetActive(false);

		script.gameObject.transform.SetParent(assetManager.gameObject.transform);
		
		return script;

	}
	
	public static void InitPool () {
		
		if ( pool == null ) {
			pool = new ArrayList();
			actives = new ArrayList();
		}
		
		if ( pool.Count < POOL_SIZE ) {
			
			for ( int i = 0; i < POOL_SIZE; i++ ) {
				pool.Add(MakeInstance());
			}
			
		}
		
	}

	/// <summary>
	/// Each entry leaves actives before HideUI, so HideUI's own removal finds nothing. Destroyed
	/// objects are skipped.
	/// </summary>
	public static void Cleanup () {
		
		if ( actives == null ) { return; }

		while ( actives.Count > 0 ) {

			TextDropScript script = (TextDropScript)actives[0];

			actives.RemoveAt(0);

			if ( script == null || script.gameObject == null ) {

				continue;
			}

			script.tweenHandler.Stop();
			script.HideUI();
		}

	}

}
