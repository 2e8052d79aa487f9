using UnityEngine;

public class RunnerHero : MonoBehaviour
{
    public static RunnerHero current;
    public static int selectedCharacterId;
    public static int selectedWeaponSelect;
    public static int selectedScarfSelect;
    public static int selectedShurikenSelect;
    public MainCharacterModel playerModel;
    public HUDSystem hudSystem;
    public ParticleSystem finishStarParticle;
    public float laneWidth = 4f;
    public float laneSpeed = 20f;
    public float bulletTimeScale = 0.2f;
    private bool rightLane;
    private bool changingLane;
    public RunnerHero()
    {
    }

    private void Awake()
    {
        RunnerHero.current = this;
    }

    /// <summary>
    /// The position in the hero's own space, not its model's: z is the depth ahead of the hero.
    /// </summary>
    public Vector3 GetTransformPointNotModel(Vector3 position)
    {
        return this.transform.InverseTransformPoint(position);
    }

    /// <summary>
    /// The two lanes lie either side of x = 0: true for the right one.
    /// </summary>
    public bool GetLaneBoolInPositionLane(Vector3 position)
    {
        return position.x > 0f;
    }

    public void BulletTimeGotoLane(bool lane)
    {
        Time.timeScale = this.bulletTimeScale;
        this.rightLane = lane;
        this.changingLane = true;
    }

    public bool IsBossBattle()
    {
        return RunnerEnemyBoss.current != null;
    }

    /// <summary>
    /// Moves sideways to the lane's x, half a lane width from 0, and ends bullet time on arrival.
    /// </summary>
    private void Update()
    {
        if (!this.changingLane)
        {
            return;
        }
        Vector3 position = this.transform.position;
        float target = this.rightLane ? this.laneWidth * 0.5f : -this.laneWidth * 0.5f;
        float step = this.laneSpeed * Time.deltaTime;
        if (Mathf.Abs(target - position.x) <= step)
        {
            position.x = target;
            this.changingLane = false;
            Time.timeScale = 1f;
        }
        else
        {
            position.x += position.x < target ? step : -step;
        }
        this.transform.position = position;
    }
}
