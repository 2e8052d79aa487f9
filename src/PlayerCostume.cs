/*
 * Holds the transforms of a costume's upper body, hands and scarf anchor, with no behaviour.
 */
using UnityEngine;

public class PlayerCostume : MonoBehaviour
{
    public Transform characterUpperBody;
    public Transform leftHand;
    public Transform rightHand;
    public Transform scarfParent;
    public bool hasScarf;
    public PlayerCostume()
    {
    }
}
