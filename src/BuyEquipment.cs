/*
 * Equip button for one sword, scarf or shuriken id. A tap stores the id in the matching static
 * selection on RunnerHero and saves it under EQUIPPED_<type>. Update rebuilds the equipped flag
 * from that static every frame to show Equip or Used. The static is shared, so equipping one
 * button makes the other buttons of the same type show Equip from their next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyEquipment : MonoBehaviour
{
    public Equipment equipType;
    public int equipId;
    public TextMesh textMesh;
    public Text textGui;
    public Image equippedGraphic;
    private bool equipped;
    public BuyEquipment()
    {
    }

    public void OnMouseDown()
    {
        this.Equip();
    }

    private void Equip()
    {
        // Tapping a button that is already equipped still plays the okay sound but changes
        // nothing.
        if (this.equipped)
        {
            UISoundLibrary.PlayOkay();
            return;
        }
        UISoundLibrary.PlayOkay();
        this.equipped = true;
        if (this.equipType != Equipment.Sword)
        {
            if (this.equipType != Equipment.Scarf)
            {
                if (this.equipType == Equipment.Shuriken)
                {
                    RunnerHero.selectedShurikenSelect = this.equipId;
                }
            }
            else
            {
                RunnerHero.selectedScarfSelect = this.equipId;
            }
        }
        else
        {
            RunnerHero.selectedWeaponSelect = this.equipId;
        }
        // The enum value's name forms the key, e.g. EQUIPPED_Sword, which matches the keys
        // CharacterEquipments.InitSets reads back.
        PlayerPrefs.SetInt("EQUIPPED_" + this.equipType, this.equipId);
    }

    private void UnEquip()
    {
        this.equipped = false;
    }

    /// <summary>
    /// Returns -1 for any type other than sword, scarf or shuriken, so such a button shows Equip
    /// unless its equipId is -1.
    /// </summary>
    private int GetCurrentId()
    {
        if (this.equipType == Equipment.Sword)
        {
            return RunnerHero.selectedWeaponSelect;
        }
        if (this.equipType == Equipment.Scarf)
        {
            return RunnerHero.selectedScarfSelect;
        }
        if (this.equipType != Equipment.Shuriken)
        {
            return -1;
        }
        return RunnerHero.selectedShurikenSelect;
    }

    private void Update()
    {
        this.equipped = (this.GetCurrentId() == this.equipId);
        string text = "Equip";
        if (this.equipped)
        {
            text = "Used";
        }
        // Uses the UI Text when it is set and falls back to the TextMesh otherwise.
        if (this.textGui != null)
        {
            this.textGui.text = text;
        }
        else
        {
            this.textMesh.text = text;
        }
    }
}
