/*
 * Moves this object to the current hero's costume upper-body position every frame, so it stays on
 * the character's body.
 */
using UnityEngine;

public class AlwaysFollowPlayerBody : MonoBehaviour
{
    public AlwaysFollowPlayerBody()
    {
    }

    private void Update()
    {
        this.transform.position = RunnerHero.current.playerModel.costume.characterUpperBody.position;
    }
}
