using System;
using UnityEngine;
using Xunit;

public class RoomLifeTests {
	// The idle animations are picked at random, each awaited one with a chance of at least 1/8 a
	// roll every few seconds: in ten minutes of game time, missing one is below one in a billion.
	private static void Within(float seconds, Func<bool> seen) {
		for (float t = 0; !seen(); t += Play.FRAME) {
			Assert.True(t < seconds, "not seen in " + seconds + " s");
			Play.Frames(Play.FRAME);
		}
	}

	// An idle script moves its own child of the dragon, within its range of the room's spot for it.
	private static Func<bool> Moves(Component idle) {
		DragonScript dragon = idle.transform.parent.GetComponent<DragonScript>();
		return () => {
			Assert.Equal(new Vector2(dragon.posX, dragon.posY), (Vector2)dragon.transform.localPosition);
			Assert.InRange(idle.transform.localPosition.x, -90, 90);
			Assert.Equal(0, idle.transform.localPosition.y);
			return idle.transform.localPosition.x != 0;
		};
	}

	[Fact]
	public void DragonsFairyAndRuneComeAlive() {
		Play.Launch();
		Play.SkipTutorial();
		MainThread main = MainThread.GetInstance();
		foreach (int id in new[] { 1, 2, 4, 12, 26 }) main.UpgradeDragon(id, 1);
		main.UnlockRoom(3);
		Play.Click("RoomScript.GoToNextRoom");
		Play.Frames(0.1f);
		Play.Click("RoomScript.GoToNextRoom");
		Play.Frames(0.1f);
		Within(600, Moves(Play.Find<Dragon26Script>()));
		Play.Click("RoomScript.GoToPreviousRoom");
		Play.Frames(0.1f);
		Play.Click("RoomScript.GoToPreviousRoom");
		Play.Frames(0.1f);

		Assert.Equal("fairyIdle", Play.Find<FairyScript>().animator.currentState);
		Assert.Equal("RuneHover", Play.Find<RuneScript>().animator.currentState);
		Animator dragon2 = Play.Find<Dragon2Script>().animator;
		Animator dragon4 = Play.Find<Dragon4Script>().animator;
		Animator dragon12 = Play.Find<Dragon12Script>().animator;
		Assert.Equal("Dragon2Idle", dragon2.currentState);
		Assert.Equal("Dragon12Idle", dragon12.currentState);
		Within(600, () => dragon2.currentState == "Dragon2Walking");
		Within(600, () => dragon4.currentState == "Dragon4Jump");
		Within(600, () => dragon4.currentState == "Dragon4Spin");
		Within(600, () => dragon12.currentState == "Dragon12Walk");
		Within(600, Moves(Play.Find<Dragon12Script>()));
		Dragon1Script dragon1 = Play.Find<Dragon1Script>();
		Within(600, () => dragon1.animator.currentState == "Dragon1Landing");
		Within(600, Moves(dragon1));
	}
}
