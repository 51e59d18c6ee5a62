/*
 * Runs the treasure screen: one area's loot in a two-column scrolling grid next to a detail pane.
 * Init caches the singletons and fills the LootMenuItem pool. On its first call it also builds the
 * tween handlers and the area dropdown, with the first area selected. Picking a dropdown entry
 * calls ResetLootList, which turns the index into a room ID and shows the screen again. SetRoomID
 * creates the grid items on its first call and afterwards rebinds the existing ones. ShowUI resets
 * scrolling, shows a general header in the detail pane and animates the grid and pane in. Tapping
 * an item calls SetLootDetail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LootPanel : MonoBehaviour
{
    /// <summary>
    /// Grid layout in the scroll canvas's local units: the first row's y, the column offset from
    /// centre, and the row step, which is negative so rows go downward.
    /// </summary>
    public const int START_Y = -250;
    public const int POSITION_X = 155;
    public const int INTERVAL_Y = -115;

    public CustomDropdown areaNamesDropdown;
    public Text lootName;
    public Text lootDescription;
    public Text descriptionQtyText;
    public Text descriptionLootType;
    public Image descriptionPhoto;
    public Image descriptionIcon;
    public Image powerIcon;
    public Text powerText;
    public GameObject descriptionObj;
    public GameObject scrollCanvas;
    public ScrollRect container;
    public MoreOptionsPanel moreOptionsPanel;
    /// <summary>
    /// Filled once by SetRoomID and kept across area changes; later rooms rebind these same items.
    /// </summary>
    private List<LootMenuItem> lootItems = new List<LootMenuItem>();
    private TweenHandler scrollCanvasTweenHandler;
    private TweenHandler descriptionObjTweenHandler;
    private AssetManager assets;
    private MainThread mainThread;
    private bool bDropdownInit;
    private int roomID;

    /// <summary>
    /// The tween handlers are not MonoBehaviours, so they advance only through this per-frame call.
    /// </summary>
    public void Update()
    {
        scrollCanvasTweenHandler.Update();
        descriptionObjTweenHandler.Update();
    }

    public void Init()
    {
        if (assets == null)
        {
            assets = AssetManager.GetInstance();
            mainThread = MainThread.GetInstance();
        }

        LootMenuItem.InitPool();

        if (scrollCanvasTweenHandler == null)
        {
            scrollCanvasTweenHandler = new TweenHandler(scrollCanvas);

            descriptionObjTweenHandler = new TweenHandler(descriptionObj);
            // The description pane's resting position is recorded once here; ShowDescription
            // always slides back to it.
            descriptionObjTweenHandler.ResetOrigPos();
        }

        if (!bDropdownInit)
        {
            // Dropdown indices 0 to 2 map to the three areas; locked areas get a grey "?????"
            // entry but stay selectable.
            areaNamesDropdown.AddItem(0, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.CHORIBA) + "</color> Area", true);

            if (mainThread.IsRoomUnlocked(DragonData.DRUM))
                areaNamesDropdown.AddItem(1, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.DRUM) + "</color> Area", true);
            else
                areaNamesDropdown.AddItem(1, "<color=#666666>?????</color>", true);

            if (mainThread.IsRoomUnlocked(DragonData.VINDALUKE))
                areaNamesDropdown.AddItem(2, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.VINDALUKE) + "</color> Area", true);
            else
                areaNamesDropdown.AddItem(2, "<color=#666666>?????</color>", true);

            bDropdownInit = true;

            SetRoomID(DragonData.CHORIBA);
            areaNamesDropdown.SetSelectedItemData(0, "<color=#00FFFF>" + DragonDB.GetRoomName(DragonData.CHORIBA) + "</color> Area");
            // The callback is attached after the initial selection.
            areaNamesDropdown.dropdownCallback = ResetLootList;
        }
    }

    public void ResetLootList(int index)
    {
        // Dropdown index 0 becomes room ID 1, so dropdown order must follow room IDs counting up
        // from 1.
        SetRoomID(index + 1);
        ShowUI();
    }

    public void SetRoomID(int roomID)
    {
        this.roomID = roomID;
        LootDB lootDB = mainThread.GetLootDB();
        List<int> lootIDs = lootDB.GetLootIDs(roomID);

        int itemsPerRow = 2;
        
        if (lootItems.Count < 1)
        {
            for(int i = 0; i < lootIDs.Count; i++)
            {
                int lootID = lootIDs[i];

                int qty = mainThread.GetLootQuantity(lootID);

                // With itemsPerRow 2, column 0 lands at x=-155 and column 1 at x=155.
                int x = (i % itemsPerRow * 2 - Mathf.Max(0, itemsPerRow - 2) - 1) * POSITION_X;
                    
                // Integer division gives the row: item 5 is in row 2, so y = -250 + 2 * -115 =
                // -480.
                int y = START_Y + i / itemsPerRow * INTERVAL_Y;

                LootMenuItem lootItem = LootMenuItem.GetInstance();
                
                // Parented first so that the scale and position set below are relative to the
                // scroll canvas.
                lootItem.gameObject.transform.SetParent(scrollCanvas.transform);
                lootItem.lootPanel = this;
                lootItem.SetLootID(lootID, qty);
                lootItem.gameObject.transform.localScale = Vector3.one;
                lootItem.gameObject.transform.localPosition = new Vector2(x, y);
                lootItem.gameObject.SetActive(true);
                lootItems.Add(lootItem);
            }
        } else {
            // Loops over the existing items, rebinding each index to the new room's loot ID at the
            // same position and refreshing its quantity.
            for(int i = 0; i < lootItems.Count; i++)
            {
                int lootID = lootIDs[i];

                int qty = mainThread.GetLootQuantity(lootID);

                lootItems[i].SetLootID(lootID, qty);
                lootItems[i].Check();
            }
        }
    }

    public void ShowUI()
    {
        Init();
        
        MainThread mainThread = MainThread.GetInstance();

        List<int> lootIDs = mainThread.GetLootDB().GetLootIDs(roomID);

        int acquired = 0;

        for(int i = 0; i < lootIDs.Count; i++)
        {
            int lootID = lootIDs[i];

            int qty = mainThread.GetLootQuantity(lootID);

            if (qty > 0) acquired ++;
        }

        // (0, 1) scrolls the list back to its top.
        container.normalizedPosition = new Vector2(0, 1);

        // Shows a general header; the power type -1 matches no case in SetLootDetail, so the power
        // icon stays hidden.
        SetLootDetail(DragonDB.GetDragonPhoto(-1), LootDB.GetTypeIcon(LootData.RARITY_COMMON, LootData.TYPE_BOX), "TREASURES FROM " + DragonDB.GetRoomName(roomID).ToUpper(), 
            "You can find treasures when defeating monsters during quests. They will make your dragons even stronger!", 
            string.Empty, 
            string.Empty, -1, null);

        gameObject.SetActive(true);

        // After a 0.15 s delay the grid slides in from 100 units left of its resting spot and
        // fades from transparent to opaque over half a second.
        scrollCanvasTweenHandler.SetDelay(0.15f);

        scrollCanvasTweenHandler.ResetOrigPos();
        scrollCanvasTweenHandler.SetToOrigPos();
        scrollCanvasTweenHandler.transition = TweenHandler.TRANSITION_LERP;
        scrollCanvasTweenHandler.moveDuration = 0.5f;
        scrollCanvasTweenHandler.SetAlpha(0f);
        scrollCanvasTweenHandler.SetTargetAlpha(1f, 0.5f);
        scrollCanvasTweenHandler.DisplacePos(-100, 0);
        scrollCanvasTweenHandler.GoToOrigPos(); 
        
        ShowDescription();
    }

    private void ShowDescription()
    {
        descriptionObjTweenHandler.transition = TweenHandler.TRANSITION_LERP;
        descriptionObjTweenHandler.moveDuration = 0.25f;

        descriptionObjTweenHandler.SetToOrigPos();
        // The pane starts 200 units above its resting position and slides back in a quarter
        // second; SetLootDetail calls this too, so every tap replays it.
        descriptionObjTweenHandler.DisplacePos(0, 200);
        descriptionObjTweenHandler.GoToOrigPos();
    }

    public void SetLootDetail
    (
        Sprite photo, 
        Sprite lootIcon, 
        string name, 
        string description, 
        string qtyText,
        string lootTypeText,
        int powerType,
        string strPowerText
    )
    {
        descriptionPhoto.sprite = photo;
        descriptionIcon.sprite = lootIcon;
        lootName.text = name.ToUpper();
        lootDescription.text = description;
        descriptionQtyText.text = qtyText;
        descriptionLootType.text = lootTypeText;
        powerText.text = strPowerText;
        // The icon is hidden first, and only the four power types below turn it back on.
        powerIcon.gameObject.SetActive(false);
        
        switch(powerType)
        {
            case LootData.POWER_CPS_FLAT:
            case LootData.POWER_CPS_PERCENT:
                powerIcon.gameObject.SetActive(true);
                powerIcon.sprite = assets.iconMana;
                powerText.color = DragonData.COLOR_MANA;
                break;

            case LootData.POWER_ATTACK_POWER_FLAT:
            case LootData.POWER_ATTACK_POWER_PERCENT:
                powerIcon.gameObject.SetActive(true);
                powerIcon.sprite = assets.iconAttackPower;
                powerText.color = DragonData.COLOR_ATTACK_POWER;
                break;
        }

        ShowDescription();
    }

    public void OnBack()
    {
        AssetManager.PlayClickSFX();
        HideUI();
        moreOptionsPanel.Show();
    }

    public void HideUI()
    {
        // Closes the dropdown and halts the grid tween before hiding, so nothing is left open
        // while the panel is inactive.
        areaNamesDropdown.Hide();
        scrollCanvasTweenHandler.Stop();
        gameObject.SetActive(false);
    }
}
