/*
 * Draws one loot reward row: eggs and gems use fixed art, and other loot IDs are looked up in the
 * loot and dragon databases. Instances come from a static pool. GetInstance moves an item from
 * pool to actives, creating one if the pool is empty. Cleanup takes every item out of actives and
 * HideUI puts it back in the pool, parented under the AssetManager object. InitPool must run
 * before GetInstance, because it creates both lists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class QuestLootMenuItem : MonoBehaviour {
	
	public static Color COLOR_DISABLED = new Color(0.2f, 0.2f, 0.2f, 1f);
	public static Color COLOR_ENABLED = Color.white;
	
	/// <summary>
	/// Number of items pre-made by InitPool; GetInstance creates more whenever the pool runs dry.
	/// </summary>
	public const int POOL_SIZE = 1;
	public static ArrayList pool;
	public static ArrayList actives;
	
	public Text lootNameText;
	public Text rarityText;
	public Text dragonNameText;
	public Image lootIcon;
	public Image powerIcon;
	public Text powerText;
	public Text qtyText;
	public GameObject shimmer;
	
	private int lootID;
	private double qty;
	
	private LootData data;
	
	/// <summary>
	/// Keeps pooled items alive across scene loads, since they are parented under the AssetManager
	/// rather than the screen.
	/// </summary>
	private void OnCreate() {
		GameObject.DontDestroyOnLoad(this.gameObject);
	}
	
	/// <summary>
	/// Fixed IDs for gems and the four egg colours go to dedicated setters. Any other ID is treated
	/// as a LootDB entry, and a quantity of 0 draws that entry as an unknown, greyed-out common
	/// item.
	/// </summary>
	public void SetLootID(int lootID, double qty) {
		
		this.lootID = lootID;
		this.qty = qty;
		
		switch ( lootID ) {
		case LootData.TYPE_GEM: SetGems(qty); break;
		case LootData.TYPE_RED_EGG: SetRedEggs(qty); break;
		case LootData.TYPE_GREEN_EGG: SetGreenEggs(qty); break;
		case LootData.TYPE_BLUE_EGG: SetBlueEggs(qty); break;
		case LootData.TYPE_PINK_EGG: SetPinkEggs(qty); break;
		default: 
			var assets = AssetManager.GetInstance();
			var mt = MainThread.GetInstance();
			var ddb = mt.GetDragonDB();
			var ldb = mt.GetLootDB();
			
			data = ldb.GetLootData(lootID);
			
			if ( qty == 0 ) {
				
				// Greyed with the common icon and a "?????" name, so an item the player doesn't
				// have hides its real rarity and dragon.
				lootIcon.sprite = LootDB.GetTypeIcon(LootData.RARITY_COMMON, data.lootType);
				lootIcon.color = COLOR_DISABLED;
				qtyText.text = string.Empty;
				SetRarity("?????", LootData.RARITY_COMMON, "Unknown");
				
				powerIcon.gameObject.SetActive(false);
				
			} else {
				
				lootIcon.sprite = LootDB.GetTypeIcon(data.lootRarity, data.lootType);
				lootIcon.color = COLOR_ENABLED;
				
				lootNameText.text = data.name.ToUpper();
				qtyText.text = "x"+qty;
				
				dragonNameText.text = ddb.GetDragonData(data.dragonID).name;
				SetRarity(data.name, data.lootRarity, ddb.GetDragonData(data.dragonID).name);
				
				powerIcon.gameObject.SetActive(true);
				
				// Mana bonuses use mana colours; every other power type is shown as attack power.
				if ( data.lootPower == LootData.POWER_CPS_FLAT || data.lootPower == LootData.POWER_CPS_PERCENT) {
					
					powerIcon.sprite = assets.iconMana;
					powerText.color = DragonData.COLOR_MANA;
					
					if ( data.lootPower == LootData.POWER_CPS_FLAT ) {
						powerText.text = "+"+MainThread.formatShortCurrency(data.baseBonus)+"/min each";
					} else {
						// Percent bonuses are stored as fractions: a baseBonus of 0.05 displays as
						// "+5% each".
						powerText.text = "+"+MainThread.formatTinyCurrency(data.baseBonus*100)+"% each";
					}
					
				} else {
					
					powerIcon.sprite = assets.iconAttackPower;
					powerText.color = DragonData.COLOR_ATTACK_POWER;
					
					if ( data.lootPower == LootData.POWER_ATTACK_POWER_FLAT ) {
						powerText.text = "+"+MainThread.formatShortCurrency(data.baseBonus)+" each";
					} else {
						powerText.text = "+"+MainThread.formatTinyCurrency(data.baseBonus*100)+"% each";
					}
				}
			}
			break;
		}
	}
	
	private void SetGems(double qty) {
		lootIcon.sprite = AssetManager.GetInstance().freeRubyPhoto;
		qtyText.text = "x"+qty;
		SetRarity("RED GEMS", LootData.RARITY_BONUS, "Premium Item");
		powerIcon.gameObject.SetActive(false);
	}
	
	private void SetRedEggs(double qty) {
		lootIcon.sprite = AssetManager.GetInstance().redEggPhoto;
		// Egg quantities use the short currency format; gems show the raw number.
		qtyText.text = "x"+MainThread.formatShortCurrency(qty);
		SetRarity("RED DRAGON EGG", LootData.RARITY_BONUS, "Fire Dragons");
		powerIcon.gameObject.SetActive(false);
	}
	
	private void SetPinkEggs(double qty) {
		lootIcon.sprite = AssetManager.GetInstance().pinkEggPhoto;
		qtyText.text = "x"+MainThread.formatShortCurrency(qty);
		SetRarity("PINK DRAGON EGG", LootData.RARITY_BONUS, "Air Dragons");
		powerIcon.gameObject.SetActive(false);
	}
	
	private void SetBlueEggs(double qty) {
		lootIcon.sprite = AssetManager.GetInstance().blueEggPhoto;
		qtyText.text = "x"+MainThread.formatShortCurrency(qty);
		SetRarity("BLUE DRAGON EGG", LootData.RARITY_BONUS, "Water Dragons");
		powerIcon.gameObject.SetActive(false);
	}
	
	private void SetGreenEggs(double qty) {
		lootIcon.sprite = AssetManager.GetInstance().greenEggPhoto;
		qtyText.text = "x"+MainThread.formatShortCurrency(qty);
		SetRarity("GREEN DRAGON EGG", LootData.RARITY_BONUS, "Earth Dragons");
		powerIcon.gameObject.SetActive(false);
	}
	
	public static QuestLootMenuItem GetInstance() {
		// Grows the pool by one when it is empty, so the call always returns an item. The item
		// moves to actives so Cleanup can recover it.
		if ( pool.Count < 1 ) {
			
			pool.Add(MakeInstance());
		}
		
		var obj = (QuestLootMenuItem)pool[0];
		
		pool.Remove(obj);
		actives.Add(obj);
		
		return obj;
	}
	
	private static QuestLootMenuItem MakeInstance() {
		var assets = AssetManager.GetInstance();
		var instantiatedPrefab = Instantiate(assets.questLootMenuItemPrefab.gameObject);
		var script = instantiatedPrefab.GetComponent<QuestLootMenuItem>();
		script.OnCreate();
		script.gameObject.SetActive(false);
		script.gameObject.transform.SetParent(assets.transform);
		
		return script;
	}
	
	public static void InitPool() {
		
		if ( pool == null ) {
			pool = new ArrayList();
			actives = new ArrayList();
		}
		
		// Only tops up an empty pool, so calling InitPool from every Init doesn't keep adding
		// instances.
		if ( pool.Count < POOL_SIZE ) {
			for (int i = 0; i < POOL_SIZE; i++ ) {
				pool.Add(MakeInstance());
			}
		}
	}
	
	public void HideUI() {
		
		this.gameObject.SetActive(false);
		this.gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		// Only the pool is changed here. Cleanup removes the item from actives before calling
		// this.
		pool.Add(this);
	}

	public static void Cleanup() {
		
		if ( actives == null ) {
			return;
		}
		
		// Entries are removed before the null check, so destroyed objects are dropped from the
		// list instead of being returned to the pool.
		while ( actives.Count > 0 ) {
			
			var obj = (QuestLootMenuItem)actives[0];
			actives.RemoveAt(0);
			if ( obj == null || obj.gameObject == null ) {
				continue;
			}
			
			obj.HideUI();
		}
	}
	
	public static void DestroyPool() {
		if ( pool == null ) {
			return;
		}
		
		// Only pooled items are destroyed; items still in actives are left as they are.
		while ( pool.Count > 0 ) {
			var obj = (QuestLootMenuItem)pool[0];
			pool.RemoveAt(0);
			Destroy(obj.gameObject);
		}
	}
	
	private void SetRarity(string name, int rarity, string dragonName) {
		
		var hexColor = LootData.NAME_HEX_COLOR_COMMON;
		var rarityName = "Common";
		shimmer.SetActive (false);
		
		// Unknown rarity values keep the Common defaults. Shimmer is shown for bonus, special and
		// rare only.
		switch ( rarity ) {
		case LootData.RARITY_BONUS:  hexColor = LootData.NAME_HEX_COLOR_BONUS;  rarityName = "Bonus";  shimmer.SetActive(true); break;
		case LootData.RARITY_SPECIAL: hexColor = LootData.NAME_HEX_COLOR_SPECIAL; rarityName = "Special"; shimmer.SetActive(true); break;
		case LootData.RARITY_RARE: hexColor = LootData.NAME_HEX_COLOR_RARE;   rarityName = "Rare"; shimmer.SetActive(true); break;
		case LootData.RARITY_UNCOMMON: hexColor = LootData.NAME_HEX_COLOR_UNCOMMON; rarityName = "Uncommon"; shimmer.SetActive(false); break;
		}
		
		lootNameText.text = name.ToUpper();
		rarityText.text = "<color=#"+hexColor+">"+rarityName.ToUpper()+"</color>";
		dragonNameText.text = dragonName;
	}
	
	public int GetLootID() {
		return lootID;
	}
	
	public double GetQuantity() {
		return qty;
	}
}
