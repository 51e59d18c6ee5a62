/*
 * Checks the gem shop on both purchase outcomes: an unpaid purchase fails and adds nothing, while
 * a paid one adds 75 gems and the panel shows them.
 */
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests {
	private static void OpenBuyGems() {
		Play.Launch();
		Play.Click("RoomScript.GoToBuyGems");
		Play.Frames(0.1f);
	}

	[Fact]
	public void UnpaidPurchaseShowsPurchaseFailed() {
		OpenBuyGems();
		Play.Click("BuyGemsMenuItem.OnBuy");
		Assert.Contains("popupTitle: PURCHASE FAILED", Play.Screen());
		Assert.Equal(0, MainThread.GetInstance().GetGems());
	}

	[Fact]
	public void PaidPurchaseAddsTheGems() {
		OpenBuyGems();
		// Only the next purchase is paid, so each test sets up its own outcome.
		StandInStore.PayNextPurchase();
		Play.Click("BuyGemsMenuItem.OnBuy");
		Assert.Contains("popupTitle: PURCHASE COMPLETE!", Play.Screen());
		Assert.Equal(75, MainThread.GetInstance().GetGems());
		Play.Frames(1.1f);
		// The panel's gem text updates only after a short delay, hence the 1.1 s wait.
		Assert.Equal("75", Play.Find<BuyGemsPanel>().totalGemsText.text);
	}
}
