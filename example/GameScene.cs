/*
 * Wires the game's components under two roots that stay inactive while the constructor runs:
 * Scene, which Start activates, and Prefabs, which is never activated and holds the extra
 * costumes, weapons, shurikens and the scarf as sources. Child records every object it makes, and
 * Send walks that record in creation order, skipping objects not active in the hierarchy. Calls go
 * constructor, Start, then Frame once a frame, and Frame shares the static Time and Input with the
 * game's classes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds a scene from the game's classes, inactive and wired as the
/// editor would, then activates it and runs its frames.
/// </summary>
public class GameScene
{
    /// <summary>
    /// Send delivers its messages in this list's order, which is the order Child made the objects.
    /// </summary>
    public readonly List<GameObject> objects = new List<GameObject>();
    public readonly Transform root;
    private readonly Transform prefabs;
    public RunnerHero hero;
    public AttackTapObject tapMarker;
    public RunnerEnemyBoss boss;
    public BossDestructable prop;
    public BlurTestScript slash;
    public TitleScreen titleScreen;
    public CharacterUseButton characterButton;
    public BuyEquipment equipmentButton;
    public BuyButtonStore storeButton;
    public UISoundLibrary sounds;
    public CallStateManager callState;
    public GameScene()
    {
        this.root = this.Child("Scene", null).transform;
        this.root.gameObject.SetActive(false);
        // Objects under it are still referenced by the game, through costumeSource, weaponSets,
        // shurikenSets and scarfSets, but never get Start or Update.
        this.prefabs = this.Child("Prefabs", null).transform;
        this.prefabs.gameObject.SetActive(false);
        this.Add<Camera>("Camera", this.root).transform.rotation = Quaternion.Euler(20f, 0f, 0f);
        this.hero = this.Add<RunnerHero>("Hero", this.root);
        this.hero.hudSystem = this.Add<HUDSystem>("HUD", this.root);
        // Hidden until HUDSystem.StartPauseScreen shows it; Program prints its active flag.
        this.hero.hudSystem.pauseScreen = this.Child("PauseScreen", this.hero.hudSystem);
        this.hero.hudSystem.pauseScreen.SetActive(false);
        this.hero.finishStarParticle = this.Add<ParticleSystem>("FinishStar", this.hero);
        MainCharacterModel model = this.hero.playerModel = this.Add<MainCharacterModel>("Model", this.hero);
        model.costume = this.Costume("Ninja", model);
        CharacterEquipments equipments = model.equipments = this.Add<CharacterEquipments>("Equipments", model);
        equipments.slashParticle = this.Child("Slash", equipments);
        equipments.deathParticle = this.Child("Death", equipments);
        equipments.quickParticle = this.Child("Quick", equipments);
        equipments.dashParticle = this.Child("Dash", equipments);
        equipments.weaponSets = new WeaponSet[] { this.Weapons("Katana"), this.Weapons("Kama") };
        equipments.shurikenSets = new GameObject[] { this.Child("Star", this.prefabs), this.Child("Kunai", this.prefabs) };
        equipments.scarfSets = new GameObject[] { this.Add<ScarfSystem>("RedScarf", this.prefabs).gameObject };
        RunnerEnemy enemy = this.Add<RunnerEnemy>("Enemy", this.root);
        // x = 2 lies right of x = 0, which RunnerHero.GetLaneBoolInPositionLane reads as the right
        // lane.
        enemy.transform.position = new Vector3(2f, 0f, 100f);
        // A child of the enemy, so it follows the enemy's moves; runnerEnemy gives it the enemy
        // itself.
        this.tapMarker = this.Add<AttackTapObject>("TapMarker", enemy);
        this.tapMarker.runnerEnemy = enemy;
        this.boss = this.Add<RunnerEnemyBoss>("Boss", this.root);
        // z 60 puts it 20 beyond the lantern at z 40; Program's step to z 45 brings it within 5.
        this.boss.transform.position = new Vector3(0f, 0f, 60f);
        this.prop = this.Add<BossDestructable>("Lantern", this.root);
        // Gives the lantern a Renderer for prop.renderer to find; Program reads its disabled state
        // as broken.
        this.prop.gameObject.AddComponent<MeshRenderer>();
        this.prop.transform.position = new Vector3(3f, 0f, 40f);
        this.prop.destroyParticle = this.Child("Sparks", this.prop);
        this.prop.otherToDestroy = new MeshRenderer[] { this.Add<MeshRenderer>("Roof", this.prop) };
        this.slash = this.Add<BlurTestScript>("SlashTrail", this.hero);
        this.slash.gameObject.AddComponent<Animation>();
        this.sounds = this.Add<UISoundLibrary>("Sounds", this.root);
        // UISoundLibrary plays through this object's AudioSource, and Program prints the clip it
        // last played.
        this.sounds.gameObject.AddComponent<AudioSource>();
        this.sounds.okay = new AudioClip { name = "okay" };
        this.sounds.wrong = new AudioClip { name = "wrong" };
        this.sounds.progress = new AudioClip { name = "progress" };
        this.titleScreen = this.Add<TitleScreen>("TitleScreen", this.root);
        this.titleScreen.characterLoader = this.Add<CharacterLoader>("CharacterLoader", this.titleScreen);
        // A costume's index here is its character id: Ninja 0, reusing the costume in the scene,
        // Kunoichi 1, KunoichiRed 2.
        this.titleScreen.characterLoader.costumeSource = new GameObject[] { model.costume.gameObject, this.Costume("Kunoichi", this.prefabs).gameObject, this.Costume("KunoichiRed", this.prefabs).gameObject };
        // Ids 1 and 2 share a character, so TitleScreen.NextId from 1 with sameCharacter true
        // returns 2, while from 0 it returns 0.
        this.titleScreen.characterOfId = new int[] { 0, 1, 1 };
        this.characterButton = this.Add<CharacterUseButton>("NextCharacter", this.titleScreen);
        this.characterButton.image = this.Add<Image>("Arrow", this.characterButton);
        this.characterButton.panel = this.Child("Panel", this.titleScreen).AddComponent<RectTransform>();
        this.characterButton.index = 2;
        this.equipmentButton = this.Add<BuyEquipment>("KamaButton", this.root);
        this.equipmentButton.equipId = 1;
        this.equipmentButton.textGui = this.Add<Text>("Label", this.equipmentButton);
        this.storeButton = this.Add<BuyButtonStore>("RubyPackButton", this.root);
        this.storeButton.currencyType = CurrencyType.IAP;
        this.storeButton.buyItem = this.Add<BuyIAP>("RubyPack", this.storeButton);
        // OpenIABListener grants a paid purchase to every item whose inappID equals the product id
        // bought.
        this.storeButton.buyItem.inappID = "rubies_1000";
        this.storeButton.alertRubies = this.Child("NotEnoughRubies", this.storeButton);
        this.storeButton.alertSakura = this.Child("NotEnoughSakura", this.storeButton);
        this.storeButton.alertRubies.SetActive(false);
        this.storeButton.alertSakura.SetActive(false);
        this.Add<OpenIABListener>("Billing", this.root).items = new BuyIAP[] { this.storeButton.buyItem };
        this.callState = this.Add<CallStateManager>("CallState", this.root);
    }

    /// <summary>
    /// Attaches through the parent setter, which keeps the new object's world position; every
    /// object is recorded whatever its parent.
    /// </summary>
    public GameObject Child(string name, Component parent)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent == null ? null : parent.transform;
        this.objects.Add(gameObject);
        return gameObject;
    }

    public T Add<T>(string name, Component parent) where T : Component, new()
    {
        return this.Child(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Hands and neck hang under UpperBody, set 1.2 above the costume's origin, so they move with
    /// it.
    /// </summary>
    private PlayerCostume Costume(string name, Component parent)
    {
        PlayerCostume costume = this.Add<PlayerCostume>(name, parent);
        costume.characterUpperBody = this.Child("UpperBody", costume).transform;
        costume.characterUpperBody.localPosition = new Vector3(0f, 1.2f, 0f);
        costume.leftHand = this.Child("LeftHand", costume.characterUpperBody).transform;
        costume.rightHand = this.Child("RightHand", costume.characterUpperBody).transform;
        costume.scarfParent = this.Child("Neck", costume.characterUpperBody).transform;
        costume.hasScarf = true;
        return costume;
    }

    private WeaponSet Weapons(string name)
    {
        // Kept under Prefabs, with children named from the set, such as KatanaLeft and
        // KatanaRight.
        WeaponSet weaponSet = this.Add<WeaponSet>(name, this.prefabs);
        weaponSet.weaponLeft = this.Child(name + "Left", weaponSet);
        weaponSet.weaponRight = this.Child(name + "Right", weaponSet);
        return weaponSet;
    }

    public void Start()
    {
        // Activated before Start is sent, so objects under Scene pass Send's activeInHierarchy
        // check.
        this.root.gameObject.SetActive(true);
        this.Send("Start");
    }

    /// <summary>
    /// Advances the clocks by a frame of that many real seconds, scaled by Time.timeScale for the
    /// game clock, and calls Update on the active objects; keys pressed count for this frame only.
    /// </summary>
    public void Frame(float seconds)
    {
        // Example: at bullet time's 0.2 a 1/60 s frame gives deltaTime 0.2/60, about 0.0033; a
        // paused timeScale of 0 gives 0, so the game clock stops.
        Time.deltaTime = seconds * Time.timeScale;
        Time.realtimeSinceStartup += seconds;
        this.Send("Update");
        // Cleared after Update, so a key added before a frame is down for that frame's GetKeyDown
        // only.
        Input.keysDown.Clear();
    }

    public void Send(string message)
    {
        // Iterates a copy, so objects made while a message runs do not disturb the loop.
        foreach (GameObject gameObject in this.objects.ToArray())
        {
            if (gameObject.activeInHierarchy)
            {
                gameObject.SendMessage(message);
            }
        }
    }
}
