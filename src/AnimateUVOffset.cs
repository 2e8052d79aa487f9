/*
 * Scrolls the main texture of the first material at a constant rate, making the surface appear to
 * move.
 */
using UnityEngine;

public class AnimateUVOffset : MonoBehaviour
{
    public Vector2 offsetSpeed;
    public AnimateUVOffset()
    {
    }

    private void Update()
    {
        Vector2 offset = this.renderer.materials[0].GetTextureOffset("_MainTex");
        // offsetSpeed is in UV units per second; scaling by deltaTime keeps the rate
        // frame-independent, e.g. (0.5, 0) at 60 fps adds about 0.0083 per frame.
        offset += this.offsetSpeed * Time.deltaTime;
        this.renderer.materials[0].SetTextureOffset("_MainTex", offset);
    }
}
