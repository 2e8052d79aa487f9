/*
 * Base class for purchasable items; its Buy does nothing unless a subclass such as BuyIAP
 * overrides it.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour
{
    public BuyItem()
    {
    }

    public virtual void Buy()
    {
    }
}
