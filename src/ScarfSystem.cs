/*
 * An empty component; GameScene puts one on each scarf source object.
 */
using UnityEngine;

public class ScarfSystem : MonoBehaviour
{
    public ScarfSystem()
    {
    }
}
