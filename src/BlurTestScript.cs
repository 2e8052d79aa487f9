/*
 * Pressing A or D sets the object's x scale positive or negative to mirror it and replays its
 * default animation; the object also faces the first camera every frame.
 */
using UnityEngine;

public class BlurTestScript : MonoBehaviour
{
    public BlurTestScript()
    {
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            Vector3 localScale = base.transform.localScale;
            // Taking the absolute value keeps the width and only flips the sign, so repeated
            // presses of the same key don't change the result.
            localScale.x = Mathf.Abs(localScale.x);
            base.transform.localScale = localScale;
            base.animation.Play();
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            Vector3 localScale = base.transform.localScale;
            localScale.x = -Mathf.Abs(localScale.x);
            base.transform.localScale = localScale;
            base.animation.Play();
        }
        base.transform.rotation = Camera.allCameras[0].transform.rotation;
    }
}
