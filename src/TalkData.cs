/*
 * Stores one dragon's lines with a matching height per line and picks a random line index.
 */
using UnityEngine;

public class TalkData {

	public int dragonID;
	public string[] talks;
	public int[] bubbleHeights;

	public TalkData(int dragonID, string[] talks, int[] bubbleHeights) {
		this.dragonID = dragonID;
		this.talks = talks;
		this.bubbleHeights = bubbleHeights;
	}

	public int GetTalkIndex() {
		return MathLibrary.Randomize (0, talks.Length-1);
	}

}
