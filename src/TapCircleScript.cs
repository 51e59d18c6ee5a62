/*
 * Pools circle effects shown at tap points. InitPool creates the static lists and eight instances.
 * GetInstance moves one circle from pool to actives, adding a new one if the pool is empty. Init
 * grows it to double size; Hide then expands and fades it, and HideUI returns it to the pool.
 * Cleanup returns every active circle at once.
 */
using UnityEngine;
using System.Collections;

public class TapCircleScript : MonoBehaviour {

	public static ArrayList	pool;
	public const int		POOL_SIZE		= 8;

	public static ArrayList actives;
	
	private TweenHandler	tweenHandler;
	
	private void OnCreate () {
		
		tweenHandler = new TweenHandler(gameObject);
		
		DontDestroyOnLoad(gameObject);
		
	}
	
	private void Update () {
		
		tweenHandler.Update();
		
	}
	
	/// <summary>
	/// Alpha and scale are reset because a reused circle was left faded and enlarged. The circle
	/// grows from 0 to 2 over 0.25, then Hide runs.
	/// </summary>
	public void Init (float posX, float posY) {
		
		tweenHandler.SetPos(posX, posY);
		tweenHandler.SetAlpha(1.0f);
		tweenHandler.SetScale(0.0f, 0.0f, 0.0f);
		tweenHandler.SetTargetScale(2.0f, 2.0f, 2.0f, 0.25f);
		tweenHandler.onCompleteCallback = Hide;
		
		gameObject.SetActive(true);
		
	}
	
	public void Hide () {

		// The circle widens to 2.5 while fading over 0.25, then HideUI pools it.
		tweenHandler.SetTargetScale(2.5f, 2.5f, 2.5f, 0.25f);
		tweenHandler.SetTargetAlpha(0.0f, 0.25f);
		tweenHandler.onCompleteCallback = HideUI;
		
	}

	public void HideUI () {

		gameObject.SetActive(false);
		
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);

		actives.Remove(this);
		// The Contains check keeps a circle from entering the pool twice if HideUI runs again.
		if ( !pool.Contains(this) ) {
			pool.Add(this);
		}
		
	}
	
	public static TapCircleScript GetInstance () {

		if ( pool.Count < 1 ) {
			pool.Add(MakeInstance());
		}
		
		TapCircleScript ins = (TapCircleScript)pool[0];
		
		pool.Remove(ins);
		actives.Add(ins);
		
		return ins;

	}

	public static TapCircleScript MakeInstance () {

		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = Instantiate(assetManager.tapCirclePrefab.gameObject);
		TapCircleScript script = obj.GetComponent<TapCircleScript>();
		
		script.OnCreate();
		
		script.gameObject.SetActive(false);

		script.gameObject.transform.SetParent(assetManager.gameObject.transform);
		
		return script;

	}
	
	/// <summary>
	/// Adds eight more instances whenever fewer than eight are pooled; for example, a pool of 3
	/// becomes 11.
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
	/// Each entry leaves actives before HideUI, and destroyed objects are skipped.
	/// </summary>
	public static void Cleanup () {
		
		if ( actives == null ) { return; }

		while ( actives.Count > 0 ) {

			TapCircleScript script = (TapCircleScript)actives[0];

			actives.RemoveAt(0);

			if ( script == null || script.gameObject == null ) {

				continue;
			}

			script.tweenHandler.Stop();
			script.HideUI();
		}

	}

}
