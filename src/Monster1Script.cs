/*
 * Runs a tappable monster that flies in, loses one health per tap and pays out when killed.
 * RollForSpawn gates spawning on a stone level, a cooldown and a random rate. Spawn resets health
 * and fades the monster in while moving it to a destination; Check forwards taps within radius to
 * Hit, which calls Explode at zero health. Explode fades the monster out to Hide, drops eight
 * coins, lowers the room's monster count and grants either mana or two gems, shown with an
 * ItemDropScript label.
 */
using UnityEngine;

public class Monster1Script : MonoBehaviour {
	
	private const int				START_MAX_X		= 600;
	private const int				START_MIN_X		= -600;
	private const int				MAX_X			= 240;
	private const int				MIN_X			= -240;
	private const int				MAX_Y			= -20;
	private const int				MIN_Y			= -250;

	private static Vector3			FACING_LEFT		= new Vector3(1.0f, 1.0f, 1.0f);
	private static Vector3			FACING_RIGHT	= new Vector3(-1.0f, 1.0f, 1.0f);
	
	public ParticleSystem			hitParticles;
	public TweenHandler				tweenHandler;
	public Animator					animator;
	public GameObject				container;
	/// <summary>
	/// Number of taps needed to kill; Explode also uses it to scale the mana reward.
	/// </summary>
	public int						maxHealth		= 16;
	public int						radius			= 45;
	public float					worth			= 3.0f;
	public float					rate			= 0.1f;
	/// <summary>
	/// Seconds after the last Spawn before RollForSpawn can succeed.
	/// </summary>
	public int						spawnCooldown   = 300;
	public int						reqStoneID		= 1;
	public int						reqStoneLevel;
	/// <summary>
	/// Vertical offset from the position to the hit centre, and to where coins and labels appear.
	/// </summary>
	public int						paddingY;

	private int						health;
	private double					lastSpawn;
	/// <summary>
	/// Starts true, so Explode does nothing before the first Spawn; Spawn clears it.
	/// </summary>
	private bool					bDead			= true;
	
	private void Awake () {
		
		tweenHandler = new TweenHandler(gameObject);
		
	}
	
	private void Start () {
		
		gameObject.SetActive(false);
		
	}
	
	private void Update () {
		
		tweenHandler.Update();
		
	}
	
	public void Spawn () {
		
		int destX = MathLibrary.Randomize(MIN_X, MAX_X);
		int destY = MathLibrary.Randomize(MIN_Y, MAX_Y);
		
		Spawn(destX, destY);
		
	}

	/// <summary>
	/// The monster starts 50 units above the destination at x -600 or 600. It fades in over 2 while
	/// moving there with a moveDuration of 6.
	/// </summary>
	public void Spawn (int destX, int destY) {
		
		lastSpawn = MathLibrary.GetNowInSeconds();
		
		health = maxHealth;

		bDead = false;

		int startX = MathLibrary.Randomize(0, 10) < 5 ? START_MIN_X : START_MAX_X;
		int startY = destY + 50;
		
		container.gameObject.transform.localScale = ( startX < 0 ? FACING_RIGHT : FACING_LEFT);
		
		tweenHandler.transition = TweenHandler.TRANSITION_LERP;
		tweenHandler.SetAlpha(0.0f);
		tweenHandler.SetTargetAlpha(1.0f, 2);
		tweenHandler.SetScale(1.0f, 1.0f, 1.0f);
		tweenHandler.SetPos(startX, startY);
		tweenHandler.moveDuration = 6;
		tweenHandler.SetTargetPos(destX, destY);
		
		gameObject.SetActive(true);
		
	}
	
	public void Check (float x, float y) {
		
		// The health check also blocks taps on a dying monster during its fade-out.
		if ( !gameObject.activeSelf ||
		    health < 1 ) {
			
			return;
			
		}
		
		Vector3 pos = gameObject.transform.localPosition;
		
		if ( MathLibrary.IsCollidingRadius(x, y, 1, pos.x, pos.y + paddingY, radius) ) {
			
			Hit();
			
		}
		
	}
	
	private void Hit () {

		AssetManager.PlayMonsterHitSFX();

		animator.Play("Hornet1Hit");
		
		if ( hitParticles.gameObject.activeSelf ) {
			hitParticles.Emit(6);
		}
		
		health--;
		
		// Explode runs at the tap that brings health to 0.
		if ( health < 1 ) {
			Explode();
		}
		
	}
	
	private void Explode () {

		// bDead makes a second call a no-op, so rewards and monsterCount change only once per
		// kill.
		if ( bDead ) { return; }
		bDead = true;

		AssetManager.PlayMonsterDeathSFX();
		
		if ( hitParticles.gameObject.activeSelf ) {
			hitParticles.Emit(12);
		}

		tweenHandler.Stop();
		tweenHandler.SetTargetAlpha(0.0f, 1.0f);
		tweenHandler.onCompleteCallback = Hide;
		
		for ( int i = 0; i < 8; i++ ) {
			
			DropCoin();
			
		}
		
		MainThread mainThread = MainThread.GetInstance();
		mainThread.GetCurrentRoom().monsterCount--;
		
		// Grants mana unless the 0..100 roll is 15 or less and the level of dragon 2 is at least
		// 2; only then does it grant two gems instead.
		if ( MathLibrary.Randomize(0, 100) > 15 || mainThread.GetDragonLevel(2) < 2 ) {
		
			// For example, worth 3, 100 coins per minute, 10 per tap and maxHealth 16 give 3 ×
			// (100 + 160) = 780. Results below 500 are raised to 500.
			double mana = worth * (mainThread.GetCoinsPerMinute() + mainThread.GetCoinsPerTap() * maxHealth);
			
			if ( mana < 500 ) {
				mana = 500;
			}
			
			mainThread.AddCoins(mana);

			ItemDropScript item = ItemDropScript.GetInstance();			
			// The label shares the monster's parent, so the monster's local position places it
			// correctly.
			item.gameObject.transform.SetParent(gameObject.transform.parent.transform);

			item.itemText.color = DragonData.COLOR_MANA;
			item.Init(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + paddingY, AssetManager.GetInstance().iconMana, "+" + MainThread.formatTinyCurrency(mana));

		} else {
		
			int gems = 2;
			
			mainThread.AddGems(gems);
						
			ItemDropScript item = ItemDropScript.GetInstance();
			item.gameObject.transform.SetParent(gameObject.transform.parent.transform);

			item.itemText.color = DragonData.COLOR_GEM;
			item.Init(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + paddingY, AssetManager.GetInstance().iconGems, "+" + gems);
		
		}
		
	}
	
	private void DropCoin () {

		CoinScript script = CoinScript.GetInstance();

		if ( script == null ) {
			return;
		}

		script.gameObject.transform.SetParent(gameObject.transform.parent.transform);
		script.Init(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + paddingY);
		
	}
	
	private void Hide () {
		
		gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// With rate 0.1, a call succeeds when the 0..1000 roll is below 100. The roll only happens
	/// once the stone level requirement is met and spawnCooldown has passed.
	/// </summary>
	public bool RollForSpawn () {

		if ( MainThread.GetInstance().GetStoneLevel(reqStoneID) < reqStoneLevel ) {
			return false;
		}

		if ( MathLibrary.GetNowInSeconds() - lastSpawn < spawnCooldown ) {
			
			return false;
			
		}
		
		return MathLibrary.Randomize(0, 1000) < rate * 1000;
		
	}
	
}
