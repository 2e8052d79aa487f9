/*
 * Reactivates the assigned object on every frame, so any deactivation lasts at most until this
 * component's next Update.
 */
using UnityEngine;

public class AlwaysActive : MonoBehaviour
{
    public GameObject gameObject;
    public AlwaysActive()
    {
    }

    private void Update()
    {
        gameObject.SetActive(true);
    }
}
