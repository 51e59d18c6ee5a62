using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Room upgrade panel: the room's stone first, then one row per dragon of the room, then (below
/// room 3) the row that unlocks the next room. The buy-amount buttons set how many levels a tap
/// buys.
/// </summary>
public class UpgradeMenuPanel : MenuPanel {
	public const float ROW_START_Y = -110f;
	public const float ROW_INTERVAL_Y = -125f;

	public Canvas panelCanvas;

	// Highlights of the buy-amount buttons; the one matching the current amount is shown.
	public GameObject buyAmount1Selected;
	public GameObject buyAmount10Selected;
	public GameObject buyAmount100Selected;
	public GameObject buyAmountNextPerkSelected;

	private UpgradeStoneMenuItem stoneItem;
	private List<UpgradeDragonMenuItem> dragonItems = new List<UpgradeDragonMenuItem>();
	private UnlockNewRoomMenuItem unlockNewRoomItem;

	// ==========================================

	public void Init() {
		UpgradeStoneMenuItem.InitPool();
		UpgradeDragonMenuItem.InitPool();
		UnlockNewRoomMenuItem.InitPool();

		MainThread mainThread = MainThread.GetInstance();
		int roomID = mainThread.GetCurrentRoom().roomID;
		int rowIndex = 0;

		// The room's stone shares the room's id.
		stoneItem = UpgradeStoneMenuItem.GetInstance();
		PlaceRow(stoneItem.gameObject, rowIndex++);
		stoneItem.SetStoneID(roomID);

		dragonItems.Clear();
		int[] dragonIDs = mainThread.GetDragonDB().GetRoomDragonIDs(roomID);
		for(int i = 0; i < dragonIDs.Length; i++) {
			UpgradeDragonMenuItem dragonItem = UpgradeDragonMenuItem.GetInstance();
			PlaceRow(dragonItem.gameObject, rowIndex++);
			dragonItem.SetDragonID(dragonIDs[i]);
			dragonItems.Add(dragonItem);
		}

		unlockNewRoomItem = null;
		if(roomID < MainThread.MAX_ROOM_ID) {
			unlockNewRoomItem = UnlockNewRoomMenuItem.GetInstance();
			PlaceRow(unlockNewRoomItem.gameObject, rowIndex++);
			unlockNewRoomItem.roomID = roomID + 1;
			unlockNewRoomItem.dragonIDReq = dragonIDs[dragonIDs.Length - 1];
			unlockNewRoomItem.dragonLevelReq = UnlockNewRoomMenuItem.DEFAULT_LEVEL_REQUIREMENT;
		}

		// Size the scrolled content to hold every row.
		RectTransform canvasRect = panelCanvas.GetComponent<RectTransform>();
		canvasRect.sizeDelta = new Vector2(canvasRect.sizeDelta.x, Mathf.Abs(ROW_START_Y) + Mathf.Abs(ROW_INTERVAL_Y) * rowIndex);

		ShowMultiplier(mainThread.GetUpgradePanelMultiplier());
	}

	private void PlaceRow(GameObject row, int index) {
		row.transform.SetParent(panelCanvas.transform);
		row.transform.localScale = Vector3.one;
		row.transform.localPosition = new Vector3(0, ROW_START_Y + ROW_INTERVAL_Y * index, 0);
		row.SetActive(true);
	}

	public void Refresh() {
		// RoomScript refreshes before Init has run when a panel is shown early.
		if(stoneItem == null) {
			return;
		}
		stoneItem.Refresh();
		for(int i = 0; i < dragonItems.Count; i++) {
			dragonItems[i].Refresh();
		}
		if(unlockNewRoomItem != null) {
			unlockNewRoomItem.Refresh();
		}
	}

	/// <summary>
	/// Buy-amount buttons: 1, 10, 100, or -1 for "up to the next perk".
	/// </summary>
	public void SetMultiplier(int multiplier) {
		AssetManager.PlayClickSFX();
		MainThread.GetInstance().SetUpgradePanelMultiplier(multiplier);
		ShowMultiplier(multiplier);
		Refresh();
	}

	private void ShowMultiplier(int multiplier) {
		buyAmount1Selected.SetActive(multiplier == 1);
		buyAmount10Selected.SetActive(multiplier == 10);
		buyAmount100Selected.SetActive(multiplier == 100);
		buyAmountNextPerkSelected.SetActive(multiplier == -1);
	}
}
