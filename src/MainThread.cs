/*
 * Runs the game's shared state as one scene-persistent singleton: currencies, unit levels, quest
 * slots and settings live here, and the rest of the game reads and changes them through its
 * methods. Initialize loads saved values from GameDataScript, rebuilds income rates with
 * Recalculate, pays offline earnings and checks the daily reward. After that, Update turns frame
 * time into fixed game ticks that add passive coins and energy, and saves locally after each batch
 * of ticks. SaveData also pushes a rate-limited JSON snapshot to a web service, and LoadAutosave
 * pulls one back into local storage. Static helpers format large numbers and durations for
 * display.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using System.Collections.Generic;
using SimpleJSON;

public class MainThread : MonoBehaviour {

	public const bool DEBUG_MODE = false;
	/// <summary>
	/// Minimum number of seconds between throttled remote autosaves (3600, one hour), compared
	/// against the stored "_lastUpdatedAutosave" stamp.
	/// </summary>
	public static int AUTOSAVE_FREQUENCY = 60 * 60;

	/// <summary>
	/// Base address that SaveAutosave and LoadAutosave append "/save.php" and "/load.php" to.
	/// </summary>
	public const string HOST_URL = "https://api.example/dragonkeepers";
	public const string VERSION = "1.0.23";
	public const int AVERAGE_MAX_BOOST_TIME = 4 * 60 * 60;
	
	/// <summary>
	/// Offline income is paid for at most 259200 seconds, which is three days, no matter how long
	/// the player was away.
	/// </summary>
	public const int MAX_OFFLINE_EARNINGS = 3 * 24 * 60 * 60; // In seconds
	/// <summary>
	/// One energy point is granted per whole 120-second period of wall-clock time, up to maxEnergy.
	/// </summary>
	public const int SECONDS_PER_ENERGY = 120;
	public const int MAX_ROOM_ID = 3;
	public const int MEDAL_BONUS_PER_DRAGON = 1;
	public const int MEDAL_BONUS_PER_150_DRAGON_LEVELS = 1;
	public const int MEDAL_BONUS_PER_50_STONE_LEVELS = 1;
	public const int MEDAL_BONUS_PER_QUEST_COMPLETED = 1;

	/// <summary>
	/// Length in seconds of one game tick. coinsPerTick is income per tick, so coinsPerTick /
	/// GAME_TICK is income per second.
	/// </summary>
	public static float GAME_TICK = 2;
	public static int MAX_THOUSANDTH = 16;
	/// <summary>
	/// Overwritten in Initialize with en-US values and spliced into the custom numeric format
	/// patterns used by the format helpers.
	/// </summary>
	public static string decimalSeparator = ".";
	public static string groupSeparator = ",";


	/// <summary>
	/// Set by the first Awake and returned by GetInstance. Later copies of the object destroy
	/// themselves.
	/// </summary>
	private static MainThread INSTANCE;

	private RoomScript currentRoomScript;
	private ExploreScript currentExploreScript;
	DragonDB dragonDB = new DragonDB();
	StoneDB stoneDB = new StoneDB();
	StuffDB stuffDB = new StuffDB();
	LootDB lootDB = new LootDB();
	PerkDB perkDB = new PerkDB();
	TrophyDB trophyDB = new TrophyDB();
	TechDB techDB = new TechDB();
	QuestDB questDB = new QuestDB();

	TalkDB talkDB = new TalkDB();

	AssetManager assets;

	private double coinsPerTap = 1;
	/// <summary>
	/// Passive income per GAME_TICK, rebuilt by Recalculate. It already includes the booster
	/// multiplier while a boost is active.
	/// </summary>
	private double coinsPerTick = 0;
	
	private double coins = 0;
	private double lifetimeCoins = 0;
	private double gems = 0;
	private double questsCompleted = 0;
	private double energy = 30;
	private double maxEnergy = 30;
	private double medals = 0;
	private double lifetimeMedals = 0;
	private double softResets = 0;
	private double redEggs = 0;
	private double pinkEggs = 0;
	private double blueEggs = 0;
	private double greenEggs = 0;

	/// <summary>
	/// Timestamps in seconds from MathLibrary.GetNowInSeconds. A value of 0 means unset:
	/// ComputeEnergy treats a zero lastEnergyOn as "start counting now".
	/// </summary>
	private double lastOnline = 0;
	private double lastEnergyOn = 0;
	private double boosterTimeEnd = 0;
	private double lastSaleBoughtOn = 0;
	private int maxDragonIDUnlocked = 0;

	private bool bFbLiked;
	private bool bLeftReview;
	
	public List<NotificationData> notifications = new List<NotificationData>();
	
	private int currentRoomID = 1;
	private int maxUnlockedRoomID = 1;
	private bool bTutorialMode = true;
	
	private bool bShowPerksUnlockedNotifications = true;
	private bool bTalkEnabled = true;

	private double dailyRewardCheck;

	private int zoomLevel = 1;
	private int upgradePanelMultiplier = 1;
	private int dailyRewardDay = -1;

	private Dictionary<int,int> dragonLevels = new Dictionary<int, int>();
	private Dictionary<int,int> stoneLevels = new Dictionary<int, int>();
	private Dictionary<int,int> stuffLevels = new Dictionary<int, int>();
	private Dictionary<int,int> lootQuantities = new Dictionary<int, int>();
	private Dictionary<int,int> trophyLevels = new Dictionary<int, int>();
	private Dictionary<int,int> techLevels = new Dictionary<int, int>();

	/// <summary>
	/// Five quest slots, persisted as "qis0" through "qis4". A null entry is an empty slot.
	/// </summary>
	private ActiveQuestData[] activeQuests = new ActiveQuestData[5];
	/// <summary>
	/// Not saved or loaded. It is rebuilt on each Recalculate from current stone and dragon levels,
	/// which is also how new perk notifications are detected.
	/// </summary>
	private List<int> perksUnlocked = new List<int>();

	private VideoAdHandler videoAdHandler;
	
	/// <summary>
	/// True when the current rates were multiplied by the boost. Tick uses it to recalculate once
	/// the boost expires, and offline earnings use it to avoid applying the multiplier twice.
	/// </summary>
	private bool bRecalculatedWhileBoosted = false;

	/// <summary>
	/// Seconds accumulated toward the next tick. Only the remainder below GAME_TICK is kept between
	/// frames.
	/// </summary>
	private float elapsed = 0;
	private bool bHasNewLoot = false;
	/// <summary>
	/// Notification held by GoToRoom until the new room registers itself through SetCurrentRoom.
	/// </summary>
	private NotificationData newRoomNotification;
	private bool bInitialized = false;

	private GameObject purchaseContainer;

	public GameObject popupContainer;

	private string socialID;
	private string socialUserName;

	public BGMManager bgmManager;

	/// <summary>
	/// Keeps a single persistent instance: a second copy arriving with a new scene destroys its own
	/// GameObject, and the first survives scene loads.
	/// </summary>
	public void Awake()
	{
		if (INSTANCE != null) {
			Destroy(gameObject);
			return;
		}
		
		INSTANCE = this;
		DontDestroyOnLoad(gameObject);
	}

	public void SetSocialInfo (string socialID, string socialUserName) {
		this.socialID = socialID;
		this.socialUserName = socialUserName;
	}

	/// <summary>
	/// Must run once the instance exists and before the tick loop matters. bInitialized gates
	/// OnApplicationPause so offline earnings are not computed before data is loaded.
	/// </summary>
	public void Initialize() {
		if (assets == null) {
			assets = AssetManager.GetInstance();
		}
		CoinScript.InitPool();
		TapCircleScript.InitPool();
		ItemDropScript.InitPool();
		TextDropScript.InitPool();
		BasicPopupScript.InitPool();
		BasicConfirmPopupScript.InitPool();

		DailyRewardPopup.InitPool();
		
		// Flag initialization done
		bInitialized = true;


		// Culture info
		System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US", false);
		decimalSeparator = ci.NumberFormat.NumberDecimalSeparator;
		groupSeparator =  ci.NumberFormat.NumberGroupSeparator;

		videoAdHandler = new VideoAdHandler();
		
		// Order matters. Rates must be rebuilt from loaded levels before offline earnings use
		// coinsPerTick. That first Recalculate also repopulates perksUnlocked and queues a
		// notification for every perk already reached, so the queue is cleared before real
		// notifications are added.
		LoadData();
		Recalculate(false);
		notifications.Clear();
		ComputeOfflineEarnings();
		CheckDailyRewards();
	}
	
	/// <summary>
	/// When the app resumes, offline income is paid for the time spent in the background, subject
	/// to the 60-second minimum inside ComputeOfflineEarnings.
	/// </summary>
	private void OnApplicationPause(bool bPaused){
		if (bPaused == false && bInitialized) {
			ComputeOfflineEarnings();
		}
	}

	/// <summary>
	/// Reads each persisted value by its short key. A missing key leaves the field's initial value
	/// in place, so a fresh install keeps the defaults above. Int32.Parse and Double.Parse throw on
	/// malformed text.
	/// </summary>
	private void LoadData() {
		GameDataScript gameData = GameDataScript.GetInstance();
		string valueString = gameData.GetPData("c");
		if (valueString != null) {
			// Stored "NaN" or "Infinity" text is replaced by a large finite value before parsing,
			// so the balance stays usable in arithmetic and formatting.
			if (valueString.Equals("NaN") || valueString.Equals("Infinity")) {
				valueString = "9.99E+16";
			}
			this.coins = Double.Parse(valueString);
		}
		// Negative stored balances are raised to 0 for coins, energy, medals and the four egg
		// counts, but not for gems or lifetime totals.
		if (this.coins < 0) {
			this.coins = 0;
		}
		
		valueString = gameData.GetPData("e");
		if (valueString != null) {
			this.energy = Double.Parse(valueString);
		}
		if (this.energy < 0) {
			this.energy = 0;
		}
		
		valueString = gameData.GetPData("g");
		if (valueString != null) {
			this.gems = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("qc");
		if (valueString != null) {
			this.questsCompleted = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("m");
		if (valueString != null) {
			this.medals = Double.Parse(valueString);
		}
		if (this.medals < 0) {
			this.medals = 0;
		}
		
		valueString = gameData.GetPData("lm");
		if (valueString != null) {
			this.lifetimeMedals = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("sr");
		if (valueString != null) {
			this.softResets = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("rde");
		if (valueString != null) {
			if (valueString.Equals("NaN") || valueString.Equals("Infinity")) {
				valueString = "9.99E+10";
			}
			this.redEggs = Double.Parse(valueString);
			if (this.redEggs < 0) {
				this.redEggs = 0;
			}
		}
		
		valueString = gameData.GetPData("pde");
		if (valueString != null) {
			if (valueString.Equals("NaN") || valueString.Equals("Infinity")) {
				valueString = "9.99E+10";
			}
			this.pinkEggs = Double.Parse(valueString);
			if (this.pinkEggs < 0) {
				this.pinkEggs = 0;
			}
		}
		
		valueString = gameData.GetPData("bde");
		if (valueString != null) {
			if (valueString.Equals("NaN") || valueString.Equals("Infinity")) {
				valueString = "9.99E+10";
			}
			this.blueEggs = Double.Parse(valueString);
			if (this.blueEggs < 0) {
				this.blueEggs = 0;
			}
		}
		
		valueString = gameData.GetPData("gde");
		if (valueString != null) {
			if (valueString.Equals("NaN") || valueString.Equals("Infinity")) {
				valueString = "9.99E+10";
			}
			this.greenEggs = Double.Parse(valueString);
			if (this.greenEggs < 0) {
				this.greenEggs = 0;
			}
		}
		
		valueString = gameData.GetPData("lc");
		if (valueString != null) {
			if (valueString.Equals("NaN") || valueString.Equals("Infinity")) {
				valueString = "9.99E+16";
			}
			this.lifetimeCoins = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("lo");
		if (valueString != null) {
			this.lastOnline = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("leo");
		if (valueString != null) {
			this.lastEnergyOn = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("bte");
		if (valueString != null) {
			this.boosterTimeEnd = Double.Parse(valueString);
		}

		valueString = gameData.GetPData("lsbo");
		if (valueString != null) {
			this.lastSaleBoughtOn = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("crid");
		if (valueString != null) {
			this.currentRoomID = Int32.Parse(valueString);
		}
		
		valueString = gameData.GetPData("murid");
		if (valueString != null) {
			this.maxUnlockedRoomID = Int32.Parse(valueString);
		}
		
		valueString = gameData.GetPData("muid");
		if (valueString != null) {
			this.maxDragonIDUnlocked = Int32.Parse(valueString);
		}
		
		valueString = gameData.GetPData("fbl");
		if (valueString != null) {
			this.bFbLiked = Int32.Parse(valueString) > 0;
		}
		
		valueString = gameData.GetPData("lrl");
		if (valueString != null) {
			this.bLeftReview = Int32.Parse(valueString) > 0;
		}
		
		valueString = gameData.GetPData("tm");
		if (valueString != null) {
			this.bTutorialMode = Int32.Parse(valueString) > 0;
		}
		
		valueString = gameData.GetPData("sfx");
		if (valueString != null) {
			GameDataScript.GetInstance().SetSFXEnabled(Int32.Parse(valueString) > 0);
		}
		
		valueString = gameData.GetPData("bgm");
		if (valueString != null) {
			GameDataScript.GetInstance().SetBGMEnabled(Int32.Parse(valueString) > 0);
		}
		

		valueString = gameData.GetPData("spn");
		if (valueString != null) {
			this.bShowPerksUnlockedNotifications = Int32.Parse(valueString) > 0;
		}
		
		valueString = gameData.GetPData("ste");
		if (valueString != null) {
			this.bTalkEnabled = Int32.Parse(valueString) > 0;
		}

		valueString = gameData.GetPData("zl");
		if (valueString != null) {
			this.zoomLevel = Int32.Parse(valueString);
		}


		valueString = gameData.GetPData("upm");
		if (valueString != null) {
			this.upgradePanelMultiplier = Int32.Parse(valueString);
		}
		
		valueString = gameData.GetPData("drd");
		if (valueString != null) {
			this.dailyRewardDay = Int32.Parse(valueString);
		}
		
		valueString = gameData.GetPData("drc");
		if (valueString != null) {
			this.dailyRewardCheck = Double.Parse(valueString);
		}
		
		valueString = gameData.GetPData("ul");
		if (valueString != null) {
			dragonLevels.Clear();
			// Each level table is stored as a JSON object whose keys are numeric IDs written as
			// strings, for example {"3":"12"}. The keys are parsed back to int and the values are
			// read with AsInt. Clearing first means the saved table replaces the in-memory one
			// rather than merging with it.
			JSONClass json = (JSONNode.Parse(valueString)).AsObject;
			foreach(KeyValuePair<string, JSONNode> kvp in json)
			{
				dragonLevels.Add(Int32.Parse(kvp.Key), kvp.Value.AsInt);
			}
		}
		
		valueString = gameData.GetPData("gl");
		if (valueString != null) {
			stoneLevels.Clear();
			JSONClass json = (JSONNode.Parse(valueString)).AsObject;
			foreach(KeyValuePair<string, JSONNode> kvp in json)
			{
				stoneLevels.Add(Int32.Parse(kvp.Key), kvp.Value.AsInt);
			}
		}
		
		valueString = gameData.GetPData("sl");
		if (valueString != null) {
			stuffLevels.Clear();
			JSONClass json = (JSONNode.Parse(valueString)).AsObject;
			foreach(KeyValuePair<string, JSONNode> kvp in json)
			{
				stuffLevels.Add(Int32.Parse(kvp.Key), kvp.Value.AsInt);
			}
		}
		
		valueString = gameData.GetPData("lq");
		if (valueString != null) {
			lootQuantities.Clear();
			JSONClass json = (JSONNode.Parse(valueString)).AsObject;
			foreach(KeyValuePair<string, JSONNode> kvp in json)
			{
				lootQuantities.Add(Int32.Parse(kvp.Key), kvp.Value.AsInt);
			}
		}
		
		valueString = gameData.GetPData("tl");
		if (valueString != null) {
			trophyLevels.Clear();
			JSONClass json = (JSONNode.Parse(valueString)).AsObject;
			foreach(KeyValuePair<string, JSONNode> kvp in json)
			{
				trophyLevels.Add(Int32.Parse(kvp.Key), kvp.Value.AsInt);
			}
		}
		
		valueString = gameData.GetPData("tcl");
		if (valueString != null) {
			techLevels.Clear();
			JSONClass json = (JSONNode.Parse(valueString)).AsObject;
			foreach(KeyValuePair<string, JSONNode> kvp in json)
			{
				techLevels.Add(Int32.Parse(kvp.Key), kvp.Value.AsInt);
			}
		}
		
		// A slot with no stored entry is set to null, so loading replaces all five slots,
		// including ones that were active in memory.
		for (int i = 0; i < activeQuests.Length; i++) {
			valueString = gameData.GetPData("qis" + i);
			if (valueString != null) {
				activeQuests[i] = ActiveQuestData.Parse(valueString);
			} else {
				activeQuests[i] = null;
			}
		}
	}

	/// <summary>
	/// Writes the whole state to local storage and then attempts a throttled remote autosave.
	/// Update calls it after every batch of ticks, so it runs about once per GAME_TICK.
	/// </summary>
	public void SaveData() {
		// While the tutorial is active nothing is persisted, locally or remotely.
		// MarkTutorialComplete clears the flag and then saves.
		if (bTutorialMode) return;

		GameDataScript gameData = GameDataScript.GetInstance();

		gameData.SetPData("c", ""+this.coins);
		gameData.SetPData("e", ""+this.energy);
		gameData.SetPData("g", ""+this.gems);
		gameData.SetPData("qc", ""+this.questsCompleted);
		gameData.SetPData("m", ""+this.medals);
		gameData.SetPData("lm", ""+this.lifetimeMedals);
		gameData.SetPData("sr", ""+this.softResets);
		gameData.SetPData("rde", ""+this.redEggs);
		gameData.SetPData("pde", ""+this.pinkEggs);
		gameData.SetPData("bde", ""+this.blueEggs);
		gameData.SetPData("gde", ""+this.greenEggs);
		gameData.SetPData("lc", ""+this.lifetimeCoins);
		gameData.SetPData("lo", ""+lastOnline);
		gameData.SetPData("leo", ""+lastEnergyOn);
		
		gameData.SetPData("bte", ""+boosterTimeEnd);
		gameData.SetPData("lsbo", ""+lastSaleBoughtOn);
		
		
		gameData.SetPData("crid", ""+currentRoomID);
		gameData.SetPData("murid", ""+maxUnlockedRoomID);
		gameData.SetPData("muid", ""+maxDragonIDUnlocked);
		
		gameData.SetPData("fbl", ""+(bFbLiked? 1: 0));
		gameData.SetPData("lrl", ""+(bLeftReview? 1: 0));
		gameData.SetPData("tm", ""+(bTutorialMode? 1: 0));
		gameData.SetPData("sfx", ""+(GameDataScript.SFX_ENABLED == true? 1: 0));
		gameData.SetPData("bgm", ""+(GameDataScript.BGM_ENABLED == true? 1: 0));
		
		gameData.SetPData("spn", ""+(bShowPerksUnlockedNotifications == true? 1: 0));
		gameData.SetPData("ste", ""+(bTalkEnabled == true? 1: 0));
		gameData.SetPData("zl", ""+zoomLevel);
		gameData.SetPData("upm", ""+upgradePanelMultiplier);
		gameData.SetPData("drd", ""+dailyRewardDay);
		gameData.SetPData("drc", ""+dailyRewardCheck);

		// Dragon levels
		JSONClass jsonDragonLevelsArray = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in dragonLevels){
			// Values are written as strings, and LoadData reads them back with AsInt. Keys are the
			// integer IDs as text.
			jsonDragonLevelsArray[""+kvp.Key] = ""+kvp.Value;
		}
		gameData.SetPData("ul", jsonDragonLevelsArray.ToString());
		
		// Stone levels
		JSONClass jsonStoneLevelsArray = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in stoneLevels){
			jsonStoneLevelsArray[""+kvp.Key] = ""+kvp.Value;
		}
		gameData.SetPData("gl", jsonStoneLevelsArray.ToString());
		
		// Stuff levels
		JSONClass jsonStuffLevelsArray = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in stuffLevels){
			jsonStuffLevelsArray[""+kvp.Key] = ""+kvp.Value;
		}
		gameData.SetPData("sl", jsonStuffLevelsArray.ToString());
		
		// Loot quantities
		JSONClass jsonLootQuantities = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in lootQuantities){
			jsonLootQuantities[""+kvp.Key] = ""+kvp.Value;
		}
		gameData.SetPData("lq", jsonLootQuantities.ToString());

		// Trophy levels
		JSONClass jsonTrophyLevels = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in trophyLevels){
			jsonTrophyLevels[""+kvp.Key] = ""+kvp.Value;
		}
		gameData.SetPData("tl", jsonTrophyLevels.ToString());
		
		// Tech levels
		JSONClass jsonTechLevels = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in techLevels){
			jsonTechLevels[""+kvp.Key] = ""+kvp.Value;
		}
		gameData.SetPData("tcl", jsonTechLevels.ToString());

		// Active Quests
		for (int i = 0; i < activeQuests.Length; i++) {
			if (activeQuests[i] != null) {
				gameData.SetPData("qis" + i, activeQuests[i].Serialize());
			} else {
				// An empty slot is written as null so a previously stored quest in that slot does
				// not come back on the next load.
				gameData.SetPData("qis" + i, null);
			}
		}
		
		// Local data is committed before the remote attempt, so a failed or skipped upload never
		// loses the local save.
		gameData.Save();

		// Save autosave
		SaveAutosave();
	}

	/// <summary>
	/// Builds the snapshot sent to the server. It uses the same keys as SaveData, and each level
	/// table is embedded as its JSON text, not as a nested object, so OnLoadAutosave can copy it
	/// into local storage unchanged. Empty quest slots are left out.
	/// </summary>
	public JSONClass Serialize () {

		JSONClass data = new JSONClass();
		data.Add("c", ""+this.coins);
		data.Add("e", ""+this.energy);
		data.Add("g", ""+this.gems);
		data.Add("qc", ""+this.questsCompleted);
		data.Add("m", ""+this.medals);
		data.Add("lm", ""+this.lifetimeMedals);
		data.Add("sr", ""+this.softResets);
		data.Add("rde", ""+this.redEggs);
		data.Add("pde", ""+this.pinkEggs);
		data.Add("bde", ""+this.blueEggs);
		data.Add("gde", ""+this.greenEggs);
		data.Add("lc", ""+this.lifetimeCoins);
		data.Add("lo", ""+lastOnline);
		data.Add("leo", ""+lastEnergyOn);
		
		data.Add("bte", ""+boosterTimeEnd);
		data.Add("lsbo", ""+lastSaleBoughtOn);
		

		data.Add("crid", ""+currentRoomID);
		data.Add("murid", ""+maxUnlockedRoomID);
		data.Add("muid", ""+maxDragonIDUnlocked);
		
		data.Add("fbl", ""+(bFbLiked? 1: 0));
		data.Add("lrl", ""+(bLeftReview? 1: 0));
		data.Add("tm", ""+(bTutorialMode? 1: 0));
		data.Add("sfx", ""+(GameDataScript.SFX_ENABLED == true? 1: 0));
		data.Add("bgm", ""+(GameDataScript.BGM_ENABLED == true? 1: 0));
		
		data.Add("spn", ""+(bShowPerksUnlockedNotifications == true? 1: 0));
		data.Add("ste", ""+(bTalkEnabled == true? 1: 0));
		data.Add("zl", ""+zoomLevel);
		data.Add("upm", ""+upgradePanelMultiplier);
		data.Add("drd", ""+dailyRewardDay);
		data.Add("drc", ""+dailyRewardCheck);
		
		// Dragon levels
		JSONClass jsonDragonLevelsArray = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in dragonLevels){
			jsonDragonLevelsArray[""+kvp.Key] = ""+kvp.Value;
		}
		data.Add("ul", jsonDragonLevelsArray.ToString());
		
		// Stone levels
		JSONClass jsonStoneLevelsArray = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in stoneLevels){
			jsonStoneLevelsArray[""+kvp.Key] = ""+kvp.Value;
		}
		data.Add("gl", jsonStoneLevelsArray.ToString());
		
		// Stuff levels
		JSONClass jsonStuffLevelsArray = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in stuffLevels){
			jsonStuffLevelsArray[""+kvp.Key] = ""+kvp.Value;
		}
		data.Add("sl", jsonStuffLevelsArray.ToString());
		
		// Loot quantities
		JSONClass jsonLootQuantities = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in lootQuantities){
			jsonLootQuantities[""+kvp.Key] = ""+kvp.Value;
		}
		data.Add("lq", jsonLootQuantities.ToString());
		
		// Trophy levels
		JSONClass jsonTrophyLevels = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in trophyLevels){
			jsonTrophyLevels[""+kvp.Key] = ""+kvp.Value;
		}
		data.Add("tl", jsonTrophyLevels.ToString());
		
		// Tech levels
		JSONClass jsonTechLevels = new JSONClass();
		foreach(KeyValuePair<int, int> kvp in techLevels){
			jsonTechLevels[""+kvp.Key] = ""+kvp.Value;
		}
		data.Add("tcl", jsonTechLevels.ToString());

		// Active Quests
		for (int i = 0; i < activeQuests.Length; i++) {
			if (activeQuests[i] != null) {
				data.Add("qis" + i, activeQuests[i].Serialize());
			}
		}

		return data;
	}

	public void SaveAutosave () {
		SaveAutosave(true, null, null);
	}

	/// <summary>
	/// Uploads Serialize() for a registered player. Passing bCheckDelay as false skips the one-hour
	/// throttle; AddGems, UpgradeStuff and PerformSoftReset do this so those changes reach the
	/// server right away.
	/// </summary>
	public void SaveAutosave (bool bCheckDelay, GameDataScript.HttpCallbackDelegate onSuccess, GameDataScript.HttpCallbackDelegate onFail) {		

		GameDataScript gameData = GameDataScript.GetInstance();

		// Bail if not registered
		if (gameData.GetPData("_id") == null) return;

		// In tutorial mode, don't save
		if (bTutorialMode) return;

		// Example: last upload stamped at 1000, now 4000. The difference of 3000 is under 3600, so
		// nothing is sent.
		if (bCheckDelay) {
			// Do not spam the web service
			if (gameData.GetPData("_lastUpdatedAutosave") != null) {
				double prevLastUpdated = double.Parse(gameData.GetPData("_lastUpdatedAutosave"));
				if (MathLibrary.GetNowInSeconds() - prevLastUpdated < AUTOSAVE_FREQUENCY) return;
			}
		}

		// Only the default success handler stamps "_lastUpdatedAutosave". A caller that supplies
		// its own onSuccess does not reset the throttle timer.
		if (onSuccess == null) {
			onSuccess = SaveAutosaveComplete;
		}

		JSONClass gameDataJSON = Serialize();
		Dictionary<string, string> request = new Dictionary<string, string>();
		request.Add("id", gameData.GetPData("_id"));
		request.Add("t", gameData.GetPData("_token"));
		request.Add("d", gameDataJSON.ToString());

		// The request carries the stored "_id" and "_token" as "id" and "t", and the serialized
		// state as "d".
		gameData.POST(HOST_URL + "/save.php", request, onSuccess, onFail);
	}

	/// <summary>
	/// Records the upload time that the throttle in SaveAutosave compares against.
	/// </summary>
	public void SaveAutosaveComplete (WWW data) {
		// Reset save timer
		GameDataScript.GetInstance().SetPData("_lastUpdatedAutosave", ""+MathLibrary.GetNowInSeconds());
	}

	public delegate void OnLoadAutosaveCallback();
	private OnLoadAutosaveCallback onLoadAutosaveCallback;

	/// <summary>
	/// Requests the server copy of the save. Without a stored "_id" it returns before sending
	/// anything, and the callback is not invoked in that case.
	/// </summary>
	public void LoadAutosave (OnLoadAutosaveCallback onLoadAutosaveCallback) {
		this.onLoadAutosaveCallback = onLoadAutosaveCallback;

		GameDataScript gameData = GameDataScript.GetInstance();
		if (gameData.GetPData("_id") == null) return;

		Dictionary<string, string> request = new Dictionary<string, string>();
		request.Add("id", gameData.GetPData("_id"));
		request.Add("t", gameData.GetPData("_token"));

		// Social identifiers are sent only after SetSocialInfo has supplied a non-null ID.
		if (socialID != null) {
			request.Add("sid", socialID);
			request.Add("sun", socialUserName);
		}

		gameData.POST(HOST_URL + "/load.php", request, OnLoadAutosave, OnFailLoadAutosave);
	}

	/// <summary>
	/// Copies the server snapshot into local storage only; the in-memory fields keep their current
	/// values until LoadData runs again. The response must be the flat object produced by
	/// Serialize.
	/// </summary>
	private void OnLoadAutosave (WWW data) {
		JSONClass gameDataJSON = (JSONNode.Parse(data.text)).AsObject;

		GameDataScript gameData = GameDataScript.GetInstance();

		gameData.SetPData("c", ""+((string)gameDataJSON["c"]));
		gameData.SetPData("e", ""+((string)gameDataJSON["e"]));
		gameData.SetPData("g", ""+((string)gameDataJSON["g"]));
		gameData.SetPData("qc", ""+((string)gameDataJSON["qc"]));
		gameData.SetPData("m", ""+((string)gameDataJSON["m"]));
		gameData.SetPData("lm", ""+((string)gameDataJSON["lm"]));
		gameData.SetPData("sr", ""+((string)gameDataJSON["sr"]));
		gameData.SetPData("rde", ""+((string)gameDataJSON["rde"]));
		gameData.SetPData("pde", ""+((string)gameDataJSON["pde"]));
		gameData.SetPData("bde", ""+((string)gameDataJSON["bde"]));
		gameData.SetPData("gde", ""+((string)gameDataJSON["gde"]));
		gameData.SetPData("lc", ""+((string)gameDataJSON["lc"]));
		gameData.SetPData("lo", ""+((string)gameDataJSON["lo"]));
		gameData.SetPData("leo", ""+((string)gameDataJSON["leo"]));
		gameData.SetPData("bte", ""+((string)gameDataJSON["bte"]));
		gameData.SetPData("lsbo", ""+((string)gameDataJSON["lsbo"]));

		gameData.SetPData("crid", ""+((string)gameDataJSON["crid"]));
		gameData.SetPData("murid", ""+((string)gameDataJSON["murid"]));
		gameData.SetPData("muid", ""+((string)gameDataJSON["muid"]));
		gameData.SetPData("fbl", ""+((string)gameDataJSON["fbl"]));
		gameData.SetPData("lrl", ""+((string)gameDataJSON["lrl"]));
		gameData.SetPData("tm", ""+((string)gameDataJSON["tm"]));
		gameData.SetPData("sfx", ""+((string)gameDataJSON["sfx"]));
		gameData.SetPData("bgm", ""+((string)gameDataJSON["bgm"]));
		gameData.SetPData("spn", ""+((string)gameDataJSON["spn"]));
		gameData.SetPData("ste", ""+((string)gameDataJSON["ste"]));
		gameData.SetPData("zl", ""+((string)gameDataJSON["zl"]));
		gameData.SetPData("upm", ""+((string)gameDataJSON["upm"]));
		gameData.SetPData("drd", ""+((string)gameDataJSON["drd"]));
		gameData.SetPData("drc", ""+((string)gameDataJSON["drc"]));
		
		// These values are the JSON texts embedded by Serialize, stored as-is so LoadData can
		// parse them as objects.
		gameData.SetPData("ul", ((string)gameDataJSON["ul"]));
		gameData.SetPData("gl", ((string)gameDataJSON["gl"]));
		gameData.SetPData("sl", ((string)gameDataJSON["sl"]));
		gameData.SetPData("lq", ((string)gameDataJSON["lq"]));
		gameData.SetPData("tl", ((string)gameDataJSON["tl"]));
		gameData.SetPData("tcl", ((string)gameDataJSON["tcl"]));
		
		// Only slots present in the response are written, so a slot the server left out keeps
		// whatever was stored locally.
		for (int i = 0; i < activeQuests.Length; i++) {
			if (gameDataJSON["qis" + i] != null) {
				gameData.SetPData("qis" + i, ((string)gameDataJSON["qis" + i]));
			}
		}

		// Local storage is committed before the callback runs, so the callback can reload from it.
		gameData.Save();

		if (onLoadAutosaveCallback != null) {
			onLoadAutosaveCallback();
		}
	}

	/// <summary>
	/// A failed load still runs the callback, so the waiting caller continues with the existing
	/// local data.
	/// </summary>
	private void OnFailLoadAutosave (WWW data) {
		if (onLoadAutosaveCallback != null) {
			onLoadAutosaveCallback();
		}
	}

	/// <summary>
	/// Counts whole 120-second periods boundaries crossed since lastEnergyOn. Example: lastEnergyOn
	/// 1000 is period 8 and now 1250 is period 10, so 2 energy is added (capped at maxEnergy) and
	/// lastEnergyOn becomes 1200.
	/// </summary>
	private void ComputeEnergy() {
		double timestampNow = MathLibrary.GetNowInSeconds();
		// On first use the start is aligned to the current period boundary, so no energy is
		// granted for time before tracking began.
		if (this.lastEnergyOn == 0) {
			double startPeriod = Math.Floor(timestampNow / SECONDS_PER_ENERGY);
			this.lastEnergyOn = startPeriod * SECONDS_PER_ENERGY;
		}
		double lastEnergyPeriod = Math.Floor(this.lastEnergyOn / SECONDS_PER_ENERGY);
		double currentPeriod = Math.Floor(timestampNow / SECONDS_PER_ENERGY);
		double newEnergy = currentPeriod - lastEnergyPeriod;
		if (newEnergy > 0) {
			// Energy above the cap, for example from AddEnergy, is not reduced; the grant is just
			// skipped. The period is still consumed, so time spent at full energy is not banked.
			double cappedEnergy = Math.Min(this.maxEnergy, energy + newEnergy);
			if (cappedEnergy > energy) {
				energy = cappedEnergy;
			}
			this.lastEnergyOn = currentPeriod * SECONDS_PER_ENERGY;
		}
	}

	/// <summary>
	/// Seconds until the next period boundary. Example: lastEnergyOn 1200 (period 10) and now 1250
	/// gives 11 × 120 − 1250 = 70.
	/// </summary>
	public double GetNextEnergyIn() {
		double timestampNow = MathLibrary.GetNowInSeconds();
		double lastEnergyPeriod = Math.Floor(this.lastEnergyOn / SECONDS_PER_ENERGY); 
		return ((lastEnergyPeriod+1) * SECONDS_PER_ENERGY) - timestampNow;
	}

	/// <summary>
	/// Pays passive income for the time since lastOnline. It returns early when passive income per
	/// tick is below 1 or the gap is under 60 seconds, so short app switches do not show a popup.
	/// </summary>
	private void ComputeOfflineEarnings () {
		
		// If there is no progress, skip computing
		if (this.coinsPerTick < 1) return;
		
		// Income per second is coinsPerTick / GAME_TICK. Example: 10 per tick over 3600 seconds
		// offline pays 3600 × 5 = 18000.
		double timestampNow = MathLibrary.GetNowInSeconds();
		double timeDifference = timestampNow - this.lastOnline;

		// Skip compute if it's just a switch of apps
		if (timeDifference < 60) {
			return;
		}
		
		ComputeEnergy();

		double coins = 0;
		double timesPassed = timeDifference;
		// If a boost ran out while the player was away, the boosted part is paid first. Example:
		// lastOnline 1000, boost end 1600, now 5000. The first 600 seconds are paid at the boosted
		// rate (multiplied here only if the rates were not already boosted). Then Recalculate
		// drops the boost and the remaining 3400 seconds are paid at the base rate.
		if (lastOnline < boosterTimeEnd && timestampNow > boosterTimeEnd) {
			timesPassed = boosterTimeEnd - lastOnline;
			coins += timesPassed * (coinsPerTick/GAME_TICK) * (bRecalculatedWhileBoosted ? 1 : GetBoostMultiplier());

			lastOnline = boosterTimeEnd;
			Recalculate(false);
			timesPassed = timestampNow - this.lastOnline;
		}
		// The cap applies only to the unboosted remainder, not to the boosted part counted above.
		if (timesPassed > MAX_OFFLINE_EARNINGS) {
			timesPassed = MAX_OFFLINE_EARNINGS;
		}

		coins += timesPassed * (coinsPerTick/GAME_TICK);

		// Return if earning is 0
		if (coins <= 0) {
			return;
		}

		// Give out earnings
		AddCoins(coins);

		// Show notification
		AddNotification (new NotificationData(NotificationData.TYPE_REWARD, "MANA WAS COLLECTED!", assets.iconMana, assets.freeManaPhoto, timesPassed < 604800? ("OFFLINE FOR "+MainThread.formatLongTime((float)timeDifference)): "YOU WERE OFFLINE FOR A WHILE", "While you were away, your dragons have generated <color=#56C1DCFF>"+MainThread.formatLongCurrency(coins)+" MANA</color>!"));
		
		// Reset offline counter
		this.lastOnline = timestampNow;
		// lastOnline moves to now and the tick accumulator is reset, so this interval is not paid
		// again by Tick or a later resume.
		this.elapsed = 0;
		SaveData();
	}

	/// <summary>
	/// Converts frame time into whole ticks. Example: elapsed 4.5 with GAME_TICK 2 runs 2 ticks and
	/// keeps 0.5. A long frame runs several ticks in a row, followed by one save.
	/// </summary>
	void Update () {
		elapsed += Time.deltaTime;
		if (this.elapsed >= GAME_TICK) {
			int additionalTicks = (int) Math.Floor(this.elapsed / GAME_TICK);
			this.elapsed = this.elapsed % GAME_TICK;

			for (int i = 0; i < additionalTicks; i++) {
				Tick();
			}
			SaveData();
		}

		if (currentRoomScript != null) {
			// The room's income bar is driven every frame from the partial tick, so it fills
			// between ticks.
			currentRoomScript.UpdateCpsBarLength(this.elapsed); // Fire every in-cycle update
		}
	}

	public static MainThread GetInstance() {
		return INSTANCE;
	}

	public void Recalculate() {
		Recalculate(true);
	}

	/// <summary>
	/// Rebuilds per-tick income, per-tap income and maximum energy from all owned levels and
	/// bonuses. Call it after any change to levels, loot, trophies, techs or the booster, or the
	/// cached rates stay stale.
	/// </summary>
	public void Recalculate(bool bSave) {
		double coinsPerTick = 0;
		foreach(KeyValuePair<int, int> kvp in dragonLevels){
			int dragonID = kvp.Key;
			// Each dragon's per-minute rate becomes a per-tick rate. Example: 30 per minute × (2 /
			// 60) = 1 per tick.
			coinsPerTick += GetDragonCoinsPerMinute(dragonID, true) * (MainThread.GAME_TICK / 60f);
		}

		double coinsPerTap = 0;
		foreach(KeyValuePair<int, int> kvp in stoneLevels){
			int stoneID = kvp.Key;
			coinsPerTap += GetStoneCoinsPerTap(stoneID, true);
		}
		// Automatic +1 if zero coins per tap
		if (coinsPerTap < 1) {
			// If no owned stone yields at least 1 per tap, stone 1's yield is added; GetStoneLevel
			// treats stone 1 as level 1 even when it is not stored. The Math.Max below still
			// guarantees at least 1 per tap.
			coinsPerTap += GetStoneCoinsPerTap(1, true);
		}

		this.coinsPerTick = coinsPerTick;
		this.coinsPerTap = Math.Max(1, coinsPerTap);

		// The boost multiplies both cached rates. The flag lets Tick and ComputeOfflineEarnings
		// know the rates already contain it.
		if (IsBoosted()) {
			bRecalculatedWhileBoosted = true; // Due to integer math fluctuations, will need to recalculate while still in boost.
			double boostMultiplier = GetBoostMultiplier();
			this.coinsPerTick *= boostMultiplier;
			this.coinsPerTap *= boostMultiplier;
		} else {
			bRecalculatedWhileBoosted = false;
		}
		
		// Maximum energy is 30 plus the global energy tech bonus plus one per-element bonus for
		// each of element indexes 0 to 3.
		this.maxEnergy = 30;
		this.maxEnergy += (int) TechData.GetAdditiveBonus(TechData.TECH_TYPE_ENERGY_PLUS_ALL);

		for (int i = 0; i < 4; i++) {
			this.maxEnergy += (int) TechData.GetAdditiveBonus(TechData.GetElementTechID(TechData.TECH_TYPE_ENERGY_PLUS,i));
		}

		if (bSave) {
			SaveData();
		}
	}

	public bool IsBoosted () {
		return MathLibrary.GetNowInSeconds() < boosterTimeEnd;
	}

	/// <summary>
	/// A base of 2 plus any additive booster tech bonus. For example, a bonus of 0.5 gives 2.5.
	/// </summary>
	public double GetBoostMultiplier () {
		double boostMultiplier = 2;
		boostMultiplier += TechData.GetAdditiveBonus(TechData.TECH_TYPE_BOOSTER);
		return boostMultiplier;
	}

	
	/// <summary>
	/// One game step: it drops an expired boost from the rates, grants energy, adds passive coins
	/// and refreshes the active room.
	/// </summary>
	private void Tick() {
		// Rates calculated during a boost stay multiplied until this check sees the boost has
		// ended. Without it the boosted income would continue indefinitely.
		if (bRecalculatedWhileBoosted) {
			if (!IsBoosted()) {
				Recalculate();
			}
		}
		ComputeEnergy();

		if (coinsPerTick > 0) {
			AddCoins(coinsPerTick);
		}
		
		if (currentRoomScript != null) { // Fire at every tick intervals
			
			// Add coin particles
			double coins = Math.Floor(coinsPerTick);
			// Floating text shows only the whole part of the per-tick income; the full fractional
			// amount has already been added.
			if (coins > 0) {
				currentRoomScript.AddCoinTextDrop(coins);
			}

			// Refresh
			currentRoomScript.Refresh();
		}

		double timestampNow = MathLibrary.GetNowInSeconds();
		// lastOnline only moves forward, so a clock that steps backward does not shorten the
		// offline interval used later.
		if (timestampNow > lastOnline) {
			lastOnline = timestampNow;
		}
	}

	public void AddNotification(NotificationData data) {
		notifications.Add(data);
	}

	/// <summary>
	/// A negative amount spends coins. Only positive amounts count toward lifetimeCoins.
	/// </summary>
	public void AddCoins(double coins) {
		this.coins += coins;
		if (coins > 0) {
			lifetimeCoins += coins;
		}
	}

	public void AddGems(double gems) {
		AddGems(gems, true);
	}

	/// <summary>
	/// Gem changes trigger an immediate remote autosave by default, skipping the one-hour throttle.
	/// </summary>
	public void AddGems(double gems, bool bAutoSave) {
		this.gems += gems;
		if (bAutoSave) {
			SaveAutosave(false, null, null);
		}
	}

	public double GetCoins() {
		return this.coins;
	}

	public double GetGems() {
		return this.gems;
	}

	public double GetEnergy() {
		return this.energy;
	}

	public double GetMaxEnergy() {
		return this.maxEnergy;
	}

	/// <summary>
	/// The result is floored at 0 but not capped at maxEnergy, so rewards can push energy above the
	/// cap.
	/// </summary>
	public void AddEnergy(double energy) {
		this.energy += energy;
		if (this.energy < 0) { this.energy = 0; }
	}

	public double GetMedals () {
		return this.medals;
	}

	/// <summary>
	/// Like AddCoins, only gains raise lifetimeMedals. RecycleTrophy adds to medals directly and
	/// does not count toward the lifetime total.
	/// </summary>
	public void AddMedals (double medals) {
		this.medals += medals;
		if (medals > 0) {
			this.lifetimeMedals += medals;
		}
	}

	public double GetRedEggs () {
		return redEggs;
	}
	
	public void AddRedEggs (double redEggs) {
		this.redEggs += redEggs;
	}
	
	public double GetPinkEggs () {
		return this.pinkEggs;
	}

	public void AddPinkEggs (double pinkEggs) {
		this.pinkEggs += pinkEggs;
	}

	public double GetBlueEggs () {
		return this.blueEggs;
	}

	public void AddBlueEggs (double blueEggs) {
		this.blueEggs += blueEggs;
	}

	public double GetGreenEggs () {
		return this.greenEggs;
	}

	public void AddGreenEggs (double greenEggs) {
		this.greenEggs += greenEggs;
	}

	/// <summary>
	/// 60 / GAME_TICK is 30 ticks per minute, so 2 per tick displays as 60 per minute.
	/// </summary>
	public String GetCoinsPerMinuteDisplay() {
		return formatLongCurrency(coinsPerTick * (60f/GAME_TICK));
	}

	public double GetCoinsPerTick () {
		return coinsPerTick;
	}

	public double GetCoinsPerMinute() {
		return coinsPerTick * (60f/GAME_TICK);
	}

	public String GetCoinsPerTapDisplay() {
		return formatLongCurrency(coinsPerTap);
	}

	public double GetCoinsPerTap() {
		return coinsPerTap;
	}

	public String GetCurrentCoinDisplay() {
		return formatLongCurrency(coins);
	}
	
	public String GetCurrentGemsDisplay() {
		return formatTinyCurrency(gems);
	}
	
	/// <summary>
	/// Values below one million are shown in full with grouping. Larger values are scaled down by a
	/// power of 1000 and given a suffix. Example: 1234567 has log10 6.09, cast to 6 and divided by
	/// 3 to give 2, so it becomes 1.234567 shown as "1.235M". The cast happens before the integer
	/// division.
	/// </summary>
	public static String formatLongCurrency(double coins) {
		int thousandth = (int)Math.Log(coins, 10) / 3;
		if (thousandth < 2) {
			return string.Format("{0:#"+MainThread.groupSeparator+"###0}", coins);
		} else {
			double shortened = coins / Math.Pow(10, (thousandth*3));
			return string.Format("{0:#"+MainThread.groupSeparator+"###" + MainThread.decimalSeparator + "00#}", shortened) + GetCoinSuffix(thousandth);
		}
	}


	/// <summary>
	/// Scales from one thousand up with up to two decimals. Example: 1234 gives thousandth 1 and is
	/// shown as "1.23k".
	/// </summary>
	public static String formatShortCurrency(double coins) {
		int thousandth = (int)Math.Log(coins, 10) / 3;
		if (thousandth < 1) {
			return string.Format("{0:#"+MainThread.groupSeparator+"###0}", coins);
		} else {
			double shortened = coins / Math.Pow(10, (thousandth*3));
			return string.Format("{0:#"+MainThread.groupSeparator+"###" + MainThread.decimalSeparator + "0#}", shortened) + GetCoinSuffix(thousandth);
		}
	}
	
	
	/// <summary>
	/// Keeps at most one optional decimal. Example: 12.5 stays "12.5", and 2500 becomes "2.5k".
	/// </summary>
	public static String formatTinyCurrency(double coins) {
		int thousandth = (int)Math.Log(coins, 10) / 3;
		if (thousandth < 1) {
			return string.Format("{0:#"+MainThread.groupSeparator+"###0" + MainThread.decimalSeparator + "#}", coins);
		} else {
			double shortened = coins / Math.Pow(10, (thousandth*3));
			return string.Format("{0:#"+MainThread.groupSeparator+"###" + MainThread.decimalSeparator + "#}", shortened) + GetCoinSuffix(thousandth);
		}
	}

	/// <summary>
	/// Example: 3725 seconds is 1 h 2 m 5 s and is shown as "01:02:05". Hours are padded to at
	/// least two digits and can grow beyond that.
	/// </summary>
	public static string formatTime(double seconds) {
		    double hours = Math.Floor(seconds / (60 * 60));
		    double minutes = Math.Floor((seconds % (60 * 60)) / 60);
		    double newSeconds = Math.Floor(seconds % (60));
		
		    return string.Format("{0:#00}", hours) + ":" + string.Format("{0:00}", minutes) + ":" + string.Format("{0:00}", newSeconds);
	}
	
	/// <summary>
	/// Minutes are not wrapped into hours. Example: 3725 seconds is shown as "62:05".
	/// </summary>
	public static string formatTinyTime(double seconds) {
		    double minutes = Math.Floor(seconds / 60);
		    double newSeconds = Math.Floor(seconds % (60));
		
		    return string.Format("{0:00}", minutes) + ":" + string.Format("{0:00}", newSeconds);
	}
	
	/// <summary>
	/// Example: 3725 seconds is shown as "1h 2m 5s". All three parts are always shown.
	/// </summary>
	public static string formatLongTime(double seconds) {
		    double hours = Math.Floor(seconds / (60 * 60));
		    double minutes = Math.Floor((seconds % (60 * 60)) / 60);
		    double newSeconds = Math.Floor(seconds % (60));
		
		    return string.Format("{0:#0}", hours) + "h " + string.Format("{0:0}", minutes) + "m " + string.Format("{0:0}", newSeconds) + "s";
	}
	
	/// <summary>
	/// Leading zero units are left out. 5 is shown as "5s" and 65 as "1m 5s", but 3605 keeps the
	/// zero minutes: "1h 0m 5s".
	/// </summary>
	public static string formatShortTime(double seconds) {
		    double hours = Math.Floor(seconds / (60 * 60));
		    double minutes = Math.Floor((seconds % (60 * 60)) / 60);
		    double newSeconds = Math.Floor(seconds % (60));
		
		    string time = "";
			if (hours > 0) {
				time += string.Format("{0:#0}", hours) + "h ";
			}
			if (hours > 0 || minutes > 0) {
				time += string.Format("{0:0}", minutes) + "m ";
			}
			time += string.Format("{0:0}", newSeconds) + "s";
			return time;
	}

	/// <summary>
	/// Maps a power of 1000 to a display suffix. From 6 upward the suffixes are doubled letters and
	/// then letters with "*".
	/// </summary>
	private static string GetCoinSuffix(int thousandth) {
		
		switch (thousandth) {
		case 0: return "";
		case 1: return "k";
		case 2: return "M";
		case 3: return "B";
		case 4: return "T";
		case 5: return "Q";
		case 6: return "aa";
		case 7: return "bb";
		case 8: return "cc";
		case 9: return "dd";
		case 10: return "ee";
		case 11: return "ff";
		case 12: return "gg";
		case 13: return "hh";
		case 14: return "ii";
		case 15: return "jj";
		case 16: return "kk";
		case 17: return "ll";
		case 18: return "mm";
		case 19: return "nn";
		case 20: return "oo";
		case 21: return "pp";
		case 22: return "qq";
		case 23: return "rr";
		case 24: return "ss";
		case 25: return "tt";
		case 26: return "uu";
		case 27: return "vv";
		case 28: return "ww";
		case 29: return "xx";
		case 30: return "yy";
		case 31: return "zz";
		case 32: return "a*";
		case 33: return "b*";
		case 34: return "c*";
		case 35: return "d*";
		case 36: return "e*";
		case 37: return "f*";
		case 38: return "g*";
		case 39: return "h*";
		case 40: return "i*";
		case 41: return "j*";
		case 42: return "k*";
		case 43: return "l*";
		case 44: return "m*";
		case 45: return "n*";
		case 46: return "o*";
		case 47: return "p*";
		case 48: return "q*";
		case 49: return "r*";
		case 50: return "s*";
		case 51: return "t*";
		case 52: return "u*";
		case 53: return "v*";
		case 54: return "w*";
		case 55: return "x*";
		case 56: return "y*";
		case 57: return "z*";
		// Beyond the named range it falls back to an exponent. For example, 58 gives "E+174".
		// Negative indexes give an empty suffix.
		default: return thousandth >= 58? "E+" + (3 * thousandth) : "";
		}
		
	}

	public int GetDragonLevel (int dragonID) {
		if (dragonLevels.ContainsKey(dragonID)) {
			return dragonLevels[dragonID];
		}
		return 0;
	}

	/// <summary>
	/// Stone 1 counts as level 1 when nothing is stored, so the player can always tap. UpgradeStone
	/// uses the same rule.
	/// </summary>
	public int GetStoneLevel (int stoneID) {
		if (stoneLevels.ContainsKey(stoneID)) {
			return stoneLevels[stoneID];
		} else if (stoneID == 1) {
			return 1;
		}
		return 0;
	}

	public Dictionary<int,int> GetTrophies () {
		return trophyLevels;
	}

	public int GetTrophyLevel (int trophyID) {
		if (trophyLevels.ContainsKey(trophyID)) {
			return trophyLevels[trophyID];
		}
		return 0;
	}
	
	/// <summary>
	/// The refund depends on the trophy's level and on the trophy count taken before removal, so
	/// the count includes this trophy. Rates are recalculated and saved afterwards.
	/// </summary>
	public void RecycleTrophy (int trophyID) {
		if (GetTrophyLevel(trophyID) < 1) return;

		double recycleValue = TrophyData.GetRecycleRefund(trophyLevels[trophyID], GetTrophies().Count);
		this.medals += recycleValue;
		trophyLevels.Remove(trophyID);
		Recalculate();
	}

	/// <summary>
	/// Adds exactly one level, starting from 0 when the trophy is absent. Neither this method nor
	/// UpgradeTech recalculates or saves, so the caller must call Recalculate for the bonus to take
	/// effect.
	/// </summary>
	public void UpgradeTrophy(int trophyID) {
		if (!trophyLevels.ContainsKey(trophyID)) {
			trophyLevels[trophyID] = 0;
		}
		trophyLevels[trophyID]++;
	}
	
	public int GetTechLevel (int techID) {
		if (techLevels.ContainsKey(techID)) {
			return techLevels[techID];
		}
		return 0;
	}

	public void UpgradeTech(int techID) {
		if (!techLevels.ContainsKey(techID)) {
			techLevels[techID] = 0;
		}
		techLevels[techID]++;
	}

	public DragonDB GetDragonDB () {
		return dragonDB;
	}

	public StoneDB GetStoneDB () {
		return stoneDB;
	}

	public int GetStuffLevel (int stuffID) {
		if (stuffLevels.ContainsKey(stuffID)) {
			return stuffLevels[stuffID];
		}
		return 0;
	}

	public StuffDB GetStuffDB () {
		return stuffDB;
	}

	public PerkDB GetPerkDB () {
		return perkDB;
	}

	public LootDB GetLootDB () {
		return lootDB;
	}
	
	public TechDB GetTechDB () {
		return techDB;
	}
	
	public int GetLootQuantity (int lootID) {
		if (lootQuantities.ContainsKey(lootID)) {
			return lootQuantities[lootID];
		}
		return 0;
	}

	public void AddLoot(int lootID, int qty){
		AddLoot(lootID, qty, true);
	}
	
	/// <summary>
	/// Quantities are capped at 9999 per loot ID. Pass false for bRecalculate when adding several
	/// items and recalculate once afterwards.
	/// </summary>
	public void AddLoot(int lootID, int qty, bool bRecalculate){
		if (lootQuantities.ContainsKey(lootID)) {
			lootQuantities[lootID] += qty;
		} else {
			lootQuantities[lootID] = qty;
		}
		if (lootQuantities[lootID] > 9999) {
			lootQuantities[lootID] = 9999;
		}
		if (bRecalculate) {
			Recalculate();
		}
	}

	/// <summary>
	/// A prerequisite ID below 1 means there is no requirement. Otherwise the required dragon must
	/// have reached the required level, where an unowned dragon counts as level 0.
	/// </summary>
	public Boolean IsDragonUnlocked (int dragonID) {
		DragonData dragonData = dragonDB.GetDragonData(dragonID);
		if (dragonData.dragonIDReq < 1) {
			return true;
		} else {
			return GetDragonLevel(dragonData.dragonIDReq) >= dragonData.dragonLevelReq;
		}
	}
	
	public Boolean IsPerkUnlocked (int perkID) {
		return perksUnlocked.Contains(perkID);
	}

	/// <summary>
	/// Adds the given number of levels, floored at 1, so any call marks the dragon as owned.
	/// maxDragonIDUnlocked is raised to this ID if needed. Rates are not recalculated here.
	/// </summary>
	public void UpgradeDragon(int dragonID, int level) {
		if (dragonLevels.ContainsKey(dragonID)) {
			dragonLevels[dragonID] += level;
		} else {
			dragonLevels[dragonID] = level;
		}
		if (dragonLevels[dragonID] < 1) {
			dragonLevels[dragonID] = 1;
		}
		if (maxDragonIDUnlocked < dragonID) {
			maxDragonIDUnlocked = dragonID;
		}
	}

	public int GetMaxDragonIDUnlocked() {
		return this.maxDragonIDUnlocked;
	}

	public ActiveQuestData GetActiveQuest (int questNumberID) {
		return activeQuests[questNumberID];
	}

	/// <summary>
	/// Stone 1's implicit starting level is made explicit on its first upgrade. Example: upgrading
	/// an unstored stone 1 by 2 stores 3, while any other unstored stone would store 2.
	/// </summary>
	public void UpgradeStone(int stoneID, int level) {
		if (stoneLevels.ContainsKey(stoneID)) {
			stoneLevels[stoneID] += level;
		} else if (stoneID == 1) {
			stoneLevels[stoneID] = 1+level;
		} else {
			stoneLevels[stoneID] = level;
		}
	}

	/// <summary>
	/// Adds one level, starting at 1. It uploads immediately without the throttle, then
	/// recalculates, which also saves locally.
	/// </summary>
	public void UpgradeStuff(int stuffID) {
		if (stuffLevels.ContainsKey(stuffID)) {
			stuffLevels[stuffID]++;
		} else {
			stuffLevels[stuffID] = 1;
		}
		SaveAutosave(false, null, null);
		Recalculate();
	}

	/// <summary>
	/// Uses the cached per-tap rate from Recalculate, which already includes the boost. It
	/// refreshes only the coin and upgrade views, not the whole room.
	/// </summary>
	public void Tap() {
		AddCoins(coinsPerTap);
		if (currentRoomScript != null) {
			currentRoomScript.RefreshCoins();
			currentRoomScript.RefreshUpgrades();
		}
	}

	public List<int> GetAvailableDragonIDs() {
		return GetAvailableDragonIDs(-1);
	}

	/// <summary>
	/// Passing -1 returns every owned dragon. Any other value keeps only dragons of that element. A
	/// level of 0 or less counts as not owned.
	/// </summary>
	public List<int> GetAvailableDragonIDs(int elementType) {
		List<int> availableDragons = new List<int>();
		foreach(KeyValuePair<int, int> kvp in dragonLevels){
			int dragonID = kvp.Key;
			int level = kvp.Value;
			if (level > 0) {
				if (elementType != -1 && dragonDB.GetDragonData(dragonID).elementType != elementType) continue;
				availableDragons.Add(dragonID);
			}
		}
		return availableDragons;
	}

	/// <summary>
	/// Sums IDs 1 through maxDragonIDUnlocked, so every ID in that range must exist in dragonDB.
	/// Unowned dragons contribute through GetAttackPower at level 0.
	/// </summary>
	public double GetTotalAttackPower() {
		double attackPower = 0;
		for (int i = 1; i <= maxDragonIDUnlocked; i++) {
			attackPower += GetAttackPower(i);
		}
		return attackPower;
	}

	/// <summary>
	/// Attack power is base × product of equipped item bonuses × (1 + sum of percent loot bonuses)
	/// × product of matching trophy powers, plus flat loot. Example: base 100, item ×1.2, loot +0.5
	/// and +10 flat, trophy ×2 gives 100 × 1.2 × 1.5 × 2 + 10 = 370.
	/// </summary>
	public double GetAttackPower(int dragonID) {
		DragonData dragonData = dragonDB.GetDragonData(dragonID);
		int level = GetDragonLevel(dragonID);
		
		double attackPower = dragonData.GetAttackPower(level);
		
		double summedMultiplier = 1;
		double stuffMultiplier = 1;
		double summedAdder = 0;
		double powerMultiplier = 1;
		for (int i = 0; i < dragonData.stuffIDs.Length; i++) {
			int stuffID = dragonData.stuffIDs[i];
			int stuffLevel = GetStuffLevel(stuffID);
			StuffData stuffData = stuffDB.GetStuffData(stuffID);
			if (stuffData == null || stuffLevel < 1 || stuffData.stuffType != StuffData.STUFF_TYPE_ATTACK_POWER_PERCENT) continue;
			stuffMultiplier *= stuffData.GetBonus(stuffLevel);
		}
		
		List<int> lootIDs = lootDB.GetLootIDsOf(dragonID);
		for (int i = 0; i < lootIDs.Count; i++) {
			int lootID = lootIDs[i];
			int lootQty = GetLootQuantity(lootID);
			LootData lootData = lootDB.GetLootData(lootID);
			if (lootData == null || lootQty < 1 || (lootData.lootPower != LootData.POWER_ATTACK_POWER_FLAT && lootData.lootPower != LootData.POWER_ATTACK_POWER_PERCENT)) continue;
			if (lootData.lootPower == LootData.POWER_ATTACK_POWER_FLAT) {
				summedAdder += lootData.GetBonus(lootQty);
			} else {
				summedMultiplier += lootData.GetBonus(lootQty);
			}
		}

		foreach(KeyValuePair<int, int> kvp in trophyLevels){
			int trophyID = kvp.Key;
			int trophyLvl = kvp.Value;
			TrophyData trophyData = trophyDB.GetTrophyData(trophyID);
			if (trophyData == null || !trophyData.AffectsElementType(dragonData.elementType) || trophyData.subType != TrophyData.SUBTYPE_ATTACK_POWER) continue;
			powerMultiplier *= trophyData.GetPower(trophyLvl);
		}
		
		return attackPower * stuffMultiplier * summedMultiplier * powerMultiplier + summedAdder;
	}

	/// <summary>
	/// Tap income for one stone uses the same pattern as dragon income: base × item bonuses ×
	/// reached-perk multipliers × "boost all stones" tap trophies. The stone's element is not
	/// checked for the trophies.
	/// </summary>
	public double GetStoneCoinsPerTap (int stoneID, bool bCheckNotifications) {
		StoneData stoneData = stoneDB.GetStoneData(stoneID);
		int stoneLevel = GetStoneLevel(stoneID);
		double coinsPerTap = stoneData.GetCoinsPerTap(stoneLevel);

		double multiplier = 1;
		double additionalMultiplier = 1;
		double stoneCoinsMultiplier = 1;

		for (int i = 0; i < stoneData.stuffIDs.Length; i++) {
			int stuffID = stoneData.stuffIDs[i];
			int stuffLevel = GetStuffLevel(stuffID);
			StuffData stuffData = stuffDB.GetStuffData(stuffID);
			if (stuffData == null || stuffLevel < 1 || stuffData.stuffType != StuffData.STUFF_TYPE_DRAGON_STONE_TAP_PERCENT) continue;
			multiplier *= stuffData.GetBonus(stuffLevel);
		}

		for (int i = 0; i < stoneData.perkIDs.Length; i++) {
			int perkID = stoneData.perkIDs[i];
			PerkData perkData = perkDB.GetPerkData(perkID);
			if (stoneLevel < perkData.levelReq) continue;
			// When notifications are requested, a perk reached for the first time is recorded and
			// queued as a notification. This is how perk unlocks surface after a level-up triggers
			// Recalculate.
			if (bCheckNotifications && !IsPerkUnlocked(perkID)) {
				perksUnlocked.Add(perkID);
				AddNotification(new NotificationData(NotificationData.TYPE_PERK, "NEW PERK UNLOCKED!!", assets.iconPerk, StoneDB.GetStonePhoto(stoneID), perkData.name.ToUpper(), perkData.description));
			}
			if (perkData == null || perkData.perkType != PerkData.TYPE_STONE_TAP_MULTIPLIER) continue;
			additionalMultiplier *= perkData.multiplier;
		}

		foreach(KeyValuePair<int, int> kvp in trophyLevels){
			int trophyID = kvp.Key;
			int trophyLvl = kvp.Value;
			TrophyData trophyData = trophyDB.GetTrophyData(trophyID);
			if (trophyData == null || trophyData.type != TrophyData.TYPE_BOOST_ALL_STONES || trophyData.subType != TrophyData.SUBTYPE_TAP) continue;
			stoneCoinsMultiplier *= trophyData.GetPower(trophyLvl);
		}
		
		return coinsPerTap * multiplier * additionalMultiplier * stoneCoinsMultiplier;
	}

	/// <summary>
	/// Per-minute dragon income: base × item bonuses × reached-perk multipliers × (1 + sum of
	/// percent loot bonuses) × element-matching income trophies, plus flat loot bonuses. The result
	/// is per minute; Recalculate converts it to per tick.
	/// </summary>
	public double GetDragonCoinsPerMinute(int dragonID, bool bCheckNotifications) {
		DragonData dragonData = dragonDB.GetDragonData(dragonID);
		int dragonLevel = GetDragonLevel(dragonID);
		double coinsPerMin = dragonData.GetCoinsPerMinute(dragonLevel);
		
		double summedMultiplier = 1;
		double stuffMultiplier = 1;
		double additionalMultiplier = 1;
		double summedAdder = 0;

		double effectMultiplier = 1;

		for (int i = 0; i < dragonData.stuffIDs.Length; i++) {
			int stuffID = dragonData.stuffIDs[i];
			int stuffLevel = GetStuffLevel(stuffID);
			StuffData stuffData = stuffDB.GetStuffData(stuffID);
			if (stuffData == null || stuffLevel < 1 || stuffData.stuffType != StuffData.STUFF_TYPE_CPS_PERCENT) continue;
			stuffMultiplier *= stuffData.GetBonus(GetStuffLevel(stuffID));
		}
		
		for (int i = 0; i < dragonData.perkIDs.Length; i++) {
			int perkID = dragonData.perkIDs[i];
			PerkData perkData = perkDB.GetPerkData(perkID);
			if (perkData == null || dragonLevel < perkData.levelReq) continue;
			if (bCheckNotifications && !IsPerkUnlocked(perkID)) {
				perksUnlocked.Add(perkID);
				AddNotification(new NotificationData(NotificationData.TYPE_PERK, "NEW PERK UNLOCKED!!", assets.iconPerk, DragonDB.GetDragonPhoto(dragonID), perkData.name.ToUpper(), perkData.description));
			}
			if (perkData.perkType != PerkData.TYPE_DRAGON_CPS_MULTIPLIER) continue;
			additionalMultiplier *= perkData.multiplier;
		}
		
		List<int> lootIDs = lootDB.GetLootIDsOf(dragonID);
		for (int i = 0; i < lootIDs.Count; i++) {
			int lootID = lootIDs[i];
			int lootQty = GetLootQuantity(lootID);
			LootData lootData = lootDB.GetLootData(lootID);
			if (lootData == null || lootQty < 1 || (lootData.lootPower != LootData.POWER_CPS_FLAT && lootData.lootPower != LootData.POWER_CPS_PERCENT)) continue;
			if (lootData.lootPower == LootData.POWER_CPS_FLAT) {
				summedAdder += lootData.GetBonus(lootQty);
			} else {
				summedMultiplier += lootData.GetBonus(lootQty);
			}
		}

		foreach(KeyValuePair<int, int> kvp in trophyLevels){
			int trophyID = kvp.Key;
			int trophyLvl = kvp.Value;
			TrophyData trophyData = trophyDB.GetTrophyData(trophyID);
			if (trophyData == null || !trophyData.AffectsElementType(dragonData.elementType) || trophyData.subType != TrophyData.SUBTYPE_CPS) continue;
			effectMultiplier *= trophyData.GetPower(trophyLvl);
		}
		
		return coinsPerMin * stuffMultiplier * additionalMultiplier * summedMultiplier * effectMultiplier + summedAdder;
	}

	/// <summary>
	/// Fills or replaces one of the five slots and saves. EndQuest empties a slot the same way, and
	/// both also attempt the throttled upload.
	/// </summary>
	public void StartQuest(int questNumberID, ActiveQuestData data){
		activeQuests[questNumberID] = data;
		SaveData();
	}

	/// <summary>
	/// Clearing the room reference first stops Tick and Update from driving room UI that is about
	/// to be unloaded. Cleanup then releases pooled room objects.
	/// </summary>
	public void GoToQuests() {
		// Deassign static room
		this.currentRoomScript = null;

		Cleanup();
		
		// Load scene
		SceneManager.LoadScene("QuestScene");
	}

	public void GoToTechs () {
		// Deassign static room
		this.currentRoomScript = null;

		Cleanup();
		
		// Load scene
		SceneManager.LoadScene("TechScene");
	}

	/// <summary>
	/// The notification is stored after the scene load is requested and is delivered when the
	/// loaded room calls SetCurrentRoom.
	/// </summary>
	public void GoToRoom (int roomID, NotificationData notification) {
		GoToRoom(roomID);
		this.newRoomNotification = notification;
	}

	public void GoToRoom(int roomID) {
		this.currentRoomID = roomID;
		GoToRoom();
	}

	/// <summary>
	/// The scene name is built from the room ID, so room 2 loads "Room2". A scene with that name
	/// must exist.
	/// </summary>
	public void GoToRoom() {
		Cleanup();
		
		// Load scene
		SceneManager.LoadScene("Room"+this.currentRoomID);
	}

	public RoomScript GetCurrentRoom () {
		return currentRoomScript;
	}

	public int GetCurrentRoomID () {
		return this.currentRoomID;
	}

	/// <summary>
	/// The room's own ID overrides currentRoomID, so the saved room always matches the room
	/// actually shown.
	/// </summary>
	public void SetCurrentRoom(RoomScript room) {
		currentRoomID = room.roomID;
		currentRoomScript = room;

		if (newRoomNotification != null) {
			AddNotification(newRoomNotification);
			newRoomNotification = null;
		}
	}

	/// <summary>
	/// Rooms unlock in order: every ID up to the highest unlocked one is open, and UnlockRoom only
	/// ever raises that maximum.
	/// </summary>
	public bool IsRoomUnlocked(int roomID) {
		return roomID <= maxUnlockedRoomID;
	}

	public void UnlockRoom(int roomID) {
		if (maxUnlockedRoomID < roomID) {
			maxUnlockedRoomID = roomID;
		}
	}

	public void EndQuest(int questNumberID){
		activeQuests[questNumberID] = null;
		SaveData();
	}

	public void AddQuestCompleted (int completed) {
		this.questsCompleted += completed;
	}
	
	public VideoAdHandler GetVideoAdHandler () {
		return videoAdHandler;
	}

	/// <summary>
	/// An expired boost restarts from now; an active one is extended. Example: with now 1200, an
	/// end of 1000 plus 3600 gives 4800, while an end of 2000 gives 5600.
	/// </summary>
	public void AddBooster (int seconds) {
		double timestampNow = MathLibrary.GetNowInSeconds();
		if (boosterTimeEnd < timestampNow) {
			boosterTimeEnd = timestampNow + seconds;
		} else {
			boosterTimeEnd += seconds;
		}

		Recalculate();
		SaveData();
	}

	/// <summary>
	/// Returns 0 when no boost is active, never a negative value.
	/// </summary>
	public float GetBoostedTimeLeftInSeconds () {
		if (IsBoosted()) {
			return (float) (boosterTimeEnd - MathLibrary.GetNowInSeconds());
		} else {
			return 0;
		}
	}
	
	/// <summary>
	/// The container is kept so the purchase callbacks can parent their result popups under it.
	/// Both callbacks assume it is still set.
	/// </summary>
	public void Purchase (int itemID, GameObject purchaseContainer) {
		this.purchaseContainer = purchaseContainer;
		PurchaseManager.GetInstance().Purchase(itemID, ShowPurchaseSuccessNotification, ShowPurchaseFailNotification);
	}

	public void ShowPurchaseSuccessNotification () {
		BasicPopupScript popupScript = MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.SUCCESS, "PURCHASE COMPLETE!", assets.iconGems, assets.freeRubyPhoto, "THANK YOU VERY MUCH!!", "Your purchase will be added to your account shortly.");
		popupScript.transform.SetParent(purchaseContainer.gameObject.transform);
		popupScript.gameObject.SetActive(true);
		popupScript.Show(null, null);
	}

	/// <summary>
	/// A cancelled purchase is not shown to the player.
	/// </summary>
	public void ShowPurchaseFailNotification (int errorCode, string errorDesc) {
		if (errorCode == PurchaseManager.ERROR_PURCHASE_CANCELLED) return;
		BasicPopupScript popupScript = MakeNotificationPopup(BasicPopupScript.NOTIFICATION_TYPE.WARNING, "PURCHASE FAILED", assets.iconGems, assets.freeRubyPhoto, "ENCOUNTERED ERROR #" + errorCode, errorDesc);
		popupScript.transform.SetParent(purchaseContainer.gameObject.transform);
		popupScript.gameObject.SetActive(true);
		popupScript.Show(null, null);
	}

	public bool HasFacebookLiked () {
		return bFbLiked;
	}

	public void MarkFacebookLiked () {
		bFbLiked = true;
	}

	public bool HasLeftReview () {
		return bLeftReview;
	}

	public void MarkLeftReview () {
		bLeftReview = true;
	}

	public void MarkHasNewLoot(bool bHasNewLoot) {
		this.bHasNewLoot = bHasNewLoot;
	}

	public bool HasNewLoot() {
		return this.bHasNewLoot;
	}

	public bool IsTutorialMode() {
		return this.bTutorialMode;
	}

	public void MarkTutorialComplete() {
		this.bTutorialMode = false;
		SaveData();
	}

	public double GetTotalDragons() {
		return GetAvailableDragonIDs().Count;
	}

	public double GetTotalDragonsMedalBonus () {
		return GetTotalDragonsMedalBonus(GetTotalDragons());
	}

	/// <summary>
	/// Each group of ten dragons is worth ten times the previous group. Example: 25 dragons gives 5
	/// × 100 for dragons 21–25, plus 10 × 10 for 11–20, plus 10 for 1–10, for a total of 610.
	/// </summary>
	private static double GetTotalDragonsMedalBonus (double totalDragons) {
		
		// Recursion bail
		if (totalDragons < 1) return 0;
		if (totalDragons <= 10) return totalDragons;
		
		double groupIndex = Math.Floor(totalDragons / 10);
		double groupSize = totalDragons % 10;
		if (groupSize == 0) {
			groupSize = 10;
			groupIndex--;
		}

		// When the count is an exact multiple of ten, the top group is a full ten at the lower
		// index, so 20 gives 10 × 10 + 10 = 110.
		return groupSize * Math.Pow(10, groupIndex) + GetTotalDragonsMedalBonus(totalDragons - groupSize);

	}

	public double GetTotalStoneLevels () {
		int totalStoneLevels = 0;
		foreach(KeyValuePair<int,int> kvp in this.stoneLevels) {
			int stoneLevel = kvp.Value;
			if (stoneLevel > 0) {
				totalStoneLevels += stoneLevel;
			}
		}
		return totalStoneLevels;
	}

	/// <summary>
	/// One medal per full 50 stone levels. The total is a double, so the division is fractional
	/// before flooring: 120 levels gives 2.
	/// </summary>
	public double GetTotalStoneLevelsMedalBonus () {
		return Math.Floor(GetTotalStoneLevels()/50 * MEDAL_BONUS_PER_50_STONE_LEVELS);
	}
	public double GetTotalDragonLevels () {
		int totalDragonLevels = 0;
		foreach(KeyValuePair<int,int> kvp in this.dragonLevels) {
			int dragonLevel = kvp.Value;
			if (dragonLevel > 0) {
				totalDragonLevels += dragonLevel;
			}
		}
		return totalDragonLevels;
	}

	/// <summary>
	/// One medal per full 150 dragon levels. For example, 400 levels gives 2.
	/// </summary>
	public double GetTotalDragonLevelsMedalBonus () {
		return Math.Floor(GetTotalDragonLevels()/150 * MEDAL_BONUS_PER_150_DRAGON_LEVELS);
	}

	public double GetQuestsCompleted () {
		return this.questsCompleted;
	}

	public double GetQuestsCompletedMedalBonus () {
		return GetQuestsCompleted() * MEDAL_BONUS_PER_QUEST_COMPLETED;
	}

	/// <summary>
	/// The medal tech bonus expressed as a percentage. A multiplier of 1.1 is shown as 10.
	/// </summary>
	public double GetTechMedalBonus () {
		return 100 * (TechData.GetMultiplicativeBonus(TechData.TECH_TYPE_MEDAL_PLUS) - 1);
	}

	/// <summary>
	/// The extra medals from the tech bonus, rounded up. Example: a base of 619 with a multiplier
	/// of 1.1 gives 61.9, rounded up to 62.
	/// </summary>
	public double GetTechMedalBonusMedals () {
		double subtotal = this.GetTotalDragonsMedalBonus() + GetTotalStoneLevelsMedalBonus() + GetTotalDragonLevelsMedalBonus() + GetQuestsCompletedMedalBonus();
		subtotal *= TechData.GetMultiplicativeBonus(TechData.TECH_TYPE_MEDAL_PLUS) - 1;
		return Math.Ceiling(subtotal);
	}

	public double GetTotalMedalsOnClaim () {
		return this.GetTotalDragonsMedalBonus() + GetTotalStoneLevelsMedalBonus() + GetTotalDragonLevelsMedalBonus() + GetQuestsCompletedMedalBonus() + GetTechMedalBonusMedals();
	}

	public double GetTotalSoftResets () {
		return this.softResets;
	}

	/// <summary>
	/// Always grants the claimable medals and counts a reset, and returns the medals granted. Gems,
	/// eggs, loot, trophies, techs, item levels, medals and lifetime totals are kept.
	/// </summary>
	public double PerformSoftReset (bool bResetUnits) {
		double totalMedals = GetTotalMedalsOnClaim();
		// Never add a negative amount
		if (totalMedals < 0) {
			totalMedals = 0;
		}
		this.softResets++;
		AddMedals(totalMedals);

		// With bResetUnits false only the medals and counter change, and nothing is saved here.
		if (bResetUnits) {
			this.dragonLevels.Clear();
			this.stoneLevels.Clear();
			this.perksUnlocked.Clear();
			this.lastOnline = 0;
			this.coins = 0;
			this.questsCompleted = 0;
			this.currentRoomID = 1;
			this.maxUnlockedRoomID = 1;
			this.maxDragonIDUnlocked = 0;

			// Energy is raised to at least 30 but is not lowered if it is higher.
			if (this.energy < 30) {
				this.energy = 30;
			}
			
			for (int i = 0; i < this.activeQuests.Length; i++) {
				this.activeQuests[i] = null;
			}
			
			// Resetting this static value on ExploreScript makes the explore screen treat its
			// quest offers as not yet generated.
			ExploreScript.lastGeneratedAvailableQuests = 0;

			// Save
			SaveAutosave(false, null, null);

			// Recalculate numbers
			Recalculate();
		}
		return totalMedals;
	}

	public void GoToMoreOptions () {
		Cleanup();
		SceneManager.LoadScene("MoreOptionsScene");
	}
	
	public void GoToBuyGems () {
		Cleanup();
		SceneManager.LoadScene("BuyGemsScene");
	}

	/// <summary>
	/// Returns pooled UI objects before a scene change. Every scene transition here calls it except
	/// GoToLoadAutosaveScene.
	/// </summary>
	private void Cleanup () {
		TapCircleScript.Cleanup();
		CoinScript.Cleanup();
		UpgradeStoneMenuItem.Cleanup();
		UpgradeDragonMenuItem.Cleanup();
		UnlockNewRoomMenuItem.Cleanup();
	}

	public void GoToLoadAutosaveScene () {
		SceneManager.LoadScene("LoadAutosaveScene");
	}
	
	public bool IsPerksUnlockedNotificationsEnabled() {
		return this.bShowPerksUnlockedNotifications;
	}

	public void SetPerksUnlockedNotificationsEnabled(bool bEnabled) {
		this.bShowPerksUnlockedNotifications = bEnabled;
	}

	public QuestDB GetQuestDB() {
		return this.questDB;
	}

	public TalkDB GetTalkDB() {
		return this.talkDB;
	}

	public void SetCurrentExplore(ExploreScript exploreScript) {
		currentExploreScript = exploreScript;
	}

	public ExploreScript GetCurrentExplore() {
		return currentExploreScript;
	}

	public static BasicPopupScript MakeNotificationPopup (NotificationData data) {
		return MakeNotificationPopup(data.type, data.title, data.icon, data.portrait, data.subtitle, data.description);
	}

	/// <summary>
	/// Returns null for perk and new-unit notifications while the perk-notification setting is off,
	/// so callers must check for null before showing the popup.
	/// </summary>
	public static BasicPopupScript MakeNotificationPopup (int notificationType, string title, Sprite titleIcon, Sprite portrait, string subTitle, string desc) {
		MainThread mainThread = MainThread.GetInstance();
		// The single perk setting governs both perk and new-unit notification types.
		if (!mainThread.bShowPerksUnlockedNotifications && notificationType == NotificationData.TYPE_PERK) return null;
		if (!mainThread.bShowPerksUnlockedNotifications && notificationType == NotificationData.TYPE_NEW_UNIT_UNLOCKED) return null;

		BasicPopupScript popup = BasicPopupScript.GetInstance();
		popup.SetData(notificationType, title, titleIcon, portrait, subTitle, desc);
		return popup;
	}

	public bool IsTalkEnabled() {
		return this.bTalkEnabled;
	}

	public void SetTalkEnabled(bool bEnabled) {
		this.bTalkEnabled = bEnabled;
	}

	public int GetZoomLevel () {
		return zoomLevel;
	}

	public void SetZoomLevel(int zoomLevel) {
		this.zoomLevel = zoomLevel;
	}

	public int GetUpgradePanelMultiplier () {
		return this.upgradePanelMultiplier;
	}
	
	public void SetUpgradePanelMultiplier(int upgradePanelMultiplier) {
		this.upgradePanelMultiplier = upgradePanelMultiplier;
	}

	public string GetSocialID() {
		return socialID;
	}

	public string GetSocialUserName() {
		return socialUserName;
	}

	public double GetLastSaleBoughtOn() {
		return lastSaleBoughtOn;
	}

	public void SetLastSaleBoughtOn(double lastSaleBoughtOn) {
		this.lastSaleBoughtOn = lastSaleBoughtOn;
	}

	public void SetDailyRewardDay(int dailyRewardDay) {
		this.dailyRewardDay = dailyRewardDay;
	}

	public int GetDailyRewardDay() {
		return this.dailyRewardDay;
	}

	/// <summary>
	/// Relies on popupContainer having been assigned, since the popup is parented under it.
	/// </summary>
	public void ShowDailyRewards () {
		DailyRewardPopup popup = DailyRewardPopup.GetInstance();
		popup.SetRewardDay(dailyRewardDay);
		popup.transform.SetParent(popupContainer.gameObject.transform);
		popup.gameObject.SetActive(true);
		popup.Show(null);
	}

	/// <summary>
	/// Skipped during the tutorial. The check time is set before the reward is claimed, so at most
	/// one reward is claimed per 24 hours.
	/// </summary>
	public void CheckDailyRewards () {
		if (bTutorialMode) return;
		// Example: a check at 100000 allows the next reward only once the current time passes
		// 186400.
		if (this.dailyRewardCheck + 24*60*60 < MathLibrary.GetNowInSeconds()) {
			this.dailyRewardCheck = MathLibrary.GetNowInSeconds();
			DailyRewardPopup.ClaimReward();
			ShowDailyRewards();
		}
	}
}
