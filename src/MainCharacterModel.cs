using UnityEngine;

public class MainCharacterModel : MonoBehaviour
{
    public static PlayerCostume selectedCostume;
    public PlayerCostume costume;
    public CharacterEquipments equipments;
    public MainCharacterModel()
    {
    }

    /// <summary>
    /// A selected costume replaces the one in the scene by a copy in its place, which then gets the
    /// equipment.
    /// </summary>
    private void Start()
    {
        if (MainCharacterModel.selectedCostume != null)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(MainCharacterModel.selectedCostume.gameObject) as GameObject;
            CharacterEquipments.EquipToPlayer(gameObject, this.costume.transform.parent);
            this.costume.gameObject.SetActive(false);
            this.costume = gameObject.GetComponent<PlayerCostume>();
        }
        this.equipments.Init(this.costume);
    }
}
