/*
 * Holds the left and right weapon objects of one weapon pair.
 */
using UnityEngine;

public class WeaponSet : MonoBehaviour
{
    public GameObject weaponLeft;
    public GameObject weaponRight;
    public WeaponSet()
    {
    }
}
