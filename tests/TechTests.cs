using Xunit;

public class TechTests {
	// The arcane upgrades open from the room's more-options button and the hub's tile.
	private static TechMenuPanelScript OpenTechs() {
		Play.Click("RoomScript.GoToMoreOptions");
		Play.Frames(0.1f);
		Play.Click("MoreOptionsPanel.OnShowTechs");
		Play.Frames(0.1f);
		return Play.Find<TechMenuPanelScript>();
	}

	[Fact]
	public void UpgradeOfTheChosenElementIsPaidInItsEggs() {
		Play.Launch();
		MainThread.GetInstance().AddPinkEggs(5);
		TechMenuPanelScript panel = OpenTechs();
		Play.Click("TechMenuPanelScript.SetElementTypeAir");
		Play.Click("TechMenuItemScript.OnShowDetails");
		Assert.Equal("THUNDER OATH", panel.detailsTechNameText.text);
		Assert.Equal("5", panel.detailsCostText.text);
		Play.Click("TechMenuPanelScript.OnUpgrade");
		Assert.Equal(1, MainThread.GetInstance().GetTechLevel(1001));
		Assert.Equal(0, MainThread.GetInstance().GetPinkEggs());
		Assert.Equal("Lv.1", panel.detailsLevelText.text);
		Assert.Contains("popupTitle: NEW ARCANE MAGIC!", Play.Screen());
	}

	// Burning Heart costs 5, 8, 11 eggs and adds 10 % to fire dragons' mana per level; Ruby Crystal
	// (after Burning Heart Lv.1) adds one to the energy cap.
	[Fact]
	public void CostsGrowWithTheLevelAndBonusesApply() {
		Play.Launch();
		MainThread main = MainThread.GetInstance();
		main.UpgradeDragon(1, 1);
		main.Recalculate(false);
		double manaPerMinute = main.GetCoinsPerMinute();
		main.AddRedEggs(5 + 8 + 25);
		TechMenuPanelScript panel = OpenTechs();
		Play.Click("TechMenuItemScript.OnShowDetails");
		Play.Click("TechMenuPanelScript.OnUpgrade");
		Assert.Equal("8", panel.detailsCostText.text);
		Play.Click("TechMenuPanelScript.OnUpgrade");
		Assert.Equal("11", panel.detailsCostText.text);
		Assert.Equal(manaPerMinute * 1.2, main.GetCoinsPerMinute(), 4);
		Play.Click("TechMenuItemScript#1.OnShowDetails");
		Play.Click("TechMenuPanelScript.OnUpgrade");
		Assert.Equal(31, main.GetMaxEnergy());
		Assert.Equal(0, main.GetRedEggs());
	}
}
