/*
 * Keeps one long-lived AssetManager whose public sprite, sound and prefab fields are filled from
 * outside, here by Scenes.BuildLoadingScene, and hands out copies of its prefabs. Awake makes the
 * first instance the static INSTANCE and keeps its object across scene loads. GetDragonInstance
 * and GetStuffInstance copy the prefab at index id - 1; the dragon version falls back to a
 * placeholder, while the stuff version returns null. The static Play*SFX methods go through
 * INSTANCE and do nothing until it exists, while sound is off, or when the clip is unset.
 */
using UnityEngine;

/// <summary>
/// Holds the game's art, sounds and prefabs, and parks pooled objects under its transform. One
/// instance lives across scenes.
/// </summary>
public class AssetManager : MonoBehaviour {
	/// <summary>
	/// Set only by the first Awake and never cleared here; until then GetInstance returns null and
	/// every Play*SFX call is skipped.
	/// </summary>
	private static AssetManager INSTANCE;

	//======= SPRITES =================
	public Sprite
		dragon1Photo, dragon2Photo, dragon3Photo, dragon4Photo, dragon5Photo, dragon6Photo,
		dragon7Photo, dragon8Photo, dragon9Photo, dragon10Photo, dragon11Photo, dragon12Photo,
		dragon13Photo, dragon14Photo, dragon15Photo, dragon16Photo, dragon17Photo, dragon18Photo,
		dragon19Photo, dragon20Photo, dragon21Photo, dragon22Photo, dragon23Photo, dragon24Photo,
		dragon25Photo, dragon26Photo, dragon27Photo, dragon28Photo, dragon29Photo, dragon30Photo,
		dragon31Photo, dragon32Photo, dragon33Photo, dragon34Photo, dragon35Photo, dragon36Photo;

	public Sprite
		stuff1Photo, stuff2Photo, stuff3Photo, stuff4Photo, stuff5Photo, stuff6Photo,
		stuff7Photo, stuff8Photo, stuff9Photo, stuff10Photo, stuff11Photo, stuff12Photo,
		stuff13Photo, stuff14Photo, stuff15Photo, stuff16Photo, stuff17Photo, stuff18Photo,
		stuff19Photo, stuff20Photo, stuff21Photo, stuff22Photo, stuff23Photo, stuff24Photo,
		stuff25Photo, stuff26Photo, stuff27Photo, stuff28Photo, stuff29Photo, stuff30Photo,
		stuff31Photo, stuff32Photo, stuff33Photo, stuff34Photo, stuff35Photo, stuff36Photo,
		stuff37Photo, stuff38Photo, stuff39Photo, stuff40Photo, stuff41Photo, stuff42Photo,
		stuff43Photo, stuff44Photo, stuff45Photo, stuff46Photo, stuff47Photo, stuff48Photo,
		stuff49Photo, stuff50Photo, stuff51Photo, stuff52Photo, stuff53Photo, stuff54Photo,
		stuff55Photo, stuff56Photo, stuff57Photo, stuff58Photo, stuff59Photo, stuff60Photo,
		stuff61Photo, stuff62Photo, stuff63Photo, stuff64Photo, stuff65Photo, stuff66Photo,
		stuff67Photo, stuff68Photo, stuff69Photo, stuff70Photo, stuff71Photo, stuff72Photo;

	public Sprite
		monsterCrow1Photo, monsterCrow2Photo, monsterCrow3Photo, monsterCrow4Photo,
		monsterCrow5Photo, monsterFalak1Photo, monsterFalak2Photo, monsterFalak3Photo,
		monsterFalak4Photo, monsterGhost1Photo, monsterGhost2Photo, monsterGhost3Photo,
		monsterGhost4Photo, monsterHornetBluePhoto, monsterHornetGoldPhoto, monsterHornetRedPhoto,
		monsterHornetWhitePhoto, monsterHornetYellowPhoto, monsterOcula1Photo, monsterOcula2Photo,
		monsterSpiders1Photo, monsterSpiders2Photo, monsterSpiders3Photo, monsterSpiders4Photo;

	public Sprite
		lootCommonFoodIcon, lootCommonRuneIcon, lootCommonSpellIcon, lootCommonTrinketIcon, lootCommonWearIcon,
		lootUncommonFoodIcon, lootUncommonRuneIcon, lootUncommonSpellIcon, lootUncommonTrinketIcon, lootUncommonWearIcon,
		lootRareFoodIcon, lootRareRuneIcon, lootRareSpellIcon, lootRareTrinketIcon, lootRareWearIcon,
		lootSpecialFoodIcon, lootSpecialRuneIcon, lootSpecialSpellIcon, lootSpecialTrinketIcon, lootSpecialWearIcon;

	public Sprite
		iconMana, iconGems, iconEnergy, iconMedal, iconBooster,
		iconPerk, iconSuccess, iconAttackPower, iconMonsterPower, iconFire,
		iconAir, iconWater, iconEarth, iconRedEgg, iconPinkEgg,
		iconBlueEgg, iconGreenEgg;

	public Sprite
		redEggPhoto, pinkEggPhoto, blueEggPhoto, greenEggPhoto;

	public Sprite
		questBgCommon, questBgUncommon, questBgMidboss, questBgBoss, questBgOver;

	public Sprite
		unknownPhoto, stonePhoto, dragonShrinePhoto, treasurePhoto, startQuestPhoto,
		failQuestPhoto, energyPhoto, freeManaPhoto, freeRubyPhoto, freeMedalPhoto,
		cram1Photo, cram3Photo, cram7Photo, cram15Photo, booster6Photo,
		booster24Photo, likeUsPhoto, leaveReviewPhoto;

	//======= PREFABS =================
	public CoinScript coinPrefab;
	public TapCircleScript tapCirclePrefab;
	public TextDropScript textDropPrefab;
	public ItemDropScript itemDropPrefab;
	public BasicPopupScript basicPopupPrefab;
	public BasicConfirmPopupScript basicConfirmPopupPrefab;
	public DailyRewardPopup dailyRewardPopupPrefab;
	public UpgradeStoneMenuItem upgradeStoneMenuItemPrefab;
	public UpgradeDragonMenuItem upgradeDragonMenuItemPrefab;
	public UpgradeStuffMenuItem upgradeStuffMenuItemPrefab;
	public UnlockNewRoomMenuItem unlockNewRoomMenuItemPrefab;
	public UsePremiumMenuItem usePremiumMenuItemPrefab;
	public ActiveQuestMenuItem activeQuestMenuItemPrefab;
	public AvailableQuestMenuItem availableQuestMenuItemPrefab;
	public QuestLootMenuItem questLootMenuItemPrefab;
	public LootMenuItem lootMenuItemPrefab;
	public PerkMenuItem perkMenuItemPrefab;
	public TrophyMenuItem trophyMenuItemPrefab;

	// Index is the id minus 1; a stuff without a prefab is not placed in its room.
	public DragonScript[] dragonPrefabs;
	public StuffScript[] stuffPrefabs;

	//======= SOUNDS =================
	public AudioSource sfxSource;
	public AudioClip
		clickSFX, clickAltSFX, tapSFX, buySFX, achievementSFX,
		achievementAltSFX, powerDownSFX, monsterHitSFX, monsterDeathSFX;

	public static AssetManager GetInstance() {
		return INSTANCE;
	}

	/// <summary>
	/// A duplicate made by reloading the first scene destroys itself before it registers.
	/// </summary>
	private void Awake() {
		if (INSTANCE != null) {
			// This destroys the whole duplicate object, not just this script, so anything else on
			// that object goes too.
			Destroy(gameObject);
			return;
		}

		INSTANCE = this;
		// Keeps this object through scene loads, so together with the check above one instance
		// serves every scene.
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// A new copy of the dragon's prefab. Without a prefab it gets a bare placeholder, so a room
	/// can always place every dragon.
	/// </summary>
	public DragonScript GetDragonInstance(int id) {
		DragonScript prefab = null;
		// Ids run from 1 to the array length; id 0, a negative id, or id 37 with 36 prefabs all
		// leave prefab null.
		if (dragonPrefabs != null && id >= 1 && id <= dragonPrefabs.Length) {
			prefab = dragonPrefabs[id - 1];
		}

		if (prefab == null) {
			// The placeholder is a fresh top-level object with only dragonID and scaleX set; posX
			// and posY keep their defaults and it has no idle child.
			GameObject obj = new GameObject("Dragon" + id);
			DragonScript dragon = obj.AddComponent<DragonScript>();
			dragon.dragonID = id;
			dragon.scaleX = 1f;
			return dragon;
		}

		// Instantiate copies the prefab's whole object tree, so each call yields a new object that
		// keeps the prefab's id, position fields and idle child.
		GameObject instance = Instantiate(prefab.gameObject);
		return instance.GetComponent<DragonScript>();
	}

	public StuffScript GetStuffInstance(int id) {
		// Unlike dragons, a missing or out-of-range stuff gives null, so callers must check the
		// result.
		if (stuffPrefabs == null || id < 1 || id > stuffPrefabs.Length || stuffPrefabs[id - 1] == null) {
			return null;
		}

		GameObject instance = Instantiate(stuffPrefabs[id - 1].gameObject);
		return instance.GetComponent<StuffScript>();
	}

	//======= SFX =================

	private static void PlaySFX(AudioClip clip) {
		// SFX_ENABLED is read on every call, so turning sound off takes effect at the next clip;
		// an unset clip is skipped quietly.
		if (!GameDataScript.SFX_ENABLED || clip == null) return;
		INSTANCE.sfxSource.PlayOneShot(clip);
	}

	/// <summary>
	/// Each wrapper checks INSTANCE itself because PlaySFX dereferences it without a check.
	/// </summary>
	public static void PlayClickSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.clickSFX);
	}

	public static void PlayClickAltSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.clickAltSFX);
	}

	public static void PlayTapSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.tapSFX);
	}

	public static void PlayBuySFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.buySFX);
	}

	public static void PlayAchievementSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.achievementSFX);
	}

	public static void PlayAchievementAltSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.achievementAltSFX);
	}

	public static void PlayPowerDownSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.powerDownSFX);
	}

	public static void PlayMonsterHitSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.monsterHitSFX);
	}

	public static void PlayMonsterDeathSFX() {
		if (INSTANCE != null) PlaySFX(INSTANCE.monsterDeathSFX);
	}
}
