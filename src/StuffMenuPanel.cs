/*
 * Lays out one pooled row per stuff of the current room, stacked down the panel canvas, and
 * refreshes those rows on demand.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Area improvements of the room: one pooled row per stuff of the room, bought with gems.
/// </summary>
public class StuffMenuPanel : MenuPanel {
	public const float ROW_START_Y = -110f;
	/// <summary>
	/// Row i sits at y = -110 - 125 * i, so the third row (i = 2) is at -360.
	/// </summary>
	public const float ROW_INTERVAL_Y = -125f;

	public Canvas panelCanvas;

	private UpgradeStuffMenuItem[] stuffItems;

	// ==========================================

	public void Init() {
		// The pool is set up before any row is taken from it.
		UpgradeStuffMenuItem.InitPool();

		MainThread mainThread = MainThread.GetInstance();
		int[] stuffIDs = mainThread.GetStuffDB().GetRoomStuffIDs(mainThread.GetCurrentRoom().roomID);
		stuffItems = new UpgradeStuffMenuItem[stuffIDs.Length];

		for(int i = 0; i < stuffIDs.Length; i++) {
			UpgradeStuffMenuItem stuffItem = UpgradeStuffMenuItem.GetInstance();
			stuffItem.transform.SetParent(panelCanvas.transform);
			stuffItem.transform.localScale = Vector3.one;
			stuffItem.transform.localPosition = new Vector3(0, ROW_START_Y + ROW_INTERVAL_Y * i, 0);
			stuffItem.gameObject.SetActive(true);
			stuffItem.SetStuffID(stuffIDs[i]);
			stuffItems[i] = stuffItem;
		}

		// Size the scrolled content to hold every row.
		RectTransform canvasRect = panelCanvas.GetComponent<RectTransform>();
		// The height is 110 plus 125 per row: three rows give 485, and no rows give 110.
		canvasRect.sizeDelta = new Vector2(canvasRect.sizeDelta.x, Mathf.Abs(ROW_START_Y) + Mathf.Abs(ROW_INTERVAL_Y) * stuffIDs.Length);
	}

	public void Refresh() {
		// Before Init there are no rows, so Refresh does nothing.
		if(stuffItems == null) {
			return;
		}
		for(int i = 0; i < stuffItems.Length; i++) {
			stuffItems[i].Refresh();
		}
	}
}
