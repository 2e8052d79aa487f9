using UnityEngine;

/// <summary>
/// Listens to the store's in-app billing: a paid purchase grants the reward of each of its items
/// with that product id.
/// </summary>
public class OpenIABListener : MonoBehaviour
{
    public static OpenIABListener instance;
    public BuyIAP[] items;
    public OpenIABListener()
    {
    }

    private void Awake()
    {
        OpenIABListener.instance = this;
        InAppBilling.purchaseSucceeded = this.OnPurchaseSucceeded;
    }

    public void Buy(string inappID)
    {
        InAppBilling.PurchaseProduct(inappID);
    }

    private void OnPurchaseSucceeded(string inappID)
    {
        foreach (BuyIAP item in this.items)
        {
            if (item.inappID == inappID)
            {
                item.Buy();
            }
        }
    }
}
