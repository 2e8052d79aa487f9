// A plain stand-in for the store's in-app billing service, which is not rebuilt. No store is
// reached: every purchase is answered unpaid, and nothing is reported, unless a test's own call
// sets answersPaid.
using System;

public static class InAppBilling
{
    public static bool answersPaid;
    public static Action<string> purchaseSucceeded;

    public static void PurchaseProduct(string productId)
    {
        if (InAppBilling.answersPaid && InAppBilling.purchaseSucceeded != null)
        {
            InAppBilling.purchaseSucceeded(productId);
        }
    }
}
