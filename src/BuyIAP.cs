/*
 * A reward pack. Buy adds reward to the score table's rubies, sakura or keys, chosen by
 * currencyType, then plays the okay sound. Any other currency type adds nothing but still plays
 * the sound. The icon, display text and inappID are read by BuyButtonStore.
 */
using UnityEngine;

public class BuyIAP : BuyItem
{
    public CurrencyType currencyType;
    public Sprite icon;
    public int reward = 1000;
    public decimal price = 1.99m;
    public string inappID = string.Empty;
    public string displayName = string.Empty;
    public string displayDescription = string.Empty;
    public BuyIAP()
    {
    }

    public override void Buy()
    {
        // Ruby rewards go through ForceAddCollectable, Sakura through ForceAddSakura and Keys
        // through ForceAddKeys.
        if (this.currencyType != CurrencyType.Ruby)
        {
            if (this.currencyType != CurrencyType.Sakura)
            {
                if (this.currencyType == CurrencyType.Keys)
                {
                    ScoreTable.ForceAddKeys(this.reward);
                }
            }
            else
            {
                ScoreTable.ForceAddSakura(this.reward);
            }
        }
        else
        {
            ScoreTable.ForceAddCollectable(this.reward);
        }
        UISoundLibrary.PlayOkay();
    }
}
