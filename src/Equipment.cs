/// <summary>
/// The three kinds of equipment, matching CharacterEquipments' weapon, scarf and shuriken sets.
/// </summary>
public enum Equipment
{
    Sword,
    Scarf,
    Shuriken
}
