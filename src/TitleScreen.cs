using UnityEngine;

public class TitleScreen : MonoBehaviour
{
    public static TitleScreen current;
    public int currentCharacterId;
    public CharacterLoader characterLoader;
    /// <summary>
    /// The character of each id: the ids of one character are its costumes.
    /// </summary>
    public int[] characterOfId;
    public TitleScreen()
    {
    }

    private void Awake()
    {
        TitleScreen.current = this;
        this.characterLoader.LoadCharacterSave();
        this.currentCharacterId = RunnerHero.selectedCharacterId;
    }

    public void ChangeCharacter(int id)
    {
        this.currentCharacterId = id;
        PlayerPrefs.SetInt("EQUIPPED_Character", id);
        this.characterLoader.LoadCharacterSave();
    }

    public void ChangeCharacterMove(int direction)
    {
        UISoundLibrary.PlayProgress();
        this.ChangeCharacter(this.NextId(direction, false));
    }

    public void ChangeCharacterCostumeMove(int direction)
    {
        UISoundLibrary.PlayProgress();
        this.ChangeCharacter(this.NextId(direction, true));
    }

    public bool HasAlternateCostume()
    {
        return this.NextId(1, true) != this.currentCharacterId;
    }

    /// <summary>
    /// Steps through the ids, wrapping round, to the next one of the same or of another
    /// character; the current id when there is none.
    /// </summary>
    private int NextId(int direction, bool sameCharacter)
    {
        int count = this.characterOfId.Length;
        int id = this.currentCharacterId;
        for (int i = 1; i < count; i++)
        {
            id = ((id + direction) % count + count) % count;
            if ((this.characterOfId[id] == this.characterOfId[this.currentCharacterId]) == sameCharacter)
            {
                return id;
            }
        }
        return this.currentCharacterId;
    }
}
