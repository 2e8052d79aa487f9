/*
 * An empty component; RunnerEnemyBoss extends it and tracks the active boss.
 */
using UnityEngine;

public class RunnerEnemy : MonoBehaviour
{
    public RunnerEnemy()
    {
    }
}
