/*
 * Holds an ID and a position, with no behaviour of its own.
 */
using UnityEngine;

public class StuffScript : MonoBehaviour {
	
	public int				stuffID;
	public float			posX;
	public float			posY;
	
}
