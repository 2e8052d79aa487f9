/*
 * On tap, hides the linked Twitter system's alert text, stops coroutines and clears the static
 * sending flag.
 */
using UnityEngine;

public class CancelTwitterButton : MonoBehaviour
{
    public PostTwitterButton twitterButton;
    public CancelTwitterButton()
    {
    }

    private void OnMouseDown()
    {
        this.twitterButton.twitterSystem.alertText.gameObject.SetActive(false);
        // StopAllCoroutines affects only coroutines started on this component.
        base.StopAllCoroutines();
        SysTwitter.IsSending = false;
    }
}
