/*
 * Scenery that breaks once when the current boss comes within 10 units during a boss battle while
 * this renderer is on screen. Breaking hides this renderer and the listed ones and shows the
 * particle object. OnEnable puts everything back to the intact state, so a re-enabled piece can
 * break again.
 */
using UnityEngine;

public class BossDestructable : MonoBehaviour
{
    public GameObject destroyParticle;
    public MeshRenderer[] otherToDestroy;
    private bool destroyed;
    public BossDestructable()
    {
    }

    private void OnEnable()
    {
        // Restores its own and every listed renderer and hides the particle, undoing a previous
        // break.
        base.renderer.enabled = true;
        foreach (MeshRenderer meshRenderer in this.otherToDestroy)
        {
            meshRenderer.enabled = true;
        }
        this.destroyParticle.SetActive(false);
        this.destroyed = false;
    }

    private float GetBossDistance()
    {
        return Vector3.Distance(RunnerEnemyBoss.current.transform.position, base.transform.position);
    }

    private Vector3 GetBossInversePosition()
    {
        Vector3 position = RunnerEnemyBoss.current.transform.InverseTransformPoint(base.transform.position);
        position.z *= -1f;
        return position;
    }

    private void Update()
    {
        // A piece breaks at most once per enable.
        if (this.destroyed)
        {
            return;
        }
        // Pieces that are off screen are skipped, so a piece the boss passes unseen stays intact.
        if (!base.renderer.isVisible)
        {
            return;
        }
        // Distance is measured between world positions, so a piece breaks once the boss's origin
        // is under 10 units away.
        if (RunnerHero.current.IsBossBattle() && this.GetBossDistance() < 10f)
        {
            this.destroyed = true;
            base.renderer.enabled = false;
            foreach (MeshRenderer meshRenderer in this.otherToDestroy)
            {
                meshRenderer.enabled = false;
            }
            this.destroyParticle.SetActive(true);
        }
    }
}
