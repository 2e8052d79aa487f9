/*
 * Restores the saved character id from PlayerPrefs into RunnerHero. For ids above 0, it also sets
 * the selected costume from the matching costume prefab.
 */
using UnityEngine;

public class CharacterLoader : MonoBehaviour
{
    public GameObject[] costumeSource;
    public CharacterLoader()
    {
    }

    public void LoadCharacterSave()
    {
        if (PlayerPrefs.HasKey("EQUIPPED_Character"))
        {
            RunnerHero.selectedCharacterId = PlayerPrefs.GetInt("EQUIPPED_Character");
            // Id 0 leaves MainCharacterModel.selectedCostume unchanged; higher ids index
            // costumeSource directly, e.g. id 2 uses costumeSource[2].
            if (RunnerHero.selectedCharacterId > 0)
            {
                MainCharacterModel.selectedCostume = this.costumeSource[RunnerHero.selectedCharacterId].GetComponent<PlayerCostume>();
            }
        }
    }
}
