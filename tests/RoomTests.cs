/*
 * Covers the main room: premium rows, zoom, the notification queue, the tutorial, monsters, the
 * treasure chest, the booster and dragon talk. Saved and FourDragons build the saves that other
 * test classes also use, and FourDragons adds its dragon keys to whatever Saved already sets. Row
 * finds a UI row by predicate, and TapAndBuy keeps tapping the crystal for income while it repeats
 * a purchase. Most tests advance game time with Play.Frames and read the visible popups through
 * Play.Screen.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests {
	// The first active object of that script that matches (rows, popups).
	internal static T Row<T>(Func<T, bool> which) where T : Component {
		// FindObjectsOfType returns only active objects. First throws InvalidOperationException
		// when no row matches, so a missing row fails the test at the lookup.
		return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().First(which);
	}

	private static UsePremiumMenuItem PremiumRow(int usePremiumID) {
		return Row<UsePremiumMenuItem>(r => r.usePremiumID == usePremiumID);
	}

	// A returning player's save: past the tutorial, today's reward taken, last seen now.
	internal static string Saved(params string[] more) {
		string now = "" + MathLibrary.GetNowInSeconds();
		// Callers' keys are appended after the base keys.
		return Play.SavedGame(new[] { "tm", "0", "drc", now, "lo", now }.Concat(more).ToArray());
	}

	// Dragons 1 to 4 at level 10 and the stone at 11, as after a while of play.
	internal static string FourDragons(params string[] more) {
		// The keys are added in order: "muid" is 4, stone 1 in "gl" is at 11, and dragons 1 to 4
		// in "ul" are each at 10.
		return Saved(new[] { "muid", "4", "gl", "{\"1\":\"11\"}", "ul", "{\"1\":\"10\",\"2\":\"10\",\"3\":\"10\",\"4\":\"10\"}" }.Concat(more).ToArray());
	}

	// Taps the crystal each frame and presses buy until done.
	private static void TapAndBuy(Action buy, Func<bool> done) {
		// The lambda runs once per frame until done returns true. buy is tried on every pass, even
		// before it can be afforded.
		Play.Until(() => {
			Program.Tap(0, 0);
			buy();
			return done();
		});
	}

	private static Monster1Script[] Monsters() {
		// Passing true includes inactive monsters, which are needed both to set them up before
		// they spawn and to check that none is active yet.
		return Play.Room().bgCanvas.GetComponentsInChildren<Monster1Script>(true);
	}

	[Fact]
	public void PremiumRowsGiveGemsThenSpendThemOnARitual() {
		Play.Launch(Saved());
		Play.Click("PremiumPanel.Show");
		// The review row pays 100 gems to a save that starts with none, and then shows "Done".
		PremiumRow(UsePremiumMenuItem.TYPE_LEAVE_REVIEW).OnPurchase();
		Assert.Equal("Done", PremiumRow(UsePremiumMenuItem.TYPE_LEAVE_REVIEW).costText.text);
		Assert.Equal(100, MainThread.GetInstance().GetGems());

		// One day of cram costs 20 gems and pays 24 * 60 * 1000 = 1,440,000 coins, which the room
		// shows as "1.44M".
		PremiumRow(UsePremiumMenuItem.TYPE_CRAM_1_DAY).OnPurchase();
		Assert.Equal(80, MainThread.GetInstance().GetGems());
		Assert.Equal(24 * 60 * 1000, MainThread.GetInstance().GetCoins());
		Assert.Equal("1.44M", Play.Room().totalCoinsText.text);
	}

	[Fact]
	public void ZoomTweensTheRoomScale() {
		Play.Launch();
		Transform canvas = Play.Room().scrollCanvas.transform;
		Transform particles = Play.Room().parentResizer.GetComponentsInChildren<ParticleSystem>(true)[0].transform;
		Play.Click("RoomScript.ToggleZoomLevel");
		Play.Frames(0.5f);
		// The toggle finishes at scale 1.5, and the particles follow the canvas scale.
		Assert.Equal(1.5f, canvas.localScale.x);
		Assert.Equal(1.5f, particles.localScale.x);
		Play.Click("RoomScript.ZoomIn");
		Play.Frames(0.1f);
		// Zooming in tweens the scale: after 0.1 s it lies strictly between 1.5 and 2, and it
		// settles on 2 at zoom level 3.
		Assert.InRange(canvas.localScale.x, 1.51f, 1.99f);
		Play.Frames(0.5f);
		Assert.Equal(2f, canvas.localScale.x);
		Assert.Equal(3, MainThread.GetInstance().GetZoomLevel());
		Play.Click("RoomScript.ZoomOut");
		Play.Click("RoomScript.ZoomOut");
		Play.Click("RoomScript.ZoomOut");
		Play.Frames(0.5f);
		// Three zoom-outs from level 3 bring the scale back to 1.
		Assert.Equal(1f, canvas.localScale.x);
	}

	[Fact]
	public void NotificationsShowOneAtATimeAndPerkNoticesCanBeTurnedOff() {
		Play.Launch(Saved());
		Play.Click("PremiumPanel.Show");
		PremiumRow(UsePremiumMenuItem.TYPE_LEAVE_REVIEW).OnPurchase();
		PremiumRow(UsePremiumMenuItem.TYPE_FACEBOOK_LIKE).OnPurchase();
		Play.Frames(0.5f);
		// Both rewards are queued, but only the first one queued, the 100 gems, is shown. The
		// 25-gem notice waits until that popup is closed.
		Assert.Contains("popupSubtitle: HERE'S FREE 100 GEMS", Play.Screen());
		Assert.DoesNotContain("HERE'S FREE 25 GEMS", Play.Screen());
		Play.Click("BasicPopupScript.OnClose");
		Play.Frames(0.5f);
		Assert.Contains("popupSubtitle: HERE'S FREE 25 GEMS", Play.Screen());
		Play.Click("BasicPopupScript.OnClose");

		PremiumRow(UsePremiumMenuItem.TYPE_CRAM_1_DAY).OnPurchase();
		Play.Click("UpgradeMenuPanel.Show");
		// At multiplier 10, one purchase raises each row by ten levels, which unlocks both the
		// ritual notice and the dragon notice.
		Play.Click("UpgradeMenuPanel.SetMultiplier", "10");
		Row<UpgradeStoneMenuItem>(r => r.stoneID == 1).PurchaseUpgrade();
		Row<UpgradeDragonMenuItem>(r => r.dragonID == 1).PurchaseUpgrade();
		Play.Frames(0.5f);
		Assert.Contains("popupTitle: MANA RITUAL SUCCESS", Play.Screen());
		Play.Click("BasicPopupScript.OnClose");
		Play.Frames(0.5f);
		// The dragon notice comes only after the ritual popup is closed, and it offers a button to
		// stop perk notices.
		Assert.Contains("popupTitle: NEW DRAGON UNLOCKED!!", Play.Screen());
		Assert.True(Play.Find<BasicPopupScript>().dontShowButton.activeSelf);
		Play.Click("BasicPopupScript.OnDontShow");
		Assert.False(MainThread.GetInstance().IsPerksUnlockedNotificationsEnabled());

		Row<UpgradeDragonMenuItem>(r => r.dragonID == 2).PurchaseUpgrade();
		// Dragon 2 reaches level 10, but after OnDontShow no popup follows.
		Assert.Equal(10, MainThread.GetInstance().GetDragonLevel(2));
		Play.Frames(0.5f);
		Assert.DoesNotContain("popupTitle", Play.Screen());
	}

	[Fact]
	public void TutorialStepsEndWithItsCompletion() {
		Play.Launch();
		MainThread game = MainThread.GetInstance();
		TutorialScript tutorial = Play.Room().tutorial;
		Assert.True(tutorial.gameObject.activeSelf);
		// The tutorial moves on once tapping has earned 30 coins.
		TapAndBuy(() => { }, () => game.GetCoins() >= 30);
		Play.Frames(0.1f);
		Assert.Contains("BUY SOME UPGRADES", tutorial.narratorText.text);

		Play.Click("UpgradeMenuPanel.Show");
		TapAndBuy(Row<UpgradeStoneMenuItem>(r => r.stoneID == 1).PurchaseUpgrade, () => game.GetStoneLevel(1) >= 5);
		Play.Frames(0.1f);
		Assert.Contains("SUMMON A DRAGON", tutorial.miniNarratorText.text);
		UpgradeDragonMenuItem dragon1 = Row<UpgradeDragonMenuItem>(r => r.dragonID == 1);
		TapAndBuy(dragon1.PurchaseUpgrade, () => game.GetDragonLevel(1) >= 5);
		// The 6.5 s wait lets the tutorial monster appear before its prompt is checked.
		Play.Frames(6.5f);
		Assert.Contains("TAP IT REPEATEDLY!", tutorial.miniNarratorText.text);
		Play.Until(() => {
			// The monster sits at this room position, and tapping continues until it is hidden.
			Program.Tap(80, -165);
			return !tutorial.monster.gameObject.activeSelf;
		});
		Play.Frames(0.1f);
		Assert.Contains("SUMMON A 2nd DRAGON!", tutorial.miniNarratorText.text);
		UpgradeDragonMenuItem dragon2 = Row<UpgradeDragonMenuItem>(r => r.dragonID == 2);
		TapAndBuy(dragon2.PurchaseUpgrade, () => game.GetDragonLevel(2) >= 1);
		Play.Frames(0.1f);
		// The save starts with no gems, so 20 is what the tutorial has paid up to this step.
		Assert.Equal(20, game.GetGems());

		Play.Click("StuffMenuPanel.Show");
		// Buying stuff 1 ends tutorial mode at once, but the tutorial object stays visible for up
		// to 21 s.
		Row<UpgradeStuffMenuItem>(r => r.stuffID == 1).PurchaseUpgrade();
		Play.Frames(0.1f);
		Assert.Contains("Great work!", tutorial.miniNarratorText.text);
		Assert.False(game.IsTutorialMode());
		Play.Frames(21);
		Assert.False(tutorial.gameObject.activeSelf);
	}

	[Fact]
	public void MonstersSpawnEveryTwentySecondsAndDieOfTaps() {
		Play.Launch(FourDragons());
		// Every monster gets rate 1, inactive ones included, before the spawn timer is observed.
		foreach (Monster1Script m in Monsters()) m.rate = 1;
		Play.Frames(19.5f);
		// None is active at 19.5 s, and exactly one is active by 20.5 s.
		Assert.DoesNotContain(Monsters(), m => m.gameObject.activeSelf);
		Play.Frames(1);
		Monster1Script monster = Assert.Single(Monsters(), m => m.gameObject.activeSelf);

		// The 6 s wait lets the monster settle before it is tapped at its position, offset by
		// paddingY.
		Play.Frames(6);
		MainThread game = MainThread.GetInstance();
		Vector3 at = monster.transform.localPosition;
		// With one frame between taps, maxHealth - 1 taps leave it alive, so the next tap is the
		// killing one.
		for (int i = 1; i < monster.maxHealth; i++) {
			Program.Tap(at.x, at.y + monster.paddingY);
			Play.Frames(Play.FRAME);
		}
		double coins = game.GetCoins(), gems = game.GetGems();
		Program.Tap(at.x, at.y + monster.paddingY);
		// The kill pays either at least 500 coins beyond the tap's own coins, or exactly 2 gems.
		Assert.True(game.GetCoins() - coins - game.GetCoinsPerTap() >= 500 || game.GetGems() == gems + 2);
		Play.Frames(1.5f);
		Assert.False(monster.gameObject.activeSelf);
		ItemDropScript drop = Play.Find<ItemDropScript>();
		Play.Until(() => !drop.gameObject.activeSelf, 10);
		// Once its drop deactivates, the drop leaves ItemDropScript.actives.
		Assert.DoesNotContain(drop, ItemDropScript.actives.Cast<ItemDropScript>());
	}

	[Fact]
	public void TreasureChestPaysGemsOrEnergyWhenTapped() {
		Play.Launch(FourDragons());
		FlyingOfferScript chest = Play.Room().flyingChest;
		// Waits up to 60 for the chest, then 12 s more before tapping it.
		Play.Until(() => chest.gameObject.activeSelf, 60);
		Play.Frames(12);
		MainThread game = MainThread.GetInstance();
		double gemsAndEnergy = game.GetGems() + game.GetEnergy();
		Program.Tap(chest.transform.localPosition.x, chest.transform.localPosition.y);
		Play.Frames(0.1f);
		// A second tap while it fades out pays nothing more and offers nothing.
		Program.Tap(chest.transform.localPosition.x, chest.transform.localPosition.y);
		Play.Frames(0.4f);
		// The first tap either pays at once or opens an offer, which is confirmed so that either
		// way gems plus energy grow.
		if (Play.Screen().Contains("popupTitle: TREASURE OFFER!")) {
			Play.Click("BasicConfirmPopupScript.OnConfirm");
		}
		Assert.True(game.GetGems() + game.GetEnergy() > gemsAndEnergy);
		Play.Frames(1);
		Assert.False(chest.gameObject.activeSelf);
		// After the fade, the chest is hidden and one of the two reward popups shows. Closing it
		// leaves no popup, so the second tap queued nothing.
		Assert.Matches("popupTitle: (GOT FREE GEMS|FOUND ENERGY)!", Play.Screen());
		Play.Click("BasicPopupScript.OnClose");
		Play.Frames(0.5f);
		Assert.DoesNotContain("popupTitle", Play.Screen());
	}

	[Fact]
	public void BoosterButtonOffersAVideoForAnHourOfBoost() {
		Play.Launch(Saved());
		GameObject button = Play.Find<BoosterButtonScript>().boosterButtonContainer;
		Assert.False(button.activeSelf);
		// The button is hidden at launch and shows after 15 s.
		Play.Frames(15.1f);
		Assert.True(button.activeSelf);
		Play.Click("BoosterButtonScript.OnTap");
		Assert.Contains("popupTitle: DRAGON POTION BOOSTER!", Play.Screen());
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Assert.False(button.activeSelf);
		Play.Frames(2.1f);
		// Confirming hides the button at once. After 2.1 s the boost runs, with its hour counting
		// down below 01:00:00.
		Assert.StartsWith("00:59:", Play.Room().boostedTimeLeftText.text);
		Assert.True(MainThread.GetInstance().IsBoosted());
		Assert.Contains("popupTitle: GOT DRAGON BOOSTER!", Play.Screen());
	}

	[Fact]
	public void DragonsTalkAfterThirtySecondsAndATapHidesTheBubble() {
		Play.Launch(FourDragons());
		TalkScript talk = Play.Room().talkScript;
		// Talk is hidden at 29.5 s and shown by 30.5 s.
		Play.Frames(29.5f);
		Assert.False(talk.gameObject.activeSelf);
		Play.Frames(1);
		Assert.True(talk.gameObject.activeSelf);
		string[] names = { "GREEN PETITE", "BOAR DRAGON", "TWIN DRAGON", "THUMPER DRAKE" };
		// The bubble starts with the name of one of the four owned dragons, in the colour tag.
		Assert.Contains(names, name => talk.bubbleText.text.StartsWith("<color=#009999>" + name + "</color>"));
		Play.Click("TalkScript.OnTapHide");
		Play.Frames(1);
		Assert.False(talk.gameObject.activeSelf);
	}
}
