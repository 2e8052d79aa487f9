/*
 * Holds a shared IsSending flag and an alert text, with no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class SysTwitter : MonoBehaviour
{
    public static bool IsSending;
    public Text alertText;
    public SysTwitter()
    {
    }
}
