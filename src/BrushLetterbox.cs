/*
 * Shows a brush-stroke overlay briefly. Show rotates it to match the hero's slash particle with
 * random jitter, activates it and sets full alpha. Update then fades it and deactivates it once
 * the real-time deadline passes.
 */
using UnityEngine;

public class BrushLetterbox : MonoBehaviour
{
    private float realtimeEnd;
    private float duration = 0.5f;
    private float divider = 3f;
    public BrushLetterbox()
    {
    }

    public void Show()
    {
        // Subtracts 90 from the slash particle's x angle and adds up to ±30 degrees of jitter to
        // get the stroke's z rotation.
        this.transform.localRotation = Quaternion.Euler(0f, 0f, RunnerHero.current.playerModel.equipments.slashParticle.transform.localRotation.eulerAngles.x - 90f + UnityEngine.Random.Range(-30f, 30f));
        base.gameObject.SetActive(true);
        // Visible for duration / divider = 0.5 / 3 ≈ 0.167 s of real time; unscaled time keeps
        // this length even when time is slowed.
        this.realtimeEnd = Time.realtimeSinceStartup + this.duration / this.divider;
        this.renderer.material.SetFloat("_Alpha", 1f);
    }

    private void Update()
    {
        // Alpha = remaining × 3 + 0.5: it is 0.5 × ... wait, right after Show it is 0.167 × 3 +
        // 0.5 = 1.0, and it falls to 0.5 at the deadline, when the object is hidden.
        float remaining = (this.realtimeEnd - Time.realtimeSinceStartup) * this.divider;
        this.renderer.material.SetFloat("_Alpha", remaining + 0.5f);
        if (Time.realtimeSinceStartup >= this.realtimeEnd)
        {
            base.gameObject.SetActive(false);
        }
    }
}
