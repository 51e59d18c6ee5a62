/*
 * One day's tile in the reward calendar: claimed tiles are greyed out with a check mark, and
 * unclaimed tiles are shown normally.
 */
using UnityEngine;
using UnityEngine.UI; 

public class DailyRewardItem : MonoBehaviour
{
	public Image portrait;
	public GameObject checkMark;
	private bool bClaimed;

	public void SetClaimed(bool bClaimed)
	{
		this.bClaimed = bClaimed;
		if (bClaimed)
		{
			this.portrait.color = Color.gray;
			this.checkMark.SetActive(true);
		}
		else
		{
			this.portrait.color = Color.white;
			this.checkMark.SetActive(false);
		}
	}
}
