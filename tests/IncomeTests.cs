/*
 * Launches the game from hand-built saved games and checks how mana comes in: from each tick, from
 * taps, while the player was away, under a booster and up to the offline cap, plus the energy
 * refill and the currency and time texts. A saved game is a flat list of keys and values handed to
 * Play.SavedGame. Every time in it is written as now minus some seconds through Ago, so a test
 * fixes how long ago something happened rather than a clock time.
 */
using System.Linq;
using System.Threading;
using Xunit;

public class IncomeTests {
	/// <summary>
	/// Gives a moment in the seconds MathLibrary.GetNowInSeconds counts, as text: Ago(0) is now and
	/// Ago(3600) is an hour back.
	/// </summary>
	internal static string Ago(double seconds) {
		return "" + (MathLibrary.GetNowInSeconds() - seconds);
	}

	// A saved game past the tutorial whose Green Petite (Lv.10) earns 66 mana a minute, last online the given time ago.
	private static string Away(double seconds, params string[] more) {
		return Play.SavedGame(new[] { "tm", "0", "drc", Ago(0), "ul", "{\"1\":\"10\"}", "lo", Ago(seconds) }.Concat(more).ToArray());
	}

	[Fact]
	public void EachTickAddsTheDragonsManaAndSavesIt() {
		Play.Launch(Away(0));
		MainThread game = MainThread.GetInstance();
		Play.Until(() => game.GetCoins() > 0, 5);
		// 2.2 is two seconds at 66 / 60 = 1.1 mana a second, and both the total and the drop show
		// it as 2.
		Assert.Equal(2.2, game.GetCoins(), 3);
		Assert.Equal("2", Play.Room().totalCoinsText.text);
		Assert.Equal("+66", Play.Room().idleStatLabel.text);
		TextDropScript drop = Play.Find<TextDropScript>();
		Assert.Equal("+2", drop.itemText.text);
		Assert.Equal("" + game.GetCoins(), GameDataScript.GetInstance().GetPData("c"));
		Play.Frames(1);
		Assert.InRange(Play.Room().cpsBgProgress.fillAmount, 0.45f, 0.6f);
		// A faded drop is back in the pool, no longer among the actives.
		Play.Until(() => !drop.gameObject.activeSelf, 5);
		Assert.DoesNotContain(drop, TextDropScript.actives.Cast<TextDropScript>());
	}

	[Fact]
	public void TapsAddManaAtMostOncePer50ms() {
		Play.Launch();
		Program.Tap(10, 10);
		Program.Tap(10, 10);
		Play.Frames(0.05f);
		Program.Tap(10, 10);
		// The two taps in one frame pay once and the tap 50 ms later pays again, giving 2.
		Assert.Equal(2, MainThread.GetInstance().GetCoins());
		Assert.Equal("2", Play.Room().totalCoinsText.text);
		Assert.NotNull(Play.Find<TapCircleScript>());
		CoinScript coin = Play.Find<CoinScript>();
		Play.Until(() => !coin.gameObject.activeSelf, 5);
		Assert.DoesNotContain(coin, CoinScript.actives.Cast<CoinScript>());
	}

	[Fact]
	public void AnHourAwayCollectsTheDragonsMana() {
		Play.Launch(Away(3600));
		Play.Frames(0.5f);
		// 66 mana a minute for 60 minutes is 3960, and the upper bound leaves room for the half
		// second of frames.
		Assert.InRange(MainThread.GetInstance().GetCoins(), 3960, 3970);
		Assert.Contains("popupTitle: MANA WAS COLLECTED!", Play.Screen());
		Assert.Contains("popupSubtitle: OFFLINE FOR 1h 0m", Play.Screen());
	}

	[Fact]
	public void ResumingAfterAMinuteCollectsTheDragonsMana() {
		Play.Launch(Away(57));
		Assert.Equal(0, MainThread.GetInstance().GetCoins());
		Program.Pause(4);
		Play.Frames(0.5f);
		// The bounds are 61 to 63 seconds at 1.1 a second: the 57 s away plus the 4 passed to
		// Pause, with two seconds of slack.
		Assert.InRange(MainThread.GetInstance().GetCoins(), 61 * 1.1, 63 * 1.1);
		Assert.Contains("popupTitle: MANA WAS COLLECTED!", Play.Screen());
	}

	// Before the booster's end the dragons earn twice, though the launch rebuilt the rate unboosted.
	[Fact]
	public void ABoosterThatEndedAwayPaysItsPartBoosted() {
		Play.Launch(Away(3600, "bte", Ago(1800)));
		Play.Frames(0.5f);
		// 1800 s boosted at 2.2 a second plus 1800 s at 1.1 gives 3960 + 1980 = 5940.
		Assert.InRange(MainThread.GetInstance().GetCoins(), 5940, 5950);
	}

	[Fact]
	public void OfflineEarningsStopAtThreeDays() {
		Play.Launch(Away(5 * 24 * 3600));
		Play.Frames(0.5f);
		// Three days at 1.1 a second is 285,120 however long the player was away, while the popup
		// still reports the full 120 hours.
		Assert.InRange(MainThread.GetInstance().GetCoins(), 3 * 24 * 3600 * 1.1, 3 * 24 * 3600 * 1.1 + 10);
		Assert.Contains("popupSubtitle: OFFLINE FOR 120h 0m", Play.Screen());
	}

	// One energy per 120 s mark passed since the last, up to the cap; energy above the cap is kept.
	[Theory]
	[InlineData(10, "15/30")]
	[InlineData(28, "30/30")]
	[InlineData(40, "40/30")]
	public void EnergyRefillsUpToItsCap(int energy, string shown) {
		while (MathLibrary.GetNowInSeconds() % 120 > 110) Thread.Sleep(100);
		// The wait just above leaves more than 10 s before the next 120 s mark, so no mark passes
		// during the test. With leo at mark − 600, exactly five marks have passed: 10 becomes 15,
		// 28 stops at the cap of 30, and 40 stays above it.
		double mark = System.Math.Floor(MathLibrary.GetNowInSeconds() / 120) * 120;
		Play.Launch(Play.SavedGame("tm", "0", "drc", Ago(0), "lo", Ago(0), "e", "" + energy, "leo", "" + (mark - 600)));
		Play.Frames(2.5f);
		Assert.Equal(shown, Play.Room().energyText.text);
	}

	[Fact]
	public void CurrencyShowsGroupsThenSuffixes() {
		Assert.Equal("999,999", MainThread.formatLongCurrency(999999));
		Assert.Equal("1.235M", MainThread.formatLongCurrency(1234567));
		Assert.Equal("2.00E+180", MainThread.formatLongCurrency(2e180));
		Assert.Equal("999", MainThread.formatShortCurrency(999));
		Assert.Equal("1.5k", MainThread.formatShortCurrency(1500));
		Assert.Equal("12.5", MainThread.formatTinyCurrency(12.5));
		Assert.Equal("2.5B", MainThread.formatTinyCurrency(2.5e9));
	}

	[Fact]
	public void TimesShowHoursMinutesAndSeconds() {
		Assert.Equal("01:02:05", MainThread.formatTime(3725));
		Assert.Equal("02:05", MainThread.formatTinyTime(125));
		Assert.Equal("1h 2m 5s", MainThread.formatLongTime(3725));
		Assert.Equal("1m 5s", MainThread.formatShortTime(65));
		Assert.Equal("5s", MainThread.formatShortTime(5));
	}
}
