/*
 * Loads the saved sword, shuriken and scarf choices and attaches equipment to a player costume.
 * InitSets copies EQUIPPED_<type> values from PlayerPrefs into RunnerHero's static selections and
 * then into the force fields. GetShurikenSet and Init call it on their first use. Init moves
 * particle objects onto costume bones and instantiates the chosen weapon set. It also instantiates
 * the chosen scarf, but only for costumes that have one. EquipToPlayer moves each object onto its
 * parent while keeping its local offsets.
 */
using UnityEngine;

public class CharacterEquipments : MonoBehaviour
{
    public GameObject deathParticle;
    public GameObject quickParticle;
    public GameObject slashParticle;
    public WeaponSet[] weaponSets;
    public GameObject[] shurikenSets;
    public GameObject[] scarfSets;
    public ScarfSystem scarf;
    private WeaponSet weaponSet;
    public GameObject dashParticle;
    public int forceWeaponSelect = -1;
    private bool initialized;
    public int forceShurikenSelect = -1;
    public int forceScarfSelect = -1;
    public CharacterEquipments()
    {
    }

    public GameObject GetShurikenSet()
    {
        if (!this.initialized)
        {
            this.InitSets();
        }
        // Negative selections fall back to the first set and too-large ones to the last, e.g.
        // index 5 with 3 sets returns shurikenSets[2].
        if (this.forceShurikenSelect < 0)
        {
            return this.shurikenSets[0];
        }
        if (this.forceShurikenSelect >= this.shurikenSets.Length)
        {
            return this.shurikenSets[this.shurikenSets.Length - 1];
        }
        return this.shurikenSets[this.forceShurikenSelect];
    }

    public void InitSets()
    {
        this.initialized = true;
        // For each type, a saved value replaces the static selection, and the static value is then
        // copied into the force field. This runs before first use, so any force value set in the
        // inspector is replaced.
        if (PlayerPrefs.HasKey("EQUIPPED_" + Equipment.Scarf))
        {
            RunnerHero.selectedScarfSelect = PlayerPrefs.GetInt("EQUIPPED_" + Equipment.Scarf);
        }
        this.forceScarfSelect = RunnerHero.selectedScarfSelect;
        if (PlayerPrefs.HasKey("EQUIPPED_" + Equipment.Shuriken))
        {
            RunnerHero.selectedShurikenSelect = PlayerPrefs.GetInt("EQUIPPED_" + Equipment.Shuriken);
        }
        this.forceShurikenSelect = RunnerHero.selectedShurikenSelect;
        if (PlayerPrefs.HasKey("EQUIPPED_" + Equipment.Sword))
        {
            RunnerHero.selectedWeaponSelect = PlayerPrefs.GetInt("EQUIPPED_" + Equipment.Sword);
        }
        this.forceWeaponSelect = RunnerHero.selectedWeaponSelect;
    }

    public static void EquipToPlayer(GameObject equip, Transform toParent)
    {
        // A null equipment object or parent makes the call a no-op.
        if (equip == null)
        {
            return;
        }
        if (toParent == null)
        {
            return;
        }
        // Local position, rotation and scale are captured before reparenting and written back
        // after it, so the object keeps the same offsets relative to its new parent.
        Vector3 localPosition = equip.transform.localPosition;
        Quaternion localRotation = equip.transform.localRotation;
        Vector3 localScale = equip.transform.localScale;
        // Activating an inactive object once runs its Awake and OnEnable; it is switched off again
        // at once, so it ends inactive as before.
        if (!equip.activeSelf)
        {
            equip.SetActive(true);
            equip.SetActive(false);
        }
        equip.transform.parent = toParent;
        equip.transform.localPosition = localPosition;
        equip.transform.localRotation = localRotation;
        equip.transform.localScale = localScale;
    }

    public void Init(PlayerCostume costume)
    {
        if (!this.initialized)
        {
            this.InitSets();
        }
        CharacterEquipments.EquipToPlayer(this.slashParticle, costume.transform);
        CharacterEquipments.EquipToPlayer(this.deathParticle, costume.characterUpperBody);
        CharacterEquipments.EquipToPlayer(this.quickParticle, costume.characterUpperBody);
        // The hero's finish-star particle also moves to the upper body, so RunnerHero.current must
        // exist when Init runs.
        CharacterEquipments.EquipToPlayer(RunnerHero.current.finishStarParticle.gameObject, costume.characterUpperBody);
        int weaponIndex = this.forceWeaponSelect;
        // Too-large indices are clamped to the last set, e.g. 4 with 3 sets uses weaponSets[2].
        if (weaponIndex >= this.weaponSets.Length)
        {
            weaponIndex = this.weaponSets.Length - 1;
        }
        // Each Init instantiates a fresh copy of the weapon set, whose left and right weapons then
        // move onto the hands.
        this.weaponSet = (UnityEngine.Object.Instantiate(this.weaponSets[weaponIndex].gameObject) as GameObject).GetComponent<WeaponSet>();
        CharacterEquipments.EquipToPlayer(this.weaponSet.weaponLeft, costume.leftHand);
        CharacterEquipments.EquipToPlayer(this.weaponSet.weaponRight, costume.rightHand);
        CharacterEquipments.EquipToPlayer(this.dashParticle, costume.rightHand);
        if (costume.hasScarf)
        {
            // The clamp writes back to forceScarfSelect, so later calls see the clamped index.
            if (this.forceScarfSelect >= this.scarfSets.Length)
            {
                this.forceScarfSelect = this.scarfSets.Length - 1;
            }
            this.scarf = (UnityEngine.Object.Instantiate(this.scarfSets[this.forceScarfSelect]) as GameObject).GetComponent<ScarfSystem>();
            CharacterEquipments.EquipToPlayer(this.scarf.gameObject, costume.scarfParent);
        }
    }
}
