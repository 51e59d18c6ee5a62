/*
 * Shows one available quest offer with its rarity, element, duration, monster power, energy cost
 * and success chance, and keeps the same static pool scheme as the active slots. SetData fills the
 * view and works out the success chance, including bonuses from TechData. OnTap passes the quest
 * ID, power, boosted chance and energy cost to ExploreScript. InitPool, GetInstance, HideUI,
 * Cleanup and DestroyPool move items between the pool and actives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AvailableQuestMenuItem : MonoBehaviour {
	public const int POOL_SIZE = 5;
	public static ArrayList pool;
	public static ArrayList actives;

	public Text monsterNameText, rarityText;
	public Image buttonBg, elementIcon;
	public Text timeText, attackPowerText, successChanceText, energyCostText;
	public Image monsterPic;

	public ExploreScript exploreScript;

	private QuestData questData;
	private double attackPower;
	private int successChance;

    private void OnCreate(){
		DontDestroyOnLoad(gameObject);
	}
    
	/// <summary>
	/// Asks the quest database to pick a quest for the estimated attack power.
	/// </summary>
	public static QuestData RollForMonster(double estimatedAttackPower){
		return MainThread.GetInstance().GetQuestDB().RollForMonster(estimatedAttackPower);
	}

	/// <summary>
	/// attackPow is the monster's power used for the level and the shown power; playerAttackPower
	/// is used only for the base success chance.
	/// </summary>
	public void SetData(QuestData questData, double attackPow, double playerAttackPower){
		this.questData = questData;
		this.attackPower = attackPow;

		AssetManager assetManager = AssetManager.GetInstance();

		double level = questData.GetMonsterLevel(attackPower);
		monsterNameText.text = questData.name + " Lv." + level;

		switch(questData.rarity){
			case QuestData.RARITY_COMMON:
				buttonBg.sprite = assetManager.questBgCommon;
				rarityText.text = "COMMON MONSTER";
				rarityText.color = LootData.RARITY_COLOR_COMMON;
				break;
			case QuestData.RARITY_UNCOMMON:
				buttonBg.sprite = assetManager.questBgUncommon;
				rarityText.text = "UNCOMMON MONSTER";
				rarityText.color = LootData.RARITY_COLOR_UNCOMMON;
				break;
			case QuestData.RARITY_MIDBOSS:
				buttonBg.sprite = assetManager.questBgMidboss;
				rarityText.text = "MIDBOSS MONSTER";
				rarityText.color = LootData.RARITY_COLOR_RARE;
				break;
			case QuestData.RARITY_BOSS:
				buttonBg.sprite = assetManager.questBgBoss;
				rarityText.text = "BOSS MONSTER";
				rarityText.color = LootData.RARITY_COLOR_SPECIAL;
				break;
		}

		switch(questData.elementType){
			case (int)(DamageData.Element.Fire):
				elementIcon.sprite = assetManager.iconFire;
				break;
			case (int)(DamageData.Element.Water):
				elementIcon.sprite = assetManager.iconWater;
				break;
			case (int)(DamageData.Element.Earth):
				elementIcon.sprite = assetManager.iconEarth;
				break;
			case (int)(DamageData.Element.Air):
				elementIcon.sprite = assetManager.iconAir;
				break;
		}

		timeText.text = MainThread.formatTime(questData.duration);
		attackPowerText.text = MainThread.formatLongCurrency(attackPower);

		successChance = QuestData.GetSuccessChance(playerAttackPower, attackPower);

		// success bonus
		int addition = 0;
		// A monster type adds at most one slayer bonus, the quest-slayer bonus is always added,
		// and each bonus is cut to an int before it is summed.
		switch(questData.monsterType){
			
			case QuestData.MONSTER_TYPE_REPTILE:
				addition += (int)TechData.GetAdditiveBonus(TechData.TECH_TYPE_REPTILE_SLAYER); break;
			case QuestData.MONSTER_TYPE_WINGED:
				addition += (int)TechData.GetAdditiveBonus(TechData.TECH_TYPE_WINGED_SLAYER); break;
			case QuestData.MONSTER_TYPE_UNDEAD:
				addition += (int)TechData.GetAdditiveBonus(TechData.TECH_TYPE_UNDEAD_SLAYER); break;
			case QuestData.MONSTER_TYPE_BUG:
				addition += (int)TechData.GetAdditiveBonus(TechData.TECH_TYPE_BUG_SLAYER); break;
		}
		addition += (int)TechData.GetAdditiveBonus(TechData.TECH_TYPE_QUEST_SLAYER);

		// The text shows the base and the bonus apart, so base 60 with bonus 15 reads "60% (+15%)
		// Success", while the stored chance becomes 75.
		if(addition > 0){
			successChanceText.text = successChance + "% (+"+addition+"%) Success";
		}else{
			successChanceText.text = successChance + "% Success";
		}
		// Added after the text is set, so the label keeps the base value and the stored field
		// holds the total.
		successChance += addition;

		energyCostText.text = "" + questData.energyCost;
		
		monsterPic.sprite = QuestDB.GetMonsterPhoto(questData.questID);
		monsterPic.SetNativeSize();
	}

	
	/// <summary>
	/// SetData must run first, because questData is null until it does, and the chance passed on
	/// already includes the tech bonuses.
	/// </summary>
	public void OnTap(){
		// Callback to main explore page
		exploreScript.OnShowBoostSuccessPopup(this.questData.questID, this.attackPower, this.successChance, questData.energyCost);
	}
    /// <summary>
    /// Same pooling as the active slots: takes the first pooled item, creating one if needed, and
    /// records it in actives.
    /// </summary>
    public static AvailableQuestMenuItem GetInstance(){
		if(pool.Count < 1){
			pool.Add(MakeInstance());
		}
		AvailableQuestMenuItem ret = (AvailableQuestMenuItem)(pool[0]);
		pool.Remove(ret);
		actives.Add(ret);
		return ret;
	}
    /// <summary>
    /// Each instance starts inactive, persists across scene loads, and is parented to the
    /// AssetManager.
    /// </summary>
    public static AvailableQuestMenuItem MakeInstance() {
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = GameObject.Instantiate(assetManager.availableQuestMenuItemPrefab.gameObject);

		AvailableQuestMenuItem ret = obj.GetComponent<AvailableQuestMenuItem>();
		ret.OnCreate();
		ret.gameObject.SetActive(false);
		ret.gameObject.transform.SetParent(assetManager.transform);

		return ret;
	}
    public static void InitPool () {
		if(pool == null){
			pool = new ArrayList();
			actives = new ArrayList();
		}
		// Adds a full POOL_SIZE whenever fewer than POOL_SIZE items are pooled.
		if(pool.Count < POOL_SIZE){
			for(int i = 0; i < POOL_SIZE; i++){
				pool.Add(MakeInstance());
			}
		}
	}
    public void HideUI () {
		this.gameObject.SetActive(false);
		this.gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		// Cleanup removes the item from actives before calling this method.
		pool.Add(this);
	}
    public static void Cleanup () {
		if(actives == null){
			return;
		}
		while(actives.Count > 0){
			AvailableQuestMenuItem active = (AvailableQuestMenuItem)(actives[0]);
			actives.RemoveAt(0);
			// Entries whose Unity object has been destroyed compare equal to null and are skipped.
			if(active == null || active.gameObject == null){ continue; }
			active.HideUI();
		}
	}
    public static void DestroyPool () {
		if(pool == null){
			return;
		}
		while(pool.Count > 0){
			AvailableQuestMenuItem active = (AvailableQuestMenuItem)(pool[0]);
			pool.RemoveAt(0);
			// Only pooled items are destroyed; items still in actives are left alone.
			GameObject.Destroy(active.gameObject);
		}
	}
}
