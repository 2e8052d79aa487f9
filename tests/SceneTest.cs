/*
 * Gives each test a fresh GameScene and resets the shared statics (prefs, time scale, selections,
 * billing answer) in the constructor. xUnit builds a new instance per test, so this runs before
 * every test; parallel runs stay off because these statics are shared.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly GameScene scene = new GameScene();
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        RunnerHero.selectedCharacterId = 0;
        RunnerHero.selectedWeaponSelect = 0;
        MainCharacterModel.selectedCostume = null;
        InAppBilling.answersPaid = false;
    }

    protected string LastSound()
    {
        return this.scene.sounds.audio.lastPlayed.name;
    }
}
