/*
 * Displays one loot entry as a pooled grid cell. InitPool fills a shared static pool with hidden
 * prefab copies parented under the asset manager. GetInstance moves an item from the pool to the
 * actives list, HideUI puts it back, Cleanup returns every active item, and DestroyPool destroys
 * whatever is pooled. SetLootID looks up the loot data and shows either a greyed placeholder when
 * the quantity is zero or the full name, icon, quantity, dragon and power text. OnTap forwards
 * that information to the owning LootPanel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LootMenuItem : MonoBehaviour 
{
    /// <summary>
    /// The number of copies InitPool creates whenever the pool holds fewer than this.
    /// </summary>
    public const int POOL_SIZE = 48;
    public static Color COLOR_DISABLED = new Color(0.2f, 0.2f, 0.2f, 1f);
    public static Color COLOR_ENABLED = Color.white;
    public GameObject noticeBadge;
    public Text lootNameText;
    public Text dragonNameText;
    public Image lootBg;
    public Image lootIcon;
    public Image powerIcon;
    public Text powerText;
    public Text qtyText;
    public LootPanel lootPanel;
    /// <summary>
    /// These lists are static and shared by every item and stay null until InitPool runs, so
    /// GetInstance and HideUI need InitPool to have been called first.
    /// </summary>
    public static ArrayList pool;
    public static ArrayList actives;
    
    private int lootID;
    private int qty;
    private LootData data;

    private void OnCreate()
    {
        // MakeInstance calls this directly rather than Unity, so pooled copies survive scene
        // loads.
        DontDestroyOnLoad(gameObject);
    }

    public void SetLootID(int lootID, int qty)
    {
        this.lootID = lootID;
        this.qty = qty;

        AssetManager assets = AssetManager.GetInstance();
        MainThread mainThread = MainThread.GetInstance();
        DragonDB dragonDB = mainThread.GetDragonDB();

        LootDB lootDB = mainThread.GetLootDB();
        data = lootDB.GetLootData(lootID);

        // A zero quantity hides the item's identity: the common-rarity icon of its type, grey
        // tint, "?????" name and no power icon.
        if (qty == 0)
        {
            lootIcon.sprite = LootDB.GetTypeIcon(LootData.RARITY_COMMON, data.lootType);
            lootIcon.color = COLOR_DISABLED;
            lootBg.color = COLOR_DISABLED;
            lootNameText.text = "?????";
            qtyText.text = string.Empty;
            dragonNameText.text = string.Empty;

            SetRarity(LootData.NAME_COLOR_COMMON, LootData.RARITY_COLOR_COMMON, "UNKNOWN");
            powerIcon.gameObject.SetActive(false);

            noticeBadge.SetActive(false);
        }
        else
        {
            lootIcon.sprite = LootDB.GetTypeIcon(data.lootRarity, data.lootType);
            lootIcon.color = COLOR_ENABLED;
            lootBg.color = COLOR_ENABLED;
            lootNameText.text = data.name.ToUpper();
            qtyText.text = "x" + qty;
            dragonNameText.text = dragonDB.GetDragonData(data.dragonID).name;

            // The default branch handles common and any rarity not listed, using the common
            // colours.
            switch(data.lootRarity)
            {
                default:
                    SetRarity(LootData.NAME_COLOR_COMMON, LootData.RARITY_COLOR_COMMON, LootDB.GetLootRarityName(data.lootRarity).ToUpper());
                break;
                case LootData.RARITY_UNCOMMON:
                    SetRarity(LootData.NAME_COLOR_UNCOMMON, LootData.RARITY_COLOR_UNCOMMON, LootDB.GetLootRarityName(data.lootRarity).ToUpper());
                break;
                case LootData.RARITY_RARE:
                    SetRarity(LootData.NAME_COLOR_RARE, LootData.RARITY_COLOR_RARE, LootDB.GetLootRarityName(data.lootRarity).ToUpper());
                break;
                case LootData.RARITY_SPECIAL:
                    SetRarity(LootData.NAME_COLOR_SPECIAL, LootData.RARITY_COLOR_SPECIAL, LootDB.GetLootRarityName(data.lootRarity).ToUpper());
                break;
            }

            // Any power that is not a mana rate is shown with attack styling. Percent values are
            // multiplied by 100 before formatting, so a baseBonus of 0.05 passes 5 to
            // formatTinyCurrency.
            if (data.lootPower == LootData.POWER_CPS_FLAT || 
                data.lootPower == LootData.POWER_CPS_PERCENT)
            {
                powerIcon.sprite = assets.iconMana;
                powerText.color = DragonData.COLOR_MANA;
                if (data.lootPower == LootData.POWER_CPS_FLAT)
                    powerText.text = "+" + MainThread.formatShortCurrency(data.baseBonus) + "/min each";
                else
                    powerText.text = "+" + MainThread.formatTinyCurrency(data.baseBonus * 100) + "% each";
            } else {
                powerIcon.sprite = assets.iconAttackPower;
                powerText.color = DragonData.COLOR_ATTACK_POWER;
                if (data.lootPower == LootData.POWER_ATTACK_POWER_FLAT)
                    powerText.text = "+" + MainThread.formatShortCurrency(data.baseBonus) + " each";
                else
                    powerText.text = "+" + MainThread.formatTinyCurrency(data.baseBonus * 100) + "% each";
            }

            // The notice badge shows exactly when the player holds a single copy.
            noticeBadge.SetActive(qty == 1);
        }
     
    }

    public void Check()
    {
        // Re-reads the current quantity from MainThread for the loot already bound to this item.
        SetLootID(lootID, MainThread.GetInstance().GetLootQuantity(lootID));

    }

    public static LootMenuItem GetInstance()
    {
        // If the pool is empty, one more copy is created, so the pool can grow past POOL_SIZE.
        if (pool.Count < 1) pool.Add(MakeInstance());

        LootMenuItem instance = (LootMenuItem) pool[0];

        pool.Remove(instance);
        actives.Add(instance);

        return instance;
    }

    private static LootMenuItem MakeInstance()
    {
        AssetManager assets = AssetManager.GetInstance();
        GameObject inst = GameObject.Instantiate<GameObject>(assets.lootMenuItemPrefab.gameObject);

        LootMenuItem instance = inst.GetComponent<LootMenuItem>();
        instance.OnCreate();
        instance.gameObject.SetActive(false);

        // New copies wait inactive under the asset manager until GetInstance hands them out.
        instance.gameObject.transform.SetParent(assets.transform);

        return instance;
    }

    public static void InitPool()
    {
        if (pool == null)
        {
            pool = new ArrayList();
            actives = new ArrayList();
        }
        
        // The whole POOL_SIZE is added, not just the shortfall; a pool of 10 grows to 58.
        if (pool.Count < POOL_SIZE)
        {
            for(int i = 0; i < POOL_SIZE; i++)
                pool.Add(MakeInstance());
        }
    }

    public void HideUI()
    {
        gameObject.SetActive(false);
        gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
        // Only adds the item back to the pool; Cleanup removes it from actives before calling
        // this.
        pool.Add(this);
    }

    public static void Cleanup()
    {
        if (actives == null) return;
        while(actives.Count > 0)
        {
            LootMenuItem inst = (LootMenuItem) actives[0];
            actives.RemoveAt(0);

            // Unity reports destroyed objects as null, so items destroyed elsewhere are dropped
            // instead of being pooled.
            if (inst == null || inst.gameObject == null) continue;

            inst.HideUI();
        }

    }

    public static void DestroyPool()
    {
        if (pool == null) return;
        while(pool.Count > 0)
        {
            LootMenuItem inst = (LootMenuItem) pool[0];
            pool.RemoveAt(0);
            Destroy(inst.gameObject);
        }
    }

    private void SetRarity(Color nameColor, Color rarityColor, string rarity)
    {
        lootNameText.color = nameColor;
    }

    public void OnTap()
    {
        AssetManager.PlayClickAltSFX();
        // Locked items only play the click sound.
        if (qty < 1) return;

        // Reuses the power line SetLootID already formatted, so the list cell and the detail pane
        // match.
        lootPanel.SetLootDetail
        (
            DragonDB.GetDragonPhoto(data.dragonID),
            LootDB.GetTypeIcon(data.lootRarity, data.lootType),
            data.name, data.description,
            "x" + qty,
            LootDB.GetLootRarityName(data.lootRarity).ToUpper() + " " + LootDB.GetLootTypeName(data.lootType),
            data.lootPower, powerText.text
        );
    }
}
