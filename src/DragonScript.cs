/*
 * Data on a dragon object: its ID, and the position and x scale a room applies.
 */
using UnityEngine;
using UnityEngine.UI;


public class DragonScript : MonoBehaviour {
	public int dragonID;
	public float posX;
	public float posY;
	public float scaleX;
}
