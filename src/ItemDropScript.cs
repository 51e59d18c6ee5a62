/*
 * Pools floating icon-and-text labels that pop up, rise and vanish after a hold. InitPool must run
 * first to create the static pool and actives lists. GetInstance then moves an instance from pool
 * to actives, and Init plays the tween chain that ends in HideUI returning it to the pool. Cleanup
 * returns every active label at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ItemDropScript : MonoBehaviour {

	public static			ArrayList pool;
	public const int		POOL_SIZE		= 1;

	public static ArrayList	actives;
	
	public Image			itemIcon;
	public Text				itemText;

	private TweenHandler	tweenHandler;
	private MainThread		mainThread;
	
	/// <summary>
	/// Called by MakeInstance rather than by Unity. DontDestroyOnLoad keeps pooled objects alive
	/// across scene loads, since the static lists still reference them.
	/// </summary>
	private void OnCreate () {

		tweenHandler = new TweenHandler(gameObject);

		DontDestroyOnLoad(gameObject);

	}

	private void Update () {

		tweenHandler.Update();

	}

	/// <summary>
	/// The label pops from scale 0 to full size over 0.25 while rising 50 units over 0.5. FadeOut
	/// runs when that completes.
	/// </summary>
	public void Init (float posX, float posY, Sprite icon, string text) {

		if ( mainThread == null ) {
			mainThread = MainThread.GetInstance();
		}

		itemIcon.sprite = icon;
		itemText.text = text;
		
		tweenHandler.SetPos(posX, posY);
		tweenHandler.SetScale(0.0f, 0.0f, 0.0f);
		tweenHandler.SetTargetScale(1.0f, 1.0f, 0.25f);
		tweenHandler.SetTargetPos(posX, posY + 50);
		
		tweenHandler.moveDuration = 0.5f;
		
		tweenHandler.transition = TweenHandler.TRANSITION.QUADRATIC;
		tweenHandler.onCompleteCallback = FadeOut;
		
		gameObject.SetActive(true);
		
	}

	/// <summary>
	/// After a 4.0 delay, the label scales down over 0.5, then HideUI returns it to the pool.
	/// </summary>
	public void FadeOut () {
		
		tweenHandler.SetDelay(4.0f);
		tweenHandler.SetTargetScale(1.0f, 0.0f, 1.0f, 0.5f);
		tweenHandler.onCompleteCallback = HideUI;
		
	}

	public void HideUI () {

		gameObject.SetActive(false);

		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);

		actives.Remove(this);
		pool.Add(this);
		
	}
	
	/// <summary>
	/// InitPool must have run, since pool is null until then. An empty pool gets one new instance,
	/// so a call always returns one.
	/// </summary>
	public static ItemDropScript GetInstance () {

		if ( pool.Count < 1 ) {
			pool.Add(MakeInstance());
		}
		
		ItemDropScript ins = (ItemDropScript)pool[0];
		
		pool.Remove(ins);
		actives.Add(ins);
		
		return ins;

	}

	public static ItemDropScript MakeInstance () {

		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = Instantiate(assetManager.itemDropPrefab.gameObject);
		ItemDropScript script = obj.GetComponent<ItemDropScript>();
		
		script.OnCreate();
		
		script.gameObject.SetActive(false);

		script.gameObject.transform.SetParent(assetManager.gameObject.transform);
		
		return script;

	}
	
	/// <summary>
	/// Adds POOL_SIZE new instances whenever the pool holds fewer than POOL_SIZE, rather than only
	/// the shortfall.
	/// </summary>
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

			ItemDropScript script = (ItemDropScript)actives[0];

			actives.RemoveAt(0);

			if ( script == null || script.gameObject == null ) {

				continue;
			}

			script.tweenHandler.Stop();
			script.HideUI();
		}

	}

}
