/*
 * A store button, plus a stub InAppPurchase whose Spend succeeds on every call. On its first Awake
 * the button unlocks if it is marked bought or a saved ITEM_ key exists. A tap uses an owned item,
 * or else tries to buy it. CanBeBought returns false on every path, so a tap on an unowned button
 * plays the wrong sound. For rubies or sakura it also shows an alert. For IAP items it also starts
 * a platform purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppPurchase
{
    public InAppPurchase()
    {
    }

    /// <summary>
    /// Ignores the price and returns true.
    /// </summary>
    public static bool Spend(float price)
    {
        return true;
    }
}
public class BuyButtonStore : MonoBehaviour
{
    public CurrencyType currencyType;
    public string price = "100";
    public string buyID = string.Empty;
    public bool bought;
    public GameObject unpurchasedObject;
    public GameObject purchasedObject;
    public string useString = "Use";
    public BuyIAP buyItem;
    public UnlockableItem useItem;
    public GameObject alertRubies;
    public GameObject alertSakura;
    public Image icon;
    public Text displayName;
    public Text displayDescription;
    public Text displayCurrency;
    private bool init;
    public BuyButtonStore()
    {
    }

    public void UpdateUI()
    {
        // Copies the linked BuyIAP's icon, name and description, with this button's own price
        // string, into the UI; buyItem must be assigned.
        this.icon.sprite = this.buyItem.icon;
        this.displayName.text = this.buyItem.displayName;
        this.displayDescription.text = this.buyItem.displayDescription;
        this.displayCurrency.text = this.price;
    }

    public void Awake()
    {
        // init stops the unlock check from running twice if Awake is also called directly.
        if (this.init)
        {
            return;
        }
        this.init = true;
        // A button marked bought in the inspector, or one with a saved ITEM_<buyID> key, unlocks
        // right away; HasKey only checks that the key exists, so any stored value counts.
        if (this.bought || this.HasBought())
        {
            this.bought = true;
            this.Unlock();
        }
    }

    private void OnMouseDown()
    {
        this.Buy();
    }

    private bool CanBeBought()
    {
        if (this.currencyType == CurrencyType.IAP)
        {
            // Starts a platform purchase for the item's inappID without waiting for its result.
            OpenIABListener.instance.Buy(this.buyItem.GetComponent<BuyIAP>().inappID);
        }
        return false;
    }

    public void Buy()
    {
        // An owned item is used instead of bought again; with no useItem the tap does nothing.
        if (this.bought)
        {
            if (this.useItem != null)
            {
                this.useItem.Use();
            }
        }
        else
        {
            if (this.CanBeBought())
            {
                this.Unlock();
                this.SavePurchase();
                UISoundLibrary.PlayOkay();
            }
            else
            {
                // Ruby shows the ruby alert and Sakura the sakura alert. Other types, IAP
                // included, show no alert. Every type plays the wrong sound.
                if (this.currencyType != CurrencyType.Ruby)
                {
                    if (this.currencyType == CurrencyType.Sakura)
                    {
                        this.alertSakura.SetActive(true);
                    }
                }
                else
                {
                    this.alertRubies.SetActive(true);
                }
                UISoundLibrary.PlayWrong();
            }
        }
    }

    private void SavePurchase()
    {
        // Only buttons without a BuyIAP record an ITEM_<buyID> key.
        if (this.buyItem != null)
        {
            return;
        }
        PlayerPrefs.SetInt("ITEM_" + this.buyID, 1);
    }

    private bool HasBought()
    {
        return PlayerPrefs.HasKey("ITEM_" + this.buyID);
    }

    private void Unlock()
    {
        // With a BuyIAP, unlocking grants its reward through Buy; without one, the button swaps
        // its unpurchased object for the purchased one.
        if (this.buyItem != null)
        {
            this.buyItem.Buy();
        }
        else
        {
            this.unpurchasedObject.SetActive(false);
            this.purchasedObject.SetActive(true);
        }
    }

    private void Update()
    {
        if (this.bought)
        {
            return;
        }
    }
}
