/*
 * Drives the quest screen through the game's UI and checks energy, success chance, rewards and
 * quest slots. QuestInSlot0 builds on RoomTests.FourDragons by adding a "qis0" key, so a quest
 * already occupies slot 0 when the game launches. GoToQuests opens the quest screen and waits for
 * it before any row is read. Each test launches its own game, so the only state the tests share is
 * the static helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class QuestTests {
	// Four dragons and, in slot 0, a quest on that monster that ends this many seconds from now.
	private static string QuestInSlot0(int questID, int successChance, double endsIn) {
		return RoomTests.FourDragons("qis0", questID + ";25;" + successChance + ";" + (MathLibrary.GetNowInSeconds() + endsIn));
	}

	private static void GoToQuests() {
		Play.Click("RoomScript.GoToQuests");
		// Play.Until waits for the screen to exist, and the 0.6 s that follows lets its rows fill
		// in before tests look them up.
		Play.Until(() => Play.Find<ExploreScript>() != null);
		Play.Frames(0.6f);
	}

	[Fact]
	public void AMonsterFromTheListIsFoughtForEnergy() {
		Play.Launch(RoomTests.FourDragons());
		GoToQuests();
		// The fixture starts with five empty slots on screen.
		Assert.Equal(5, Object.FindObjectsOfType(typeof(ActiveQuestMenuItem)).Length);
		Play.Click("ActiveQuestMenuItem.OnExplore");
		Play.Frames(1);
		AvailableQuestMenuItem monster = Play.Find<AvailableQuestMenuItem>();
		string name = monster.monsterNameText.text;
		// The energy cost is read from the row's text, so the check below follows whatever cost
		// the rolled monster has.
		double cost = double.Parse(monster.energyCostText.text);
		Play.Click("AvailableQuestMenuItem.OnTap");
		Assert.Contains("popupTitle: PREPARING FOR QUEST!", Play.Screen());
		// Declining the video still starts the quest, only without the boost, and it takes the
		// energy from the fixture's 30.
		Play.Click("BasicConfirmPopupScript.OnDecline");
		Assert.Equal(30 - cost, MainThread.GetInstance().GetEnergy());
		Play.Frames(1.1f);
		ActiveQuestMenuItem slot = RoomTests.Row<ActiveQuestMenuItem>(s => s.questNumberID == 0);
		Assert.Equal("Quest In Progress...", slot.progressText.text);
		Assert.Equal(name, slot.monsterNameText.text);
		Assert.Equal((30 - cost) + "/30", Play.Find<ExploreScript>().energyText.text);
	}

	// The party's power on the quest screen counts every owned dragon, the newest too.
	[Fact]
	public void ThePartysAttackPowerCountsEveryOwnedDragon() {
		Play.Launch(RoomTests.FourDragons());
		GoToQuests();
		MainThread game = MainThread.GetInstance();
		Assert.True(game.GetAttackPower(4) > 0);
		double party = game.GetAttackPower(1) + game.GetAttackPower(2) + game.GetAttackPower(3) + game.GetAttackPower(4);
		// The text on screen must equal the sum for dragons 1 to 4, passed through
		// formatLongCurrency. Dragon 4 was checked above to add a nonzero share, so leaving it out
		// of the sum would fail here.
		Assert.Equal(MainThread.formatLongCurrency(party), Play.Find<ExploreScript>().totalAttackPowerText.text);
	}

	[Fact]
	public void ClaimingAWonQuestShowsItsRewards() {
		Play.Launch(QuestInSlot0(1, 100, -60));
		MainThread game = MainThread.GetInstance();
		GoToQuests();
		ActiveQuestMenuItem slot = RoomTests.Row<ActiveQuestMenuItem>(s => s.questNumberID == 0);
		// The quest ended 60 s before launch, so the row already shows it as complete.
		Assert.Equal("Quest Complete!", slot.progressText.text);
		double gems = game.GetGems();
		Play.Click("ActiveQuestMenuItem.OnClaim");
		Play.Frames(0.5f);
		Assert.Contains("popupTitle: DEFEATED YELLOW HORNETS!", Play.Screen());
		Assert.True(game.GetGreenEggs() > 0);
		// A won quest on monster 1 adds exactly 2 gems, at least one green egg and one completed
		// quest, and it empties slot 0.
		Assert.Equal(gems + 2, game.GetGems());
		Assert.Equal(1, game.GetQuestsCompleted());
		Assert.Null(game.GetActiveQuest(0));
		Assert.False(slot.activeInfoObj.activeSelf);
	}

	[Fact]
	public void TheQuestsOverButtonShowsWhenAQuestEndsAndLeadsToIt() {
		Play.Launch(QuestInSlot0(1, 100, 2));
		GameObject button = Play.Find<QuestsOverButtonScript>().questsOverButtonContainer;
		// The quest ends 2 s after launch, but the button is still hidden 0.1 s later. It then
		// appears within the limit of 10 given to Play.Until.
		Play.Frames(2.1f);
		Assert.False(button.activeSelf);
		Play.Until(() => button.activeSelf, 10);
		Play.Click("QuestsOverButtonScript.OnTap");
		Play.Frames(0.1f);
		Assert.NotNull(Play.Find<ExploreScript>());
	}

	// Rules of quest success and rewards.

	[Fact]
	public void TheShrineVideoAddsTwentyPointsToTheSuccessChance() {
		Play.Launch(RoomTests.FourDragons());
		GoToQuests();
		Play.Click("ActiveQuestMenuItem.OnExplore");
		Play.Frames(1);
		AvailableQuestMenuItem monster = Play.Find<AvailableQuestMenuItem>();
		// The row's text begins with the percentage, for example "45%...", so the part before '%'
		// is parsed.
		int shown = int.Parse(monster.successChanceText.text.Split('%')[0]);
		Play.Click("AvailableQuestMenuItem.OnTap");
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		// Confirming the video stores the shown chance plus SUCCESS_RATE_BOOST on the new quest in
		// slot 0.
		Assert.Equal(shown + ExploreScript.SUCCESS_RATE_BOOST, MainThread.GetInstance().GetActiveQuest(0).successChance);
	}

	[Fact]
	public void APartyUnderTwentyPercentCannotStart() {
		Play.Launch(RoomTests.FourDragons());
		GoToQuests();
		// The popup is called directly with these values instead of assembling a weak party.
		// Energy stays at the fixture's 30, which shows nothing was spent.
		Play.Find<ExploreScript>().OnShowBoostSuccessPopup(1, 25, 19, 1);
		Assert.Contains("popupTitle: DRAGONS TOO WEAK!", Play.Screen());
		Assert.DoesNotContain("PREPARING FOR QUEST!", Play.Screen());
		Assert.Equal(30, MainThread.GetInstance().GetEnergy());
	}

	[Fact]
	public void ALostRollEndsTheQuestWithoutRewards() {
		// A chance below any roll of 0..10000.
		Play.Launch(QuestInSlot0(1, -1, -60));
		// The result is rolled only when the quest is claimed, so a chance of -1 always loses. No
		// eggs, gems or completed count are given, yet the slot is still freed.
		MainThread game = MainThread.GetInstance();
		GoToQuests();
		double gems = game.GetGems();
		Play.Click("ActiveQuestMenuItem.OnClaim");
		Assert.Contains("popupTitle: QUEST FAILED!", Play.Screen());
		Assert.Equal(0, game.GetGreenEggs());
		Assert.Equal(gems, game.GetGems());
		Assert.Equal(0, game.GetQuestsCompleted());
		Assert.Null(game.GetActiveQuest(0));
	}

	[Fact]
	public void ABoostedBossGivesSureGemsItsElementsEggsAndRareLoot() {
		Play.Launch(RoomTests.FourDragons());
		MainThread game = MainThread.GetInstance();
		double gems = game.GetGems();
		// Devilish Eye: a boss of air, whose eggs are pink.
		SortedDictionary<int, double> rewards = new SortedDictionary<int, double>();
		// GenerateRewards fills the dictionary by reward ID. The code reads key 10005 as gems
		// added to the player and 10004 as pink eggs.
		new ActiveQuestData(10, 20000, 120, 0).GenerateRewards(rewards, 20000);
		// Gems for this boss must fall between 21 and 34.
		Assert.InRange(rewards[10005], 10 + 8 + 1 + 2, 15 + 15 + 2 + 2);
		Assert.Equal(gems + rewards[10005], game.GetGems());
		Assert.Equal(rewards[10004], game.GetPinkEggs());
		// Only the pink eggs of the boss's element appear; egg keys 10001 to 10003 never do.
		Assert.DoesNotContain(rewards.Keys, id => id == 10001 || id == 10002 || id == 10003);
		LootDB loot = game.GetLootDB();
		// Keys below 10000 are loot IDs, and at least one of them must be of rarity 3.
		Assert.Contains(rewards.Keys, id => id < 10000 && loot.GetLootData(id).lootRarity == 3);
	}

	[Fact]
	public void TheMonsterListOffersNoMonsterAboveThePartysPower() {
		Play.Launch();
		QuestDB quests = MainThread.GetInstance().GetQuestDB();
		for (int i = 0; i < 200; i++) {
			// RollForMonster may return null, which the assertion allows. Any monster it returns
			// must need a power of 300 or less, and 200 rolls cover the randomness.
			QuestData monster = quests.RollForMonster(300);
			Assert.True(monster == null || monster.reqAttackPower <= 300);
		}
	}
}
