/*
 * Shows the perks of one room as a five-column grid of pooled PerkMenuItem icons with a detail
 * pane, plus an area dropdown for switching rooms. Init sets up the item pool, the tween handlers
 * and the dropdown once. ShowUI runs Init, repaints every icon through Check, resets the detail
 * pane and animates the grid and pane in. A dropdown pick goes through ResetPerkList to SetRoomID,
 * which builds the grid the first time and afterwards reassigns perk IDs to the same items. Tapped
 * items call SetPerkDetail back on this panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PerkPanel : MonoBehaviour {

    public CustomDropdown areaNamesDropdown;
    public Image perkIcon;
    public Text perkName;
    public Text perkDescription;
    public Text perkType;
    public GameObject checkMark;
    public GameObject descriptionObj;
    public GameObject scrollCanvas;
    public ScrollRect container;

    public MoreOptionsPanel moreOptionsPanel;

    private TweenHandler scrollCanvasTweenHandler;
    private TweenHandler descriptionObjTweenHandler;
    private bool bDropdownInit;
    private int roomID;

	private MainThread mainThread;
    private List<PerkMenuItem> perkItems = new List<PerkMenuItem>();

    public void Update()
    {        
        // Both handlers are created in Init, so Init must have run before the panel's first active
        // frame.
        scrollCanvasTweenHandler.Update();
        descriptionObjTweenHandler.Update();
    }

    /// <summary>
    /// Grid layout in local units: row 0 sits at y -265, each further row 140 lower, and columns
    /// are 125 apart.
    /// </summary>
    public const int START_Y = -265; 
    public const int INTERVAL_X = 125;
    public const int INTERVAL_Y = -140;

    public void Init()
    {
		if (mainThread == null) mainThread = MainThread.GetInstance();

        PerkMenuItem.InitPool();

        if (scrollCanvasTweenHandler == null)
        {
            scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);
            descriptionObjTweenHandler = new TweenHandler(descriptionObj);
        }

        if (!bDropdownInit)
        {

            // The first room's entry is always named. The other two show a grey placeholder unless
            // their room is unlocked, judged only at the first Init because entries are added
            // once.
            areaNamesDropdown.AddItem(0, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.CHORIBA) + "</color> Area", true);


            // ADD ROOM 2 IF UNLOCKED
            if (mainThread.IsRoomUnlocked(DragonData.DRUM)) areaNamesDropdown.AddItem(1, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.DRUM) + "</color> Area", true);
            else areaNamesDropdown.AddItem(1,"<color=#666666>?????</color>", true);

            // ADD ROOM 3 IF UNLOCKED
            if (mainThread.IsRoomUnlocked(DragonData.VINDALUKE)) areaNamesDropdown.AddItem(2, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.VINDALUKE) + "</color> Area", true);
            else areaNamesDropdown.AddItem(2, "<color=#666666>?????</color>", true);

            bDropdownInit = true;

            SetRoomID(DragonData.CHORIBA);
            areaNamesDropdown.SetSelectedItemData(0, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.CHORIBA) + "</color> Area");

            // The callback is registered after the initial selection, so that selection cannot
            // reach ResetPerkList.
            areaNamesDropdown.dropdownCallback = ResetPerkList;
        }
    }

    public void ResetPerkList(int index)
    {
        // Dropdown indexes start at zero and room IDs are taken as index + 1, so entry 2 loads
        // room 3.
        SetRoomID(index + 1);
        ShowUI();
    }

	public void SetRoomID (int roomID)
	{
		this.roomID = roomID;
		perkIcon.sprite = DragonDB.GetDragonPhoto(-1);

		List<int> perkIDs = mainThread.GetPerkDB().GetPerkIDs(roomID);

		int itemsPerRow = 5;

        // The grid is built only when no items exist yet. Later rooms reuse these items in list
        // order.
        if (perkItems.Count < 1)
        {
            // create

            for (int i = 0; i < perkIDs.Count; i++)
            {

                // Columns are centred on zero. For i = 7 the column is 2, so x = (2 - 2) * 125 =
                // 0, and the row is 1, so y = -265 - 140 = -405. Column 0 sits at x = -250.
                int x = (i % itemsPerRow - itemsPerRow / 2) * INTERVAL_X;
                int y = START_Y + (i / itemsPerRow) * INTERVAL_Y;

                PerkMenuItem item = PerkMenuItem.GetInstance();
                // Reparenting comes before setting scale and position so both are relative to the
                // scroll canvas.
                item.gameObject.transform.SetParent(scrollCanvas.transform);
                item.perkPanel = this;
                item.SetPerkID(perkIDs[i]);

                item.gameObject.transform.localScale = Vector3.one;
                item.gameObject.transform.localPosition = new Vector2(x, y);

                item.gameObject.SetActive(true);

                perkItems.Add(item);
            }

        } else
        {
            // refresh

            for (int i = 0; i < perkIDs.Count; i++)
            {
                perkItems[i].SetPerkID(perkIDs[i]);
                perkItems[i].Check();
            }
        }
	}

	public void ShowUI()
    {
        Init();

        int unlockCount = 0;
        // Check repaints each icon for the current unlock state, including newly built items that
        // SetRoomID did not check.
        for (int i = 0; i < perkItems.Count; i++) unlockCount += perkItems[i].Check() ? 1 : 0;        
        // (0, 1) scrolls the list back to its top.
        container.normalizedPosition = new Vector2(0, 1f);

        // Passing -1 for both IDs shows the -1 photo and clears the type label.
        SetPerkDetail(-1,-1, DragonDB.GetRoomName(roomID) + " Perks", "Level up your dragons to unlock new perks!", false);

        gameObject.SetActive(true);
        // After a 0.15 delay, the grid is reset to its origin, made transparent and displaced 100
        // units left. It then fades to full alpha over 0.25 while returning over 0.5.
        scrollCanvasTweenHandler.SetDelay(0.15f);
        scrollCanvasTweenHandler.ResetOrigPos();
        scrollCanvasTweenHandler.SetToOrigPos();
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
        scrollCanvasTweenHandler.moveDuration = 0.5f;
        scrollCanvasTweenHandler.SetAlpha(0f);
        scrollCanvasTweenHandler.SetTargetAlpha(1f, 0.25f);
        scrollCanvasTweenHandler.DisplacePos(-100f, 0);
        scrollCanvasTweenHandler.GoToOrigPos();

        ShowDescription();
    }

    private void ShowDescription()
    {
        descriptionObjTweenHandler.transition = TweenHandler.TRANSITION_LERP;
        descriptionObjTweenHandler.moveDuration = 0.25f;
        // Replayed on every detail change: the pane is displaced 200 up from its origin and moves
        // back over 0.25.
        descriptionObjTweenHandler.SetToOrigPos();
        descriptionObjTweenHandler.DisplacePos(0, 200f);
        descriptionObjTweenHandler.GoToOrigPos();
    }

    public void SetPerkDetail(int stoneID, int dragonID, string name, string description, bool bUnlocked)
    {
        perkName.text = name.ToUpper();
        perkDescription.text = description;
        checkMark.SetActive(bUnlocked);

		// A stone ID takes precedence over a dragon ID. With neither above zero, the type label is
		// cleared.
		if (stoneID > 0)
		{
			perkIcon.sprite = StoneDB.GetStonePhoto(stoneID);
			perkType.text = "Mana Stone Perk";

		} else
		{
			perkIcon.sprite = DragonDB.GetDragonPhoto(dragonID);
            if (dragonID > 0) perkType.text = "Dragon Perk"; else perkType.text = string.Empty;
		}

        ShowDescription();
    }

    public void OnBack()
    {
        AssetManager.PlayClickSFX();
        HideUI();
        moreOptionsPanel.Show();
    }

    // ________________

    public void HideUI()
    {
        // arealabel is no longer anchored to panel
        areaNamesDropdown.Hide();

        // Items stay in perkItems under the scroll canvas, so the next ShowUI reuses them without
        // going through the pool.
        scrollCanvasTweenHandler.Stop();
        gameObject.SetActive(false);
    }


}
