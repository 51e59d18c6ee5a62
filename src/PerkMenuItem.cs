/*
 * Drives one pooled perk icon in the perk grid. The owning panel assigns a perk ID, Check paints
 * the icon and lock tint from the perk, stone and dragon data, and OnTap sends the perk's details
 * back to that panel. Instances come from a static pool shared by every item: InitPool must run
 * before GetInstance, GetInstance moves an item from pool to actives, and Cleanup returns it
 * through HideUI. Pooled objects survive scene loads and wait, inactive, under the asset manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PerkMenuItem : MonoBehaviour
{
    public PerkPanel perkPanel;
    public Image photo;
    public Image levelBg;
    public Text levelReq;

	[HideInInspector]
    public int perkID = 1;

	/// <summary>
	/// Image colors multiply the sprite, so white at full alpha shows it unchanged while the locked
	/// color darkens every channel to 20 percent.
	/// </summary>
	public static Color UNLOCKED_COLOR = new Color(1,1,1,1f);
	public static Color LOCKED_COLOR = new Color(0.2f,0.2f,0.2f,1f);

	// =============================================

    private void OnCreate()
    {
        DontDestroyOnLoad(gameObject);
    }

	/// <summary>
	/// Only stores the ID and fills the level label; the photo and lock tint are set later by
	/// Check.
	/// </summary>
	public void SetPerkID(int perkID)
	{
		this.perkID = perkID;

		MainThread mainThread = MainThread.GetInstance();		
		PerkDB perkDB = mainThread.GetPerkDB();
		PerkData perkData = perkDB.GetPerkData (perkID);

        levelReq.text = string.Empty + perkData.levelReq;
    }

	// -------------------------------------------

    public bool Check()
    {
		MainThread mainThread = MainThread.GetInstance();		
		PerkDB perkDB = mainThread.GetPerkDB();
		PerkData perkData = perkDB.GetPerkData (perkID);

       	// A stone perk shows its stone. A dragon perk shows its dragon only once that dragon's
       	// level is above zero, and otherwise falls back to the -1 photo.
       	if (perkData.stoneID > 0)
            photo.sprite = StoneDB.GetStonePhoto(perkData.stoneID);
		else if (mainThread.GetDragonLevel(perkData.dragonID) > 0)
			photo.sprite = DragonDB.GetDragonPhoto(perkData.dragonID);
		else
			photo.sprite = DragonDB.GetDragonPhoto(-1);

        // The level background copies the photo's tint so both dim together when locked. The
        // return value lets ShowUI count unlocked perks.
        bool bUnlocked = MainThread.GetInstance().IsPerkUnlocked(perkID);
        photo.color = bUnlocked ? UNLOCKED_COLOR : LOCKED_COLOR;
        levelBg.color = photo.color;
        return bUnlocked;
    }

	// -------------------------------------------

	public void OnTap()
	{
		AssetManager.PlayClickAltSFX();

		MainThread mainThread = MainThread.GetInstance();		
		PerkDB perkDB = mainThread.GetPerkDB();
		PerkData perkData = perkDB.GetPerkData (perkID);

		// Uses the same three cases as Check. A perk whose dragon is still at level zero gets
		// placeholder name and text, but its real unlocked flag is still passed on.
		if (perkData.stoneID > 0) perkPanel.SetPerkDetail(perkData.stoneID, -1, 
			perkData.name, perkData.description, mainThread.IsPerkUnlocked(perkID));
        else if (mainThread.GetDragonLevel(perkData.dragonID) > 0) perkPanel.SetPerkDetail(-1, perkData.dragonID, 
			perkData.name, perkData.description, mainThread.IsPerkUnlocked(perkID));

        else perkPanel.SetPerkDetail(-1, -1, "?????", "An unknown perk...", mainThread.IsPerkUnlocked(perkID));
    }

	// __ pooling ____________________________________

	public const int POOL_SIZE = 20; 
	public static ArrayList pool;
	public static ArrayList actives;

	// -------------------------------------------

    public static PerkMenuItem GetInstance()
    {
        // make more if needed
        if (pool.Count < 1)
        {
            // An empty pool grows by one new instance rather than failing.
            pool.Add (MakeInstance());
        }

        PerkMenuItem result = (PerkMenuItem)pool[0];
        pool.Remove(result);
        actives.Add(result);
        return result;
    }

	// -------------------------------------------	

    private static PerkMenuItem MakeInstance()
    {
        AssetManager assetManager = AssetManager.GetInstance();
        GameObject itemObj = Instantiate(assetManager.perkMenuItemPrefab.gameObject);
        PerkMenuItem script = itemObj.GetComponent<PerkMenuItem>();

    	script.OnCreate(); // do not change, place creation-time logic here
    	script.gameObject.SetActive(false);
    	script.gameObject.transform.SetParent(assetManager.transform);

        return script;
    }

	// -------------------------------------------

    public static void InitPool() 
	{
		if (pool == null)
		{
			pool = new ArrayList();
			actives = new ArrayList();
		}

		// When fewer than POOL_SIZE items wait, a full batch of 20 is added on top of them, so 3
		// left becomes 23.
		if (pool.Count < POOL_SIZE)
		{
			for (int i = 0; i < POOL_SIZE; i++) pool.Add(MakeInstance());
		}
    }

	public void HideUI()
	{
		gameObject.SetActive(false);
		gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform );

		// Cleanup removes the item from actives before calling this.
		pool.Add (this);
	}

	// -------------------------------------------

    public static void Cleanup()
    {
		if (actives == null) return;

		// Drains actives from the front. A destroyed Unity object compares equal to null, so such
		// entries are dropped instead of pooled.
		while (actives.Count > 0)
		{
			PerkMenuItem script = (PerkMenuItem)actives[0];
			actives.RemoveAt(0);

			// Avoids crash
			if (script == null || script.gameObject == null) continue;
			script.HideUI();
			// Recycle
		}
    }

	// -------------------------------------------

    public static void DestroyPool()
    {
		if (pool == null) return;

		// Destroys only pooled items; items still in actives are left alone.
		while (pool.Count > 0)
		{
			PerkMenuItem script = (PerkMenuItem)pool[0];
			pool.RemoveAt(0);
			Destroy(script.gameObject);
		}
    }
}
