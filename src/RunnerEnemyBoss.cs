using UnityEngine;

public class RunnerEnemyBoss : RunnerEnemy
{
    /// <summary>
    /// The boss while it is active, else null.
    /// </summary>
    public static RunnerEnemyBoss current;
    public RunnerEnemyBoss()
    {
    }

    private void OnEnable()
    {
        RunnerEnemyBoss.current = this;
    }

    private void OnDisable()
    {
        RunnerEnemyBoss.current = null;
    }
}
