// The host's part of the engine: builds each scene the game loads, creating its scripts and wiring
// them as the scene file would. Engine-typed fields get blank placeholders from the engine stand-in;
// the fields of the game's own script types are set here.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds every scene in code: Start registers one builder per scene name, and each builder creates
/// root objects with Root and children with Add, then sets the fields that link them.
/// </summary>
public static class Scenes {
	public const int TECH_TILES = 11;
	/// <summary>
	/// DRAGONS and STUFFS are the lengths of the dragon and stuff prefab arrays; ids run from 1 up
	/// to these, and id n sits at index n - 1.
	/// </summary>
	public const int DRAGONS = 36;
	public const int STUFFS = 72;

	// Starts the game afresh, as a new run of the program would, and loads the first scene.
	public static void Start() {
		PlayerLoop.Reload(typeof(MainThread).Assembly);
		PlayerLoop.RegisterScene("LoadingScene", BuildLoadingScene);
		for (int id = 1; id <= MainThread.MAX_ROOM_ID; id++) {
			// A fresh copy on each pass, because the lambda would otherwise capture the single
			// for-loop variable and every room builder would run with MAX_ROOM_ID + 1.
			int roomID = id;
			PlayerLoop.RegisterScene("Room" + id, () => BuildRoom(roomID));
		}
		PlayerLoop.RegisterScene("QuestScene", BuildQuestScene);
		PlayerLoop.RegisterScene("TechScene", BuildTechScene);
		PlayerLoop.RegisterScene("MoreOptionsScene", BuildMoreOptionsScene);
		PlayerLoop.RegisterScene("BuyGemsScene", BuildBuyGemsScene);
		PlayerLoop.RegisterScene("LoadAutosaveScene", () => Root<LoadAutosaveScript>("LoadAutosave"));
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
		PlayerLoop.Frame(0);
	}

	private static T Root<T>(string name) where T : Component {
		return new GameObject(name).AddComponent<T>();
	}

	private static T Add<T>(Component parent, string name, bool active = true) where T : Component {
		return (T)Add(typeof(T), parent.gameObject, name, active);
	}

	private static T Add<T>(GameObject parent, string name, bool active = true) where T : Component {
		return (T)Add(typeof(T), parent, name, active);
	}

	/// <summary>
	/// The child is parented and given its active state before the script is added, so a script
	/// built with active false, such as a room panel, starts out on an inactive object.
	/// </summary>
	private static Component Add(Type type, GameObject parent, string name, bool active = true) {
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go.AddComponent(type);
	}

	// Fills each empty field of the given script type with a new child holding that script.
	private static void AddChildren(Component owner, Type type) {
		// GetFields() with no flags returns public fields only, and the type test is exact, so a
		// field declared as a base or derived type of the given one is skipped.
		foreach (FieldInfo f in owner.GetType().GetFields()) {
			// A field that already holds an object is kept; a new child is named after its field,
			// so a field named x gets a child called x.
			if (f.FieldType == type && f.GetValue(owner) == null) f.SetValue(owner, Add(type, owner.gameObject, f.Name));
		}
	}

	// Moves parts of an object into one of its children, as the scene nests them.
	private static void Under(GameObject parent, params Component[] parts) {
		foreach (Component part in parts) part.transform.SetParent(parent.transform);
	}

	private static void BuildLoadingScene() {
		MainThread mainThread = Root<MainThread>("MainThread");
		Root<GameDataScript>("GameData");
		AssetManager assets = Root<AssetManager>("AssetManager");
		mainThread.bgmManager = Root<BGMManager>("BGMManager");
		Root<PurchaseManager>("PurchaseManager");
		Root<LoadingSceneScript>("LoadingScene");

		// Prefabs: one object per prefab field, outside the scene, copied by the pools.
		foreach (FieldInfo f in typeof(AssetManager).GetFields()) {
			// Only single-component fields match: dragonPrefabs and stuffPrefabs are arrays, not
			// Component types, so the loops below fill them.
			if (f.Name.EndsWith("Prefab") && typeof(Component).IsAssignableFrom(f.FieldType)) {
				Component prefab = PlayerLoop.Prefab(f.Name).AddComponent(f.FieldType);
				// This adds a child for each empty public DailyRewardItem field, and does nothing
				// on prefabs without such a field.
				AddChildren(prefab, typeof(DailyRewardItem));
				if (prefab is ActiveQuestMenuItem slot) {
					// The slot's texts and icons go under activeInfoObj, so showing or hiding that
					// one object shows or hides them all.
					Under(slot.activeInfoObj, slot.monsterNameText, slot.progressText, slot.timeText, slot.attackPowerText, slot.successChanceText, slot.elementIcon, slot.monsterPic);
				}
				f.SetValue(assets, prefab);
			}
		}
		assets.dragonPrefabs = new DragonScript[DRAGONS];
		for (int id = 1; id <= assets.dragonPrefabs.Length; id++) {
			GameObject prefab = PlayerLoop.Prefab("Dragon" + id);
			DragonScript dragon = prefab.AddComponent<DragonScript>();
			dragon.dragonID = id;
			// Dragons are spread by id. Dragon 7 gets posX (7 % 6) * 80 - 200 = -120 and posY (7 %
			// 4) * 60 - 90 = 90, so posX stays within -200..200 and posY within -90..90. Even ids
			// are mirrored with scaleX -1.
			dragon.posX = (id % 6) * 80 - 200;
			dragon.posY = (id % 4) * 60 - 90;
			dragon.scaleX = id % 2 == 0 ? -1 : 1;
			// This looks up a class named Dragon{id}Script in the game's own assembly; when there
			// is none, GetType returns null and the prefab gets no idle child.
			Type idle = Type.GetType("Dragon" + id + "Script, " + typeof(MainThread).Assembly.FullName);
			if (idle != null) Add(idle, prefab, "idle");
			assets.dragonPrefabs[id - 1] = dragon;
		}
		assets.stuffPrefabs = new StuffScript[STUFFS];
		for (int id = 1; id <= assets.stuffPrefabs.Length; id++) {
			StuffScript stuff = PlayerLoop.Prefab("Stuff" + id).AddComponent<StuffScript>();
			stuff.stuffID = id;
			// Stuff uses the same placement scheme: stuff 10 gets (10 % 8) * 50 - 175 = -75 and
			// (10 % 3) * 70 - 140 = -70, so posX spans -175..175 and posY spans -140..0.
			stuff.posX = (id % 8) * 50 - 175;
			stuff.posY = (id % 3) * 70 - 140;
			assets.stuffPrefabs[id - 1] = stuff;
		}
	}

	private static void BuildRoom(int roomID) {
		// scrollCanvas, bgCanvas and scrollRect are read but never set here, so they must already
		// hold objects once RoomScript is added.
		RoomScript room = Root<RoomScript>("Room" + roomID);
		room.roomID = roomID;
		room.talkScript = Add<TalkScript>(room, "talkScript");
		room.parentResizer = Add<ParticleResizerParent>(room.scrollCanvas, "parentResizer");
		Add<ParticleSystem>(room.parentResizer, "roomParticles");
		room.upgradesPanel = Add<UpgradeMenuPanel>(room, "upgradesPanel", false);
		room.stuffPanel = Add<StuffMenuPanel>(room, "stuffPanel", false);
		room.premiumPanel = Add<PremiumPanel>(room, "premiumPanel", false);
		room.flyingChest = Add<FlyingOfferScript>(room.bgCanvas, "flyingChest");
		// Tags let the stone and both monsters be found by tag; only the first monster is kept in
		// a local, for the tutorial.
		Add<StoneScript>(room.bgCanvas, "stone").tag = "Stone";
		Monster1Script monster = Add<Monster1Script>(room.bgCanvas, "monster1");
		monster.tag = "Monster";
		Add<Monster1Script>(room.bgCanvas, "monster2").tag = "Monster";
		Add<BoosterButtonScript>(room, "boosterButton").roomScript = room;
		Add<QuestsOverButtonScript>(room, "questsOverButton");
		Add<FairyScript>(room.bgCanvas, "fairy");
		Add<RuneScript>(room.bgCanvas, "rune");
		if (roomID == 1) {
			TutorialScript tutorial = Add<TutorialScript>(room, "tutorial", false);
			tutorial.monster = monster;
			tutorial.upgradesPanel = room.upgradesPanel;
			tutorial.bgCanvas = room.scrollRect;
			foreach (FieldInfo f in typeof(TutorialScript).GetFields()) {
				// Every public field whose name starts with tutorialPointer_ must hold a
				// GameObject: the cast throws for any other type, and a null value throws on
				// SetActive.
				if (f.Name.StartsWith("tutorialPointer_")) ((GameObject)f.GetValue(tutorial)).SetActive(false);
			}
			room.tutorial = tutorial;
		}
	}

	private static void BuildQuestScene() {
		ExploreScript explore = Root<ExploreScript>("Explore");
		Under(explore.currentListScrollRect.gameObject, explore.currentListCanvas.transform);
		Under(explore.availableQuestsScrollRect.gameObject, explore.availableQuestsCanvas.transform);
		explore.questSuccessPopup = Add<QuestSuccessPopupScript>(explore, "questSuccessPopup", false);
	}

	private static void BuildTechScene() {
		TechMenuPanelScript panel = Root<TechMenuPanelScript>("TechMenu");
		panel.elementTypeDropdown = Add<CustomDropdown>(panel, "elementTypeDropdown");
		// Tiles are numbered from 1, so techIndex runs from 1 to TECH_TILES and tile i is named
		// tech{i}.
		for (int i = 1; i <= TECH_TILES; i++) {
			TechMenuItemScript tile = Add<TechMenuItemScript>(panel.scrollCanvas, "tech" + i);
			tile.tag = "TechMenuItem";
			tile.techIndex = i;
		}
	}

	// The hub hides itself while a sub-panel shows, so the sub-panels stand beside it.
	private static void BuildMoreOptionsScene() {
		MoreOptionsPanel hub = Root<MoreOptionsPanel>("MoreOptions");
		hub.perkPanel = Root<PerkPanel>("perkPanel");
		hub.perkPanel.moreOptionsPanel = hub;
		hub.perkPanel.areaNamesDropdown = Add<CustomDropdown>(hub.perkPanel, "areaNamesDropdown");
		hub.lootPanel = Root<LootPanel>("lootPanel");
		hub.lootPanel.moreOptionsPanel = hub;
		hub.lootPanel.areaNamesDropdown = Add<CustomDropdown>(hub.lootPanel, "areaNamesDropdown");
		hub.trophyPanel = Root<TrophyPanel>("trophyPanel");
		hub.trophyPanel.moreOptionsPanel = hub;
		hub.softResetPanel = Root<SoftResetPanel>("softResetPanel");
		hub.softResetPanel.moreOptionsPanel = hub;
		hub.settingsPanel = Root<SettingsPanel>("settingsPanel");
		hub.settingsPanel.moreOptionsPanel = hub;
		foreach (MonoBehaviour panel in new MonoBehaviour[] { hub.perkPanel, hub.lootPanel, hub.trophyPanel, hub.softResetPanel, hub.settingsPanel }) {
			panel.gameObject.SetActive(false);
		}
	}

	private static void BuildBuyGemsScene() {
		BuyGemsPanel panel = Root<BuyGemsPanel>("BuyGems");
		// BuyGemsPanel must declare public fields buyItem1 to buyItem7, because GetField returns
		// null for a missing name and SetValue then throws; item i gets itemID i.
		for (int i = 1; i <= 7; i++) {
			BuyGemsMenuItem item = Add<BuyGemsMenuItem>(panel.normalPremiumButtonsContainer, "buyItem" + i);
			item.itemID = i;
			typeof(BuyGemsPanel).GetField("buyItem" + i).SetValue(panel, item);
		}
	}
}
