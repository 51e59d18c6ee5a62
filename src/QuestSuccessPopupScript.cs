/*
 * Shows the reward popup after a won quest: it titles the popup with the monster's name and puts
 * one QuestLootMenuItem per reward, in dictionary order, on a scrolling canvas. Rows from the
 * previous popup go back to the loot pool first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class QuestSuccessPopupScript : BasicPopupScript {

	public const int START_Y = -60;
	public const int PADDING_Y = 200;
	public const int INTERVAL_Y = -110;
	
	public ScrollRect scrollRect;
	public GameObject scrollCanvas;
	
	private List<QuestLootMenuItem> lootItems = new List<QuestLootMenuItem>();

	public void Show(int questID, SortedDictionary<int, double> rewards) {
		
		var mt = MainThread.GetInstance();
		var questData = mt.GetQuestDB().GetQuestData(questID);
		popupTitle.text = "DEFEATED "+questData.name.ToUpper()+"!";
		popupIcon.sprite = mt.GetDragonDB().GetElementIcon(DragonData.ELEMENT_TYPE_FIRE);
		
		lootItems.Clear();
		// Returns every active loot row to the pool before new ones are taken, so repeat popups
		// reuse the same objects.
		QuestLootMenuItem.Cleanup();
		
		int nextIndex = 0;
		foreach (KeyValuePair<int, double> entry in rewards) {
			
			int lootID = entry.Key;
			double qty = entry.Value;
			
			var item = QuestLootMenuItem.GetInstance();
			item.SetLootID(lootID, qty);
			item.transform.SetParent(scrollCanvas.transform); 
			item.transform.localScale = Vector3.one;
			// Rows are spaced 110 units apart, starting at -60, offset by half the canvas height.
			item.transform.localPosition = new Vector2(0, START_Y+nextIndex*INTERVAL_Y+scrollCanvas.GetComponent<RectTransform>().rect.height/2);
			item.gameObject.SetActive(true);
			
			lootItems.Add(item);
			nextIndex++;
		}
		
		// Content height is -60 plus 110 per row, counting at least three rows, plus 200 padding.
		// For example, 5 rewards give -60 + 550 + 200 = 690.
		scrollCanvas.GetComponent<RectTransform>().sizeDelta = new Vector2(390, START_Y+Mathf.Abs(INTERVAL_Y * Mathf.Max(3,lootItems.Count))+PADDING_Y);
		
		Show(null, null);
		
		// Scrolls to the top after a short delay, once the new content size has taken effect.
		Invoke("ResetScroll", 0.1f);
	}
	
	private void ResetScroll() {
		scrollRect.normalizedPosition = new Vector2(0,1);
	}
			
	/// <summary>
	/// Only deactivates the popup; the loot rows stay active until the next Show or Cleanup.
	/// </summary>
	public override void HideUI() {
		gameObject.SetActive(false);
	}
}
