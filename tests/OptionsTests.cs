/*
 * Drives the options menu the way a player does: each test launches the game, opens the menu from
 * the room and clicks handlers by name through Play.Click, then reads panel texts and MainThread
 * state. Tests that need a returning player launch twice from one data path, the first time only
 * to get past the tutorial. The two cloud tests start an in-process SaveServer on a free port and
 * stop it in finally, so a failing assertion never leaves the listener open.
 */
using System;
using System.Linq;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

public class OptionsTests {
	private static void OpenOptions() {
		Play.Click("RoomScript.GoToMoreOptions");
		Play.Frames(0.1f);
	}

	// A first launch leaves the tutorial (so a local save exists and no restore prompt comes);
	// the second launch registers the player with the save server.
	private static void LaunchRegistered(SaveServer server) {
		string path = Play.NewDataPath();
		Play.Launch(path);
		Play.SkipTutorial();
		// The same path brings the local save back, and the address takes Port because Start(0)
		// picked a free one.
		Play.Launch(path, "http://127.0.0.1:" + server.Port);
	}

	// Frames paced in real time, as the player waits: the loading scene gives the server 20 s
	// before it enters the room without it.
	private static void UntilInRealTime(Func<bool> condition) {
		// 600 frames with 50 ms of sleep each take about 30 s, more than the 20 s the loading
		// scene waits for the server.
		for (int frame = 0; !condition(); frame++) {
			Assert.True(frame < 600, "timed out");
			Play.Frames(Play.FRAME);
			Thread.Sleep(50);
		}
	}

	private static TrophyMenuItem ArtifactRow(int trophyID) {
		// First throws when no row has the ID, so a missing row fails the test here.
		return UnityEngine.Object.FindObjectsOfType(typeof(TrophyMenuItem)).Cast<TrophyMenuItem>().First(r => r.trophyID == trophyID);
	}

	[Fact]
	public void TreasuresAreBrowsedPerArea() {
		Play.Launch();
		// Loot 5001 is listed under the area picked by dropdown item 1, so the first list's row
		// reads ????? until that area is chosen.
		MainThread.GetInstance().AddLoot(5001, 2);
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnShowLoot");
		LootPanel panel = Play.Find<LootPanel>();
		Assert.Equal("?????", Play.Find<LootMenuItem>().lootNameText.text);
		Play.Click("CustomDropdown.SelectItem", "1");
		Assert.Equal("TREASURES FROM EVERBLUE HIGHLANDS", panel.lootName.text);
		Assert.Equal("DIAMOND DRILL", Play.Find<LootMenuItem>().lootNameText.text);
		Play.Click("LootMenuItem.OnTap");
		Assert.Equal("DIAMOND DRILL", panel.lootName.text);
		Assert.Equal("x2", panel.descriptionQtyText.text);
	}

	[Fact]
	public void PerksAreBrowsedPerArea() {
		Play.Launch();
		// Stone 1 at Lv.25 meets the first perk, so it shows checked, while the next area's Sky
		// Stone Lv.20 perk does not.
		MainThread.GetInstance().UpgradeStone(1, 25);
		MainThread.GetInstance().Recalculate(false);
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnShowPerks");
		PerkPanel panel = Play.Find<PerkPanel>();
		Play.Click("PerkMenuItem.OnTap");
		Assert.Equal("DRAGON STONE LV.25", panel.perkName.text);
		Assert.Equal("Mana Stone Perk", panel.perkType.text);
		Assert.True(panel.checkMark.activeSelf);
		Play.Click("CustomDropdown.SelectItem", "1");
		Assert.Equal("EVERBLUE HIGHLANDS PERKS", panel.perkName.text);
		Play.Click("PerkMenuItem.OnTap");
		Assert.Equal("SKY STONE LV.20", panel.perkName.text);
		Assert.False(panel.checkMark.activeSelf);
	}

	// Each perk multiplies by what its text promises ("Generates 1000x more mana ...").
	[Fact]
	public void EveryPerkPaysTheMultiplierItsTextNames() {
		Play.Launch();
		PerkDB perks = MainThread.GetInstance().GetPerkDB();
		for (int room = 1; room <= MainThread.MAX_ROOM_ID; room++) {
			foreach (int id in perks.GetPerkIDs(room)) {
				PerkData perk = perks.GetPerkData(id);
				// The text must hold the multiplier between a space and "x ", so a multiplier of
				// 1000 needs " 1000x "; the message names the perk that breaks this.
				Assert.True(perk.description.Contains(" " + perk.multiplier + "x "), perk.name + ": " + perk.description + " pays x" + perk.multiplier);
			}
		}
	}

	[Fact]
	public void ArtifactIsBoughtUpgradedAndRecycled() {
		Play.Launch();
		MainThread main = MainThread.GetInstance();
		// Of the 1020 medals, the new artifact costs 10 (1010 left) and its upgrade to Lv.2
		// another 10, leaving the 1,000 shown.
		main.AddMedals(1020);
		main.AddGems(25);
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnShowTrophies");
		Play.Click("TrophyPanel.OnAddNewTrophy");
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.Contains("popupTitle: GOT NEW ARTIFACT", Play.Screen());
		int artifact = main.GetTrophies().Keys.Single();
		Assert.Equal(1010, main.GetMedals());
		// The rebuilt list holds the one row; the rows before it went back to the pool.
		Assert.Single(TrophyMenuItem.actives);

		ArtifactRow(artifact).OnUpgrade();
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.Equal(2, main.GetTrophyLevel(artifact));
		Assert.Equal("Lv.2", ArtifactRow(artifact).levelText.text);
		Assert.Equal("1,000", Play.Find<TrophyPanel>().totalMedalsText.text);

		Play.Click("TrophyPanel.OnToggleRecycle");
		ArtifactRow(artifact).OnRecycle();
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.Empty(main.GetTrophies());
		// All 25 gems added at the start are spent by the time the artifact is recycled.
		Assert.Equal(0, main.GetGems());
		Assert.Equal("0/35 OBTAINED", Play.Find<TrophyPanel>().totalArtifactsText.text);
	}

	// The refund is every upgrade paid (10 for Lv.2, 15 for Lv.3) plus the artifact's price when
	// one fewer was owned (20 for the second).
	[Fact]
	public void RecycleRefundsUpgradesAndPrice() {
		Play.Launch();
		MainThread main = MainThread.GetInstance();
		// The first call gives artifact 2 and the next two raise it to Lv.3. Artifact 5 makes two
		// owned, so the refund includes the second artifact's price.
		for (int i = 0; i < 3; i++) main.UpgradeTrophy(2);
		main.UpgradeTrophy(5);
		main.AddGems(25);
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnShowTrophies");
		Play.Click("TrophyPanel.OnToggleRecycle");
		ArtifactRow(2).OnRecycle();
		Assert.Contains("45 Medallions</color> back?", Play.Find<BasicConfirmPopupScript>().popupDesc.text);
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.Equal(45, main.GetMedals());
		Assert.Equal(new[] { 5 }, main.GetTrophies().Keys);
	}

	// Eight dragons give eight medals on a migration.
	private static void OpenMigrationWithEightDragons() {
		Play.Launch();
		Play.SkipTutorial();
		for (int id = 1; id <= 8; id++) MainThread.GetInstance().UpgradeDragon(id, 1);
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnShowSoftReset");
	}

	[Fact]
	public void NormalMigrationTradesDragonsForMedals() {
		OpenMigrationWithEightDragons();
		Play.Click("SoftResetPanel.OnTapNormalMigration");
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.Contains("popupSubtitle: GOT 8 MEDALLIONS", Play.Screen());
		Assert.Equal(8, MainThread.GetInstance().GetMedals());
		// A normal migration puts dragon 8 back to Lv.0 and counts the batch up, here to #002.
		Assert.Equal(0, MainThread.GetInstance().GetDragonLevel(8));
		Assert.Equal("MIGRATORY BATCH #002", Play.Find<SoftResetPanel>().batchNumberText.text);
	}

	[Fact]
	public void SpecialMigrationCostsGemsAndKeepsDragons() {
		OpenMigrationWithEightDragons();
		// All 100 gems added are spent, the dragons keep Lv.1, and the panel then prices the next
		// special migration at 120.
		MainThread.GetInstance().AddGems(100);
		Play.Click("SoftResetPanel.OnTapSpecialMigration");
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.Equal(8, MainThread.GetInstance().GetMedals());
		Assert.Equal(0, MainThread.GetInstance().GetGems());
		Assert.Equal(1, MainThread.GetInstance().GetDragonLevel(8));
		Assert.Equal("Special Migration\n120   ", Play.Find<SoftResetPanel>().specialMigrationCostText.text);
	}

	[Fact]
	public void SettingsToggleMusicSoundPerkNoticesAndTalk() {
		Play.Launch();
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnShowSettings");
		SettingsPanel panel = Play.Find<SettingsPanel>();
		Play.Click("SettingsPanel.OnToggleMusic");
		Play.Click("SettingsPanel.OnToggleSFX");
		Play.Click("SettingsPanel.OnTogglePerksUnlockedNotifications");
		Play.Click("SettingsPanel.OnToggleDragonTalk");
		// Each toggle flips one setting, so four clicks turn all four off and a fifth click on
		// music turns it back on.
		Assert.False(BGMManager.GetInstance().audioSource.isPlaying);
		Assert.False(GameDataScript.SFX_ENABLED);
		Assert.False(MainThread.GetInstance().IsPerksUnlockedNotificationsEnabled());
		Assert.False(MainThread.GetInstance().IsTalkEnabled());
		Assert.True(panel.checkboxMusicOff.activeSelf && panel.checkboxSfxOff.activeSelf);
		Assert.True(panel.checkboxPerksUnlockedNotificationsOff.activeSelf && panel.checkboxDragonTalkOff.activeSelf);
		Play.Click("SettingsPanel.OnToggleMusic");
		Assert.True(BGMManager.GetInstance().audioSource.isPlaying);
		Assert.True(panel.checkboxMusicOn.activeSelf);
	}

	[Fact]
	public void SyncToCloudReportsSuccessThenFailureWhenTheServerIsDown() {
		SaveServer server = new SaveServer();
		server.Start(0);
		try {
			LaunchRegistered(server);
			OpenOptions();
			Play.Click("MoreOptionsPanel.OnShowSettings");
			Play.Click("SettingsPanel.SyncToCloudSave");
			Play.Until(() => Play.Screen().Contains("popupSubtitle: UPLOADING SAVE SUCCESSFUL"));
			// Stopping closes the listener, so the second upload finds no server. The Stop in
			// finally then returns at once because listener is null.
			server.Stop();
			Play.Click("SettingsPanel.SyncToCloudSave");
			Play.Until(() => Play.Screen().Contains("popupSubtitle: UPLOADING HAS FAILED"));
		} finally {
			server.Stop();
		}
	}

	[Fact]
	public void LinksAndSupportMailOpen() {
		Play.Launch();
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnEmailSupport");
		Assert.StartsWith("mailto:support@studio.example?subject=TECH%20SUPPORT", Application.lastOpenedURL);
		Assert.Contains(SystemInfo.deviceUniqueIdentifier, Application.lastOpenedURL);
		Play.Click("MoreOptionsPanel.OnPrivacy");
		Assert.Equal("http://studio.example/privacy", Application.lastOpenedURL);
		Play.Click("MoreOptionsPanel.OnFacebook");
		Assert.Equal("https://www.facebook.com/ExampleStudioGames", Application.lastOpenedURL);
		Play.Click("MoreOptionsPanel.OnMoreGames");
		Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Application.lastOpenedURL);
		Play.Click("MoreOptionsPanel.OnCredits");
		Assert.StartsWith("http://studio.example/credits", Application.lastOpenedURL);
		Play.Click("MoreOptionsPanel.OnShowNewGame");
		Assert.StartsWith("market://details?id=com.studioexample.game", Application.lastOpenedURL);
	}

	[Fact]
	public void DailyRewardsViewShowsTheClaimedDays() {
		Play.Launch();
		Play.SkipTutorial();
		MainThread.GetInstance().SetDailyRewardDay(2);
		OpenOptions();
		Play.Click("MoreOptionsPanel.OnDailyRewards");
		DailyRewardPopup popup = Play.Find<DailyRewardPopup>();
		Assert.Equal("DAY 3 REWARD: 20 ENERGY", popup.rewardDescText.text);
		Assert.True(popup.rewardItem3.checkMark.activeSelf);
		Assert.False(popup.rewardItem4.checkMark.activeSelf);
	}

	[Fact]
	public void RestoreLoadsTheCloudSave() {
		SaveServer server = new SaveServer();
		server.Start(0);
		try {
			LaunchRegistered(server);
			// The gems are read only after the autosave mark appears, and the 100 added after that
			// must be gone once the cloud save is restored.
			Play.Until(() => GameDataScript.GetInstance().GetPData("_lastUpdatedAutosave") != null);
			double cloudGems = MainThread.GetInstance().GetGems();
			MainThread.GetInstance().AddGems(100, false);
			OpenOptions();
			Play.Click("MoreOptionsPanel.OnRestore");
			Play.Click("BasicConfirmPopupScript.OnConfirm");
			// Restoring goes back through the loading scene, which talks to the server in real
			// time, so the wait is paced.
			UntilInRealTime(() => Play.Screen().Contains("popupTitle: EXISTING SAVE FOUND!"));
			Play.Click("BasicConfirmPopupScript.OnConfirm");
			Play.Until(() => Play.Room() != null);
			Assert.Equal(cloudGems, MainThread.GetInstance().GetGems());
		} finally {
			server.Stop();
		}
	}

	// Launches after the tutorial claim one reward a day; the popup shows the 15-day track.
	[Fact]
	public void DailyRewardIsClaimedOnceADayAtLaunch() {
		string path = Play.NewDataPath();
		Play.Launch(path);
		Play.SkipTutorial();
		Play.Launch(path);
		// The first launch after the tutorial claims day 1: 10 red gems, with item 1 ticked.
		Assert.Equal(10, MainThread.GetInstance().GetGems());
		DailyRewardPopup popup = Play.Find<DailyRewardPopup>();
		Assert.Equal("DAY 1 REWARD: 10 RED GEMS", popup.rewardDescText.text);
		Assert.True(popup.rewardItem1.checkMark.activeSelf);
		Assert.False(popup.rewardItem2.checkMark.activeSelf);
		Play.Launch(path);
		// A third launch on the same day claims nothing and shows no popup.
		Assert.Equal(10, MainThread.GetInstance().GetGems());
		Assert.Null(Play.Find<DailyRewardPopup>());
	}

	// Each new day claims the next of the 15 rewards; after day 15 the track starts again.
	[Fact]
	public void DailyRewardCycleWrapsAfterFifteenDays() {
		string path = Play.NewDataPath();
		Play.Launch(path);
		Play.SkipTutorial();
		// The launch after counter 13 pays 50 gems. The one after that wraps to the first day's
		// 10, giving 60 with the counter back at 0.
		MainThread.GetInstance().SetDailyRewardDay(13);
		MainThread.GetInstance().SaveData();
		Play.Launch(path);
		Assert.Equal(50, MainThread.GetInstance().GetGems());
		// drc set to 0 makes the last claim look long past, so the next launch counts as a new day
		// without waiting for one.
		GameDataScript.GetInstance().SetPData("drc", "0");
		GameDataScript.GetInstance().Save();
		Play.Launch(path);
		Assert.Equal(60, MainThread.GetInstance().GetGems());
		Assert.Equal(0, MainThread.GetInstance().GetDailyRewardDay());
		Assert.False(Play.Find<DailyRewardPopup>().rewardItem2.checkMark.activeSelf);
	}
}
