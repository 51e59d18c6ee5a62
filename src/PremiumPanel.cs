/*
 * Fills a canvas with one UsePremiumMenuItem row per premium offer and refreshes all rows
 * together, for example after the gem balance changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class PremiumPanel : MenuPanel
{
    public Canvas panelCanvas;

    private UsePremiumMenuItem[] usePremiumItems;

    // ==========================================

    public void Init()
    {
        UsePremiumMenuItem.InitPool();

        int[] usePremiumIDs = { UsePremiumMenuItem.TYPE_CRAM_1_DAY, UsePremiumMenuItem.TYPE_CRAM_3_DAY, UsePremiumMenuItem.TYPE_CRAM_7_DAY, UsePremiumMenuItem.TYPE_CRAM_15_DAY,
                UsePremiumMenuItem.TYPE_ENERGY_30, UsePremiumMenuItem.TYPE_BOOSTER_6_HOURS, UsePremiumMenuItem.TYPE_BOOSTER_24_HOURS, UsePremiumMenuItem.TYPE_FACEBOOK_LIKE,
                UsePremiumMenuItem.TYPE_LEAVE_REVIEW
            };

        usePremiumItems = new UsePremiumMenuItem[usePremiumIDs.Length];

        for (int i = 0; i < usePremiumIDs.Length; i++)
        {
            // The pool starts with two rows, so GetInstance creates the remaining rows on demand.
            UsePremiumMenuItem premiumItem = UsePremiumMenuItem.GetInstance();
            premiumItem.transform.SetParent(panelCanvas.transform);
            premiumItem.transform.localScale = Vector3.one;
            // Rows stack downward 125 apart from y -110, so the ninth row lands at -110 - 125 * 8
            // = -1110.
            premiumItem.transform.localPosition = new Vector3(0, -110f - 125 * i, 0);
            premiumItem.gameObject.SetActive(true);
            premiumItem.SetUsePremiumID(usePremiumIDs[i]);
            usePremiumItems[i] = premiumItem;
        }
    }

    public void Refresh()
    {
        // Relies on Init having created the array.
        for (int i = 0; i < usePremiumItems.Length; i++) usePremiumItems[i].Refresh();
    }
}
