/*
 * Tap target attached to an enemy: it always faces the first camera, scales with the enemy's z in
 * the hero's frame, and on tap sends the hero in bullet time to the enemy's lane.
 */
using UnityEngine;

public class AttackTapObject : MonoBehaviour
{
    public RunnerEnemy runnerEnemy;
    public AttackTapObject()
    {
    }

    private void OnEnable()
    {
        this.transform.rotation = Camera.allCameras[0].transform.rotation;
    }

    private void Update()
    {
        Vector3 transformPointNotModel = RunnerHero.current.GetTransformPointNotModel(this.runnerEnemy.transform.position);
        // Scale is 0.1 × max(10, 0.2 × z): an enemy at z 100 gives 20 and scale 2, while any z up
        // to 50 hits the floor of 10 and gives scale 1.
        transformPointNotModel.z *= 0.2f;
        if (transformPointNotModel.z < 10f)
        {
            transformPointNotModel.z = 10f;
        }
        this.transform.localScale = Vector3.one * (transformPointNotModel.z * 0.1f);
        this.transform.rotation = Camera.allCameras[0].transform.rotation;
    }

    public void OnMouseDown()
    {
        // The hero turns the enemy's world position into a lane before the bullet-time move.
        RunnerHero.current.BulletTimeGotoLane(RunnerHero.current.GetLaneBoolInPositionLane(this.runnerEnemy.transform.position));
    }
}
