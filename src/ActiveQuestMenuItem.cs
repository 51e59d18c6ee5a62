/*
 * Shows one numbered active-quest slot in the explore menu and keeps a static pool of reusable
 * slot objects. InitPool fills the pool with inactive prefab instances parked under the
 * AssetManager. GetInstance moves an item into actives, HideUI puts it back in the pool, Cleanup
 * returns every live active, and DestroyPool destroys whatever is pooled. After SetQuestNumberID,
 * Refresh reads the slot's quest from MainThread and shows either the empty panel or the quest
 * details through SetData. Update re-reads the remaining time about once a second and calls
 * Refresh when it reaches zero, which switches the slot to its claimable look.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActiveQuestMenuItem : MonoBehaviour {
	public const int POOL_SIZE = 5;
	/// <summary>
	/// pool holds hidden items ready for reuse and actives holds items handed out by GetInstance;
	/// InitPool creates both lists, and the other static methods assume it has run.
	/// </summary>
	public static ArrayList pool;
	public static ArrayList actives;

	public int questNumberID;
	public GameObject emptyInfoObj, activeInfoObj;
	public Text questNumberText, monsterNameText, progressText;
	public Image buttonBg, elementIcon;
	public Text timeText, attackPowerText, successChanceText;
	public Image monsterPic;
	public GameObject claimButton;

	public ExploreScript exploreScript;

	/// <summary>
	/// timeEnd is an absolute end time on the same clock as MathLibrary.GetNowInSeconds; timeLeft
	/// is the cached remainder, never below zero.
	/// </summary>
	private double timeEnd;
	private float timeLeft, updateCounter;
	private QuestData questData;
	private double attackPower;
	private int successChance;
    private void OnCreate(){
		DontDestroyOnLoad(gameObject);
	}
    
	public void SetQuestNumberID(ExploreScript exploreScript, int questNumberID){
		this.exploreScript = exploreScript;
		this.questNumberID = questNumberID;
		// The label is one-based, so slot ID 0 shows "#1".
		questNumberText.text = "#" + (questNumberID + 1);
		Refresh();
	}
	/// <summary>
	/// Reads timeLeft rather than computing it, so Refresh must set timeLeft first; a positive
	/// value gives the rarity background with the claim button hidden, zero gives the finished
	/// background with the claim button shown.
	/// </summary>
	private void SetData(QuestData questData, double attackPow, int successChance){
		this.questData = questData;
		this.attackPower = attackPow;
		this.successChance = successChance;

		AssetManager assetManager = AssetManager.GetInstance();

		double level = questData.GetMonsterLevel(attackPower);
		monsterNameText.text = questData.name + " Lv." + level;
		timeText.text = "" + MainThread.formatTime(timeLeft);

		buttonBg.color = Color.white;

		if(timeLeft > 0){ //In Progress
			progressText.text = "Quest In Progress...";
			claimButton.SetActive(false);

			switch(questData.rarity){
				case QuestData.RARITY_COMMON:
					buttonBg.sprite = assetManager.questBgCommon;
					break;
				case QuestData.RARITY_UNCOMMON:
					buttonBg.sprite = assetManager.questBgUncommon;
					break;
				case QuestData.RARITY_MIDBOSS:
					buttonBg.sprite = assetManager.questBgMidboss;
					break;
				case QuestData.RARITY_BOSS:
					buttonBg.sprite = assetManager.questBgBoss;
					break;
			}

		}else{ // Completed
			progressText.text = "Quest Complete!";

			buttonBg.sprite = assetManager.questBgOver;
			claimButton.SetActive(true);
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

		attackPowerText.text = MainThread.formatLongCurrency(attackPower);

		successChanceText.text = successChance + "% Success";
		
		monsterPic.sprite = QuestDB.GetMonsterPhoto(questData.questID);
		monsterPic.SetNativeSize();
	}
    // Update is called once per frame
    public void Update (){
		// Resetting to 0 instead of subtracting 1 keeps the text updates at least a second apart.
		updateCounter += Time.deltaTime;

		if(((updateCounter) > 1)){
			updateCounter = 0;

			// Update time text
			if(timeLeft > 0){
				timeLeft = GetTimeLeft(timeEnd);
				if(timeLeft > 0){
					timeText.text = "" + MainThread.formatTime(timeLeft);
				}else{
					Refresh();
				}
			}
		}
	}
    /// <summary>
    /// Example: timeEnd 1000 and now 990 gives 10; now 1005 gives -5, which is clamped to 0.
    /// </summary>
    public static float GetTimeLeft(double timeEnd){
		float ret = (float)(timeEnd - MathLibrary.GetNowInSeconds());
		if(ret < 0){
			ret = 0;
		}
		return ret;
	}
    public void Refresh () {
		// check active data
		ActiveQuestData quest = MainThread.GetInstance().GetActiveQuest(this.questNumberID);

		// A null quest means the slot is empty, so the tinted background and the empty panel are
		// shown and SetData is not called.
		if(quest == null){
			buttonBg.color = Color.black;
			activeInfoObj.gameObject.SetActive(false);
			emptyInfoObj.SetActive(true);
			
		}else{
			activeInfoObj.gameObject.SetActive(true);
			emptyInfoObj.SetActive(false);
			this.timeEnd = quest.timeEnd;
			this.timeLeft = GetTimeLeft(this.timeEnd);

			QuestData questData = MainThread.GetInstance().GetQuestDB().GetQuestData(quest.questID);
			SetData(questData, quest.attackPower, quest.successChance);
		}
	}
    public void OnExplore(){
		AssetManager.PlayClickSFX();
		exploreScript.ShowAvailableQuests(this.questNumberID);
	}
    public void OnClaim () {
		exploreScript.ClaimQuest(this.questNumberID);
	}
    
	/// <summary>
	/// Takes the first pooled item, making a new one if the pool is empty, and records it in
	/// actives; HideUI or Cleanup later returns it.
	/// </summary>
	public static ActiveQuestMenuItem GetInstance(){
		if(pool.Count < 1){
			pool.Add(MakeInstance());
		}
		ActiveQuestMenuItem ret = (ActiveQuestMenuItem)(pool[0]);
		pool.Remove(ret);
		actives.Add(ret);
		return ret;
	}
    /// <summary>
    /// The new instance starts inactive, survives scene loads, and sits under the AssetManager
    /// until it is used.
    /// </summary>
    public static ActiveQuestMenuItem MakeInstance() {
		AssetManager assetManager = AssetManager.GetInstance();
		GameObject obj = GameObject.Instantiate(assetManager.activeQuestMenuItemPrefab.gameObject);

		ActiveQuestMenuItem ret = obj.GetComponent<ActiveQuestMenuItem>();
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
		// The pool is topped up only when it holds fewer than POOL_SIZE items, but then a full
		// POOL_SIZE is added, so 3 pooled items become 8.
		if(pool.Count < POOL_SIZE){
			for(int i = 0; i < POOL_SIZE; i++){
				pool.Add(MakeInstance());
			}
		}
	}
    public void HideUI () {
		this.gameObject.SetActive(false);
		this.gameObject.transform.SetParent(AssetManager.GetInstance().gameObject.transform);
		// Removal from actives is done by Cleanup before it calls this method.
		pool.Add(this);
	}
    public static void Cleanup () {
		if(actives == null){
			return;
		}
		while(actives.Count > 0){
			ActiveQuestMenuItem active = (ActiveQuestMenuItem)(actives[0]);
			actives.RemoveAt(0);
			// A destroyed Unity object compares equal to null, so it is dropped instead of going
			// back into the pool.
			if(active == null || active.gameObject == null){ continue; }
			active.HideUI();
		}
	}
    public static void DestroyPool () {
		if(pool == null){
			return;
		}
		while(pool.Count > 0){
			ActiveQuestMenuItem active = (ActiveQuestMenuItem)(pool[0]);
			pool.RemoveAt(0);
			// Only pooled items are destroyed; items still listed in actives are left alone.
			GameObject.Destroy(active.gameObject);
		}
	}
	public QuestData GetQuestData () {
		return questData;
	}
	public int GetSuccessChance () {
		return successChance;
	}
}
