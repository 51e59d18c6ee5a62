/*
 * Checks that the save survives a round trip: every key is loaded and written back, old or
 * non-finite values are clamped, nothing is written during the tutorial, and the cloud save is
 * uploaded and restored. EveryKey supplies a full save, and AssertSaved clears those keys before
 * SaveData so each one must be written back from game state. Upload blocks on the
 * "_lastUpdatedAutosave" key that marks a reply.
 */
using System.IO;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

public class SaveTests {
	// Every key of the local save and the cloud payload, each away from its first value.
	internal static string[] EveryKey() {
		// Times are taken relative to now, so time-based keys stay in range whenever the save is
		// loaded.
		double now = MathLibrary.GetNowInSeconds();
		return new[] {
			"c", "1234.5", "e", "31", "g", "17", "qc", "3", "m", "8", "lm", "9", "sr", "2", "rde", "4", "pde", "5",
			"bde", "6", "gde", "7", "lc", "99999", "lo", "" + now, "leo", "" + (now - 50), "bte", "" + (now - 100),
			"lsbo", "123", "crid", "2", "murid", "2", "muid", "13", "fbl", "1", "lrl", "1", "tm", "0", "sfx", "0",
			"bgm", "0", "spn", "0", "ste", "0", "zl", "3", "upm", "10", "drd", "4", "drc", "" + now,
			"ul", "{\"1\":\"30\",\"13\":\"2\"}", "gl", "{\"1\":\"40\",\"2\":\"3\"}", "sl", "{\"1\":\"2\"}",
			"lq", "{\"1001\":\"3\"}", "tl", "{\"1\":\"2\"}", "tcl", "{\"1\":\"2\"}", "qis2", "1;100;50;" + (now + 3600)
		};
	}

	// Clears the keys from the store, so that each must be written again from the game's state.
	internal static void AssertSaved(string[] save) {
		for (int i = 0; i < save.Length; i += 2) GameDataScript.GetInstance().SetPData(save[i], null);
		MainThread.GetInstance().SaveData();
		for (int i = 0; i < save.Length; i += 2) {
			// Comparing "key=value" strings makes a failure name the key whose value differs.
			Assert.Equal(save[i] + "=" + save[i + 1], save[i] + "=" + GameDataScript.GetInstance().GetPData(save[i]));
		}
	}

	// Uploads through SaveAutosave and waits for the reply with frames that take no game time (no tick meanwhile).
	internal static void Upload() {
		MainThread.GetInstance().SaveAutosave();
		for (int i = 0; GameDataScript.GetInstance().GetPData("_lastUpdatedAutosave") == null; i++) {
			// With 10000 passes and at least 1 ms of sleep each, the upload must answer within
			// about 10 s or the test fails.
			Assert.True(i < 10000, "no reply to the upload");
			PlayerLoop.Frame(0);
			Thread.Sleep(1);
		}
	}

	[Fact]
	public void ProgressIsSavedLocallyOnceTheTutorialIsOver() {
		string path = Play.NewDataPath();
		Play.Launch(path);
		Program.Tap(10, 10);
		Play.Frames(2.1f);
		// A tap during the tutorial, with 2.1 s for a save to occur, still writes no save file.
		Assert.False(File.Exists(Path.Combine(path, GameDataScript.SAVE_FILE_NAME)));
		Play.SkipTutorial();
		Program.Tap(10, 10);
		Play.Frames(2.1f);
		Play.Launch(path);
		// Relaunching from the same path reads the file. One coin comes from each tap, and
		// tutorial mode stays off.
		Assert.Equal(2, MainThread.GetInstance().GetCoins());
		Assert.False(MainThread.GetInstance().IsTutorialMode());
		Assert.Equal("2", Play.Room().totalCoinsText.text);
	}

	[Fact]
	public void EveryKeyIsLoadedAndSavedAgain() {
		string[] save = EveryKey();
		Play.Launch(Play.SavedGame(save));
		AssertSaved(save);
	}

	// Missing keys keep their first values; NaN and Infinity become large finite numbers, negatives 0.
	[Fact]
	public void OlderSaveWithoutMostKeysAndWithNonFiniteValuesLoads() {
		Play.Launch(Play.SavedGame("tm", "0", "c", "NaN", "rde", "Infinity", "e", "-3", "m", "-1"));
		MainThread game = MainThread.GetInstance();
		// For example, NaN coins load as 9.99e16, shown as "99.90Q", Infinity red eggs as 9.99e10,
		// and energy -3 and medals -1 as 0. The missing room key gives room 1.
		Assert.Equal(9.99e16, game.GetCoins());
		Assert.Equal(9.99e10, game.GetRedEggs());
		Assert.Equal(0, game.GetEnergy());
		Assert.Equal(0, game.GetMedals());
		Assert.Equal("99.90Q", Play.Room().totalCoinsText.text);
		Assert.Equal(1, Play.Room().roomID);
	}

	[Fact]
	public void CloudSaveIsUploadedAndRestoredOnRequest() {
		SaveServer server = new SaveServer();
		// Port 0 lets the system choose a free port, which server.Port then reports.
		server.Start(0);
		string now = "" + MathLibrary.GetNowInSeconds();
		Play.Launch(Play.SavedGame("tm", "0", "c", "500", "lc", "500", "lo", now, "drc", now), "http://127.0.0.1:" + server.Port);
		Upload();
		Program.Tap(10, 10);
		// The local game moves to 501 after the upload, so getting 500 back proves the cloud copy
		// was restored.
		Assert.Equal(501, MainThread.GetInstance().GetCoins());
		MainThread.GetInstance().GoToLoadAutosaveScene();
		Play.Until(() => Play.Screen().Contains("popupTitle: EXISTING SAVE FOUND!"));
		Play.Click("BasicConfirmPopupScript.OnConfirm");
		Play.Until(() => Play.Room() != null);
		Play.Frames(0.1f);
		Assert.Equal(500, MainThread.GetInstance().GetCoins());
		Assert.Equal("500", Play.Room().totalCoinsText.text);
		server.Stop();
	}
}
