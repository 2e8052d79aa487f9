/*
 * Use switches the title screen to this item's characterId, saving it as equipped.
 */
using UnityEngine;

public class UnlockableItem : MonoBehaviour
{
    public int characterId;
    public UnlockableItem()
    {
    }

    public void Use()
    {
        TitleScreen.current.ChangeCharacter(this.characterId);
    }
}
