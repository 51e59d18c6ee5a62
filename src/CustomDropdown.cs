using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// A small dropdown: a label showing the selected entry and a list that opens under it. Each entry
/// carries an int the owner gets back through dropdownCallback when the player picks it.
/// </summary>
public class CustomDropdown : MonoBehaviour {

	public delegate void DropdownCallback(int data);

	public Text selectedLabel;
	// The opened list; entries are copies of itemTemplate stacked inside it.
	public GameObject itemList;
	public Text itemTemplate;
	public float itemHeight = 60f;

	public DropdownCallback dropdownCallback;

	private class DropdownItem {
		public int data;
		public string label;
		public bool bEnabled;
		public Text text;
	}

	private List<DropdownItem> items = new List<DropdownItem>();
	private bool bInitialized;

	void Awake() {
		Init();
	}

	// Lazy, since owners may add entries while the dropdown is still inactive.
	void Init() {
		if(bInitialized) {
			return;
		}
		bInitialized = true;
		itemTemplate.gameObject.SetActive(false);
		itemList.SetActive(false);
	}

	public void AddItem(int data, string label, bool bEnabled) {
		Init();

		Text text = GameObject.Instantiate(itemTemplate.gameObject).GetComponent<Text>();
		text.gameObject.name = "item" + data;
		text.transform.SetParent(itemList.transform);
		text.transform.localScale = Vector3.one;
		text.transform.localPosition = new Vector3(0, -itemHeight * items.Count, 0);
		text.text = label;
		text.color = bEnabled ? Color.white : Color.gray;
		text.gameObject.SetActive(true);

		DropdownItem item = new DropdownItem();
		item.data = data;
		item.label = label;
		item.bEnabled = bEnabled;
		item.text = text;
		items.Add(item);
	}

	/// <summary>
	/// Shows the entry as selected without telling the owner.
	/// </summary>
	public void SetSelectedItemData(int data, string label) {
		selectedLabel.text = label;
	}

	/// <summary>
	/// Selects the entry holding data, closes the list and hands data to dropdownCallback. A
	/// disabled entry is ignored.
	/// </summary>
	public void SelectItem(int data) {
		DropdownItem item = FindItem(data);
		if(item != null && !item.bEnabled) {
			return;
		}

		if(item != null) {
			selectedLabel.text = item.label;
		}
		Hide();

		if(dropdownCallback != null) {
			dropdownCallback(data);
		}
	}

	/// <summary>
	/// The header button: opens or closes the list.
	/// </summary>
	public void Toggle() {
		Init();
		AssetManager.PlayClickSFX();
		itemList.SetActive(!itemList.activeSelf);
	}

	public void Hide() {
		Init();
		itemList.SetActive(false);
	}

	private DropdownItem FindItem(int data) {
		for(int i = 0; i < items.Count; i++) {
			if(items[i].data == data) {
				return items[i];
			}
		}
		return null;
	}
}
