/*
 * Checks each upgrade row through the menu panels: stones, dragons, the new-area row and stuff,
 * along with the medal bonus for owned dragons. Saved builds a save that is past the tutorial and
 * online at launch, and Row finds a panel row by predicate. Each purchase is checked through the
 * currency spent, the row's texts and the popups or notifications it queues.
 */
using System.Linq;
using Xunit;

public class UpgradeTests {
	// A saved game past the tutorial with these keys too, just online.
	private static string Saved(params string[] keysAndValues) {
		return Play.SavedGame(new[] { "tm", "0", "lo", IncomeTests.Ago(0), "drc", IncomeTests.Ago(0) }.Concat(keysAndValues).ToArray());
	}

	private static T Row<T>(System.Func<T, bool> which) where T : UnityEngine.Component {
		return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().First(which);
	}

	[Fact]
	public void StoneRowRaisesManaPerTapAndAnnouncesItsPerk() {
		Play.Launch(Saved("c", "1000000"));
		Play.Room().upgradesPanel.Show();
		UpgradeStoneMenuItem stone = Play.Find<UpgradeStoneMenuItem>();
		stone.PurchaseUpgrade();
		// Going from level 1 to 2 costs 20 coins and gives 2 mana per tap.
		Assert.Equal(1000000 - 20, MainThread.GetInstance().GetCoins());
		Assert.Equal("Lv.2", stone.levelText.text);
		Assert.Equal("+2/tap", stone.tapText.text);
		Assert.Equal("+2", Play.Room().tapStatLabel.text);
		// With multiplier -1, a single purchase takes the stone to Lv.25 here, and that level's
		// perk is announced.
		Play.Click("UpgradeMenuPanel.SetMultiplier", "-1");
		stone.PurchaseUpgrade();
		Assert.Equal("Lv.25", stone.levelText.text);
		Play.Frames(0.5f);
		Assert.Contains("popupTitle: NEW PERK UNLOCKED!!", Play.Screen());
		Assert.Contains("popupSubtitle: DRAGON STONE LV.25", Play.Screen());
	}

	[Fact]
	public void DragonRowSummonsADragonThenLevelsItToItsPerk() {
		Play.Launch(Saved("c", "1000000", "gl", "{\"1\":\"5\"}"));
		Play.Room().upgradesPanel.Show();
		UpgradeDragonMenuItem petite = Row<UpgradeDragonMenuItem>(r => r.dragonID == 1);
		// The name stays hidden until the dragon is summoned, and summoning places dragon 1 in the
		// room.
		Assert.Equal("??????", petite.menuNameText.text);
		petite.PurchaseUpgrade();
		Assert.Equal("GREEN PETITE", petite.menuNameText.text);
		Assert.Equal(1, Play.Find<DragonScript>().dragonID);
		Play.Frames(0.5f);
		Assert.Contains("popupTitle: NEW DRAGON UNLOCKED!!", Play.Screen());
		Play.Click("UpgradeMenuPanel.SetMultiplier", "-1");
		petite.PurchaseUpgrade();
		Assert.Equal("Lv.20", petite.levelText.text);
		// This checks the notification queue itself, since the perk notice waits behind the dragon
		// popup.
		Assert.Contains(MainThread.GetInstance().notifications, n => n.title == "NEW PERK UNLOCKED!!");
	}

	[Fact]
	public void NewAreaRowOpensTheNextRoom() {
		Play.Launch(Saved("c", "60000000000000", "ul", "{\"11\":\"25\",\"12\":\"25\"}"));
		Play.Room().upgradesPanel.Show();
		Assert.Equal("A new area is waiting to be unlocked!", Play.Find<UnlockNewRoomMenuItem>().description.text);
		Play.Click("UnlockNewRoomMenuItem.PurchaseUpgrade");
		Play.Frames(0.5f);
		Assert.Equal("Everblue Highlands", Play.Room().roomNameLabel.text);
		// Starting from 6e13 coins, leaving between 1e13 and 1.1e13 means the area cost about
		// 5e13.
		Assert.InRange(MainThread.GetInstance().GetCoins(), 1e13, 1.1e13);
		Assert.Contains("popupTitle: EVERBLUE HIGHLANDS", Play.Screen());
		Play.Click("RoomScript.GoToPreviousRoom");
		Play.Frames(0.1f);
		Assert.Equal(1, Play.Room().roomID);
		// Going back shows room 1 with its button to the next room enabled.
		Assert.True(Play.Room().nextRoomButton.activeSelf);
	}

	[Fact]
	public void StuffRowSpendsGemsThenAsksForMore() {
		Play.Launch(Saved("g", "30", "ul", "{\"1\":\"1\"}"));
		Play.Room().stuffPanel.Show();
		UpgradeStuffMenuItem amulet = Row<UpgradeStuffMenuItem>(r => r.stuffID == 1);
		amulet.PurchaseUpgrade();
		// The amulet costs 20 of the 30 gems. The second purchase is refused, so 10 gems are left
		// and more are asked for.
		Assert.Equal(10, MainThread.GetInstance().GetGems());
		Assert.Equal("Lv.1", amulet.levelText.text);
		Assert.Equal(1, Play.Find<StuffScript>().stuffID);
		amulet.PurchaseUpgrade();
		Assert.Equal(10, MainThread.GetInstance().GetGems());
		Assert.Contains("popupTitle: NEED MORE GEMS!", Play.Screen());
	}

	// Each group of ten owned dragons is worth ten times the group before.
	[Theory]
	[InlineData(7, 7)]
	[InlineData(20, 110)]
	[InlineData(25, 610)]
	public void OwnedDragonsGiveMedals(int dragons, double medals) {
		// Dragons 1 to the given count are each owned at level 1. In medals, 7 gives 7, 20 gives
		// 10 + 100 = 110, and 25 gives 10 + 100 + 5 * 100 = 610.
		Play.Launch(Saved("ul", "{" + string.Join(",", Enumerable.Range(1, dragons).Select(id => "\"" + id + "\":\"1\"")) + "}"));
		Assert.Equal(medals, MainThread.GetInstance().GetTotalDragonsMedalBonus());
	}
}
