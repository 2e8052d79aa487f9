/*
 * Runs the hero's scene scripts through the shared GameScene. Each test adds or adjusts objects,
 * calls Start, then moves time forward with Frame calls given a frame time, and asserts on
 * transforms, activity, statics or saved prefs. Clicks are faked with SendMessage("OnMouseDown")
 * and keys with Input.keysDown. Several tests set Time.timeScale to 0 to show that a timer keeps
 * running while scaled time is frozen.
 */
using com.melvifen.ninjaproject;
using UnityEngine;
using Xunit;

public class HeroTests : SceneTest
{
    [Fact]
    public void AlwaysActiveReactivatesItsObjectEveryFrame()
    {
        AlwaysActive alwaysActive = this.scene.Add<AlwaysActive>("Keeper", this.scene.root);
        // The component's gameObject is pointed at a separate object, Kept. The next frame is
        // expected to switch Kept back on after the line below turns it off.
        alwaysActive.gameObject = this.scene.Child("Kept", this.scene.root);
        this.scene.Start();
        alwaysActive.gameObject.SetActive(false);
        this.scene.Frame(0.02f);
        Assert.True(alwaysActive.gameObject.activeSelf);
    }

    [Fact]
    public void AlwaysFollowPlayerBodyFollowsTheUpperBody()
    {
        AlwaysFollowPlayerBody follower = this.scene.Add<AlwaysFollowPlayerBody>("Shadow", this.scene.root);
        this.scene.Start();
        this.scene.hero.transform.position = new Vector3(2f, 0f, 7f);
        this.scene.Frame(0.02f);
        // Only y and z are checked. z follows the hero's 7, while y is expected at 1.2 even though
        // the hero stands at y 0.
        Assert.Equal(1.2f, follower.transform.position.y, 3);
        Assert.Equal(7f, follower.transform.position.z, 3);
    }

    [Fact]
    public void AnimateUVOffsetScrollsWithTime()
    {
        AnimateUVOffset water = this.scene.Add<AnimateUVOffset>("Water", this.scene.root);
        water.gameObject.AddComponent<MeshRenderer>();
        water.offsetSpeed = new Vector2(1f, 2f);
        this.scene.Start();
        this.scene.Frame(0.5f);
        // The expected offset is speed y 2 × the 0.5 s frame = 1; the x part is not checked.
        Assert.Equal(1f, water.renderer.material.GetTextureOffset("_MainTex").y, 4);
    }

    [Fact]
    public void TapMarkerScalesWithDepthFacesTheCameraAndSendsTheHeroToTheEnemyLane()
    {
        this.scene.Start();
        this.scene.Frame(0.02f);
        // Before any change, the marker is expected at scale 2 and tilted 20° about x.
        Assert.Equal(2f, this.scene.tapMarker.transform.localScale.x, 4);
        Assert.Equal(20f, this.scene.tapMarker.transform.rotation.eulerAngles.x, 3);
        // Clicking the marker is expected to slow time to 0.2 at once. After one 1 s frame, the
        // hero stands at x 2 and time is back to 1.
        this.scene.tapMarker.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(0.2f, Time.timeScale);
        this.scene.Frame(1f);
        Assert.Equal(2f, this.scene.hero.transform.position.x);
        Assert.Equal(1f, Time.timeScale);
        // Moving the enemy to x -2, z 30 is expected to shrink the marker to scale 1. The second
        // click then sends the hero to x -2, the enemy's lane.
        this.scene.tapMarker.runnerEnemy.transform.position = new Vector3(-2f, 0f, 30f);
        this.scene.Frame(0.02f);
        Assert.Equal(1f, this.scene.tapMarker.transform.localScale.x, 4);
        this.scene.tapMarker.gameObject.SendMessage("OnMouseDown");
        this.scene.Frame(1f);
        Assert.Equal(-2f, this.scene.hero.transform.position.x);
    }

    [Fact]
    public void BlurTestScriptMirrorsOnKeysAndReplaysItsAnimation()
    {
        this.scene.Start();
        // D is expected to mirror the slash to scale x -1 and start its animation; A on the next
        // frame sets scale x back to 1.
        Input.keysDown.Add(KeyCode.D);
        this.scene.Frame(0.02f);
        Assert.Equal(-1f, this.scene.slash.transform.localScale.x);
        Assert.True(this.scene.slash.animation.isPlaying);
        Input.keysDown.Add(KeyCode.A);
        this.scene.Frame(0.02f);
        Assert.Equal(1f, this.scene.slash.transform.localScale.x);
    }

    [Fact]
    public void PropBreaksWhenTheBossComesNearOnScreenAndIsRestoredWhenEnabledAgain()
    {
        // The boss is placed at z 45, but the prop starts invisible, so the first frame must leave
        // otherToDestroy[0] enabled. The prop breaks only once its renderer is visible.
        this.scene.boss.transform.position = new Vector3(0f, 0f, 45f);
        this.scene.prop.renderer.isVisible = false;
        this.scene.Start();
        this.scene.Frame(0.02f);
        Assert.True(this.scene.prop.otherToDestroy[0].enabled);
        this.scene.prop.renderer.isVisible = true;
        this.scene.Frame(0.02f);
        Assert.False(this.scene.prop.otherToDestroy[0].enabled);
        Assert.True(this.scene.prop.destroyParticle.activeSelf);
        // With the boss switched off, cycling the prop off and on is expected to restore
        // otherToDestroy[0] and hide destroyParticle again on the next frame.
        this.scene.boss.gameObject.SetActive(false);
        this.scene.prop.gameObject.SetActive(false);
        this.scene.prop.gameObject.SetActive(true);
        this.scene.Frame(0.02f);
        Assert.True(this.scene.prop.otherToDestroy[0].enabled);
        Assert.False(this.scene.prop.destroyParticle.activeSelf);
    }

    [Fact]
    public void BrushLetterboxTurnsToTheSlashAndHidesItselfAfterAFewFrames()
    {
        BrushLetterbox brush = this.scene.Add<BrushLetterbox>("Brush", this.scene.root);
        brush.gameObject.AddComponent<MeshRenderer>();
        this.scene.Start();
        // The slash particle is turned 60° about x. After Show, the brush's z angle is expected
        // between 299.99 and 360, which is a negative turn of up to about 60°, because the stubs'
        // eulerAngles adds 360 to negative angles (-60 reads 300).
        this.scene.hero.playerModel.equipments.slashParticle.transform.localRotation = Quaternion.Euler(60f, 0f, 0f);
        brush.Show();
        Assert.InRange(brush.transform.localRotation.eulerAngles.z, 299.99f, 360f);
        // With timeScale 0, the brush still hides on the second 0.1 s frame, so its hiding is not
        // stopped by scaled time.
        Time.timeScale = 0f;
        this.scene.Frame(0.1f);
        Assert.True(brush.gameObject.activeSelf);
        this.scene.Frame(0.1f);
        Assert.False(brush.gameObject.activeSelf);
    }

    [Fact]
    public void APhoneCallOpensThePauseScreenWhenThereIsAHero()
    {
        this.scene.Start();
        // Call state "0" leaves the game running. State "2" opens the hero's pause screen, sets
        // timeScale to 0 and pauses audio, and CheckCallStatus then reports 2.
        CallStatusBridge.SetCallState("0");
        Assert.False(this.scene.hero.hudSystem.pauseScreen.activeSelf);
        CallStatusBridge.SetCallState("2");
        Assert.True(this.scene.hero.hudSystem.pauseScreen.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Equal(2, this.scene.callState.CheckCallStatus());
        this.scene.hero.hudSystem.pauseScreen.SetActive(false);
        // With RunnerHero.current cleared, state "1" no longer opens the pause screen, and "0"
        // still unpauses audio.
        RunnerHero.current = null;
        CallStatusBridge.SetCallState("1");
        Assert.False(this.scene.hero.hudSystem.pauseScreen.activeSelf);
        CallStatusBridge.SetCallState("0");
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void CantAttackBalloonFacesTheCameraAndHidesAfterOneRealSecond()
    {
        CantAttackBalloon balloon = this.scene.Add<CantAttackBalloon>("Balloon", this.scene.root);
        this.scene.Start();
        // The balloon is expected to be tilted 20° about x right after Start.
        Assert.Equal(20f, balloon.transform.rotation.eulerAngles.x, 3);
        // Time is frozen, yet the balloon hides between 0.6 and 1.2 s of frame time, so its
        // one-second timer is not stopped by timeScale.
        Time.timeScale = 0f;
        this.scene.Frame(0.6f);
        Assert.True(balloon.gameObject.activeSelf);
        this.scene.Frame(0.6f);
        Assert.False(balloon.gameObject.activeSelf);
    }

    [Fact]
    public void EnvironmentEasesFogTowardItsTargetsAndLeavesMinus99Alone()
    {
        ChangeEnvironmentOnEnable environment = this.scene.Add<ChangeEnvironmentOnEnable>("Night", this.scene.root);
        environment.fogEndDistance = 200f;
        environment.fogStartDistance = -99f;
        environment.fogChange = false;
        RenderSettings.fogEndDistance = 100f;
        RenderSettings.fogStartDistance = 7f;
        this.scene.Start();
        // Fog end eases from 100 toward its 200 target and reaches 150 after one 0.05 s frame,
        // half the gap. The start target of -99 is expected to leave the start distance at 7.
        this.scene.Frame(0.05f);
        Assert.Equal(150f, RenderSettings.fogEndDistance, 3);
        Assert.Equal(7f, RenderSettings.fogStartDistance);
        Assert.Equal(0f, RenderSettings.fogColor.r);
    }

    [Fact]
    public void EquipmentsAttachTheSavedWeaponSetParticlesAndScarf()
    {
        // A saved Sword value of 1 selects weaponSets[1]. Find returns only active objects, newest
        // first, and the KamaLeft it finds must differ from the set's own weaponLeft and hang
        // under the costume's left hand.
        PlayerPrefs.SetInt("EQUIPPED_Sword", 1);
        this.scene.Start();
        PlayerCostume costume = this.scene.hero.playerModel.costume;
        GameObject left = GameObject.Find("KamaLeft");
        Assert.NotSame(this.scene.hero.playerModel.equipments.weaponSets[1].weaponLeft, left);
        Assert.Same(costume.leftHand, left.transform.parent);
        // The finish-star particle is expected under the costume's upper body, and the scarf under
        // its scarfParent.
        Assert.Same(costume.characterUpperBody, this.scene.hero.finishStarParticle.transform.parent);
        Assert.Same(costume.scarfParent, this.scene.hero.playerModel.equipments.scarf.transform.parent);
    }

    [Fact]
    public void ShurikenSetIndexIsClamped()
    {
        this.scene.Start();
        CharacterEquipments equipments = this.scene.hero.playerModel.equipments;
        // 5 is expected to give shurikenSets[1] and -1 to give shurikenSets[0], so the index is
        // clamped into the list rather than wrapped.
        equipments.forceShurikenSelect = 5;
        Assert.Same(equipments.shurikenSets[1], equipments.GetShurikenSet());
        equipments.forceShurikenSelect = -1;
        Assert.Same(equipments.shurikenSets[0], equipments.GetShurikenSet());
    }
}
