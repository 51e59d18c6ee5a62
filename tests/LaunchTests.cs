using Xunit;

public class LaunchTests {
	[Fact]
	public void LaunchReachesRoom1WithItsLabels() {
		Play.Launch();
		Assert.Equal(1, Play.Room().roomID);
		Assert.Equal("The Dracon Forest", Play.Room().roomNameLabel.text);
		Assert.Equal("30/30", Play.Room().energyText.text);
	}
}
