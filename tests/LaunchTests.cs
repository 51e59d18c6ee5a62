using System.IO;
using GameServer;
using Xunit;

public class LaunchTests {
	[Fact]
	public void LaunchReachesRoom1WithItsLabels() {
		Play.Launch();
		Assert.Equal(1, Play.Room().roomID);
		Assert.Equal("The Dracon Forest", Play.Room().roomNameLabel.text);
		Assert.Equal("30/30", Play.Room().energyText.text);
	}

	// A new install on a device whose save is on the server: the prompt restores every key.
	[Fact]
	public void RestorePromptBringsBackTheCloudSave() {
		SaveServer server = new SaveServer();
		server.Start(0);
		string url = "http://127.0.0.1:" + server.Port;
		string[] save = SaveTests.EveryKey();
		string path = Play.SavedGame(save);
		Play.Launch(path, url);
		SaveTests.Upload();
		File.Delete(Path.Combine(path, GameDataScript.SAVE_FILE_NAME));
		Play.Start(path, url);
		Play.Until(() => Play.Screen().Contains("popupTitle: EXISTING SAVE FOUND!"));
		// The prompt waits for the player past the loading scene's 20 s without the server.
		Play.Frames(21);
		Assert.Null(Play.Room());
		Assert.Contains("confirmButtonText: RESTORE", Play.Screen());
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Play.Until(() => Play.Room() != null);
		SaveTests.AssertSaved(save);
		server.Stop();
	}
}
