/*
 * Runs a fixed script against one GameScene: each Step performs its action, runs the given number
 * of 1/60 s frames, then prints the hero, clock, marker, lantern, slash, equipment, character,
 * balances, last sound and pause screen. Steps share the scene and the static Time, Input and
 * PlayerPrefs, so each sees what the earlier ones left.
 */
using System;
using com.melvifen.ninjaproject;
using UnityEngine;

/// <summary>
/// Starts the game's scene without the engine, sends it a tap, a key, button presses and a phone
/// call, and prints what each step changed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameScene scene = new GameScene();
        Program.Step(scene, "start, 10 frames", 10, scene.Start);
        // With zero frames the printout shows the action's effect before any Update runs.
        Program.Step(scene, "tap on the enemy", 0, () => scene.tapMarker.gameObject.SendMessage("OnMouseDown"));
        Program.Step(scene, "30 frames", 30, () => { });
        // Moves the boss from z 60 to 45, five from the lantern at z 40, then runs one frame.
        Program.Step(scene, "the boss comes near the lantern", 1, () => scene.boss.transform.position = new Vector3(0f, 0f, 45f));
        Program.Step(scene, "key D", 1, () => Input.keysDown.Add(KeyCode.D));
        Program.Step(scene, "press the Kama equipment button", 1, () => scene.equipmentButton.gameObject.SendMessage("OnMouseDown"));
        Program.Step(scene, "press the next character button", 0, scene.characterButton.ChangeTo);
        Program.Step(scene, "press the ruby pack store button", 0, () => scene.storeButton.gameObject.SendMessage("OnMouseDown"));
        // Delivered only if some object has registered its name through
        // CallStatusBridge.setCallBack.
        Program.Step(scene, "the phone rings", 0, () => CallStatusBridge.SetCallState("1"));
    }

    private static void Step(GameScene scene, string step, int frames, Action action)
    {
        action();
        for (int i = 0; i < frames; i++)
        {
            scene.Frame(1f / 60f);
        }
        Console.WriteLine("== " + step);
        Console.WriteLine("hero lane x {0:F2}, time scale {1:F2}, tap marker scale {2:F2}, lantern broken {3}, slash trail scale x {4}", scene.hero.transform.position.x, Time.timeScale, scene.tapMarker.transform.localScale.x, !scene.prop.renderer.enabled, scene.slash.transform.localScale.x);
        Console.WriteLine("equipped sword {0} ({1}), selected character {2}, rubies {3}, sakura {6}, keys {7}, sound {4}, pause screen {5}", RunnerHero.selectedWeaponSelect, scene.equipmentButton.textGui.text, TitleScreen.current.currentCharacterId, ScoreTable.GetBalance(CurrencyType.Ruby), scene.sounds.audio.lastPlayed == null ? "none" : scene.sounds.audio.lastPlayed.name, scene.hero.hudSystem.pauseScreen.activeSelf, ScoreTable.GetBalance(CurrencyType.Sakura), ScoreTable.GetBalance(CurrencyType.Keys));
    }
}
