/*
 * A balloon that faces the first camera and hides itself about one real-time second after being
 * enabled.
 */
using UnityEngine;

public class CantAttackBalloon : MonoBehaviour
{
    private float lastEnable;
    public CantAttackBalloon()
    {
    }

    private void OnEnable()
    {
        this.transform.rotation = Camera.allCameras[0].transform.rotation;
        // Unscaled real time keeps the balloon's lifetime at one second even when game time is
        // slowed.
        this.lastEnable = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        this.transform.rotation = Camera.allCameras[0].transform.rotation;
        // A negative elapsed time resets the start to now, which restarts the one-second count.
        if (Time.realtimeSinceStartup - this.lastEnable < 0f)
        {
            this.lastEnable = Time.realtimeSinceStartup;
        }
        if (Time.realtimeSinceStartup - this.lastEnable > 1f)
        {
            base.gameObject.SetActive(false);
        }
    }
}
