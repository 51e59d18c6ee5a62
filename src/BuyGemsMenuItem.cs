/*
 * A buy button for one store item: it shows the item's store price and starts the purchase when
 * pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyGemsMenuItem : MonoBehaviour
{
	public Text costText;

	public int itemID = 1;

	public void Init()
	{
		string localizedPrice = PurchaseManager.GetInstance().GetLocalizedPriceString(IapDB.GetInstance().GetProductID(itemID));
		// With no price available, the text already set in the scene stays.
		if (localizedPrice != null)
		{
			costText.text = localizedPrice;
		}
	}

	public void OnBuy()
	{
		MainThread.GetInstance().Purchase(itemID, this.gameObject.transform.parent.gameObject.transform.parent.gameObject);
		AssetManager.PlayAchievementSFX();
	}
}
