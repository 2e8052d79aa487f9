/*
 * Tests the title screen: cancelling a Twitter post, costume thumbnails, the saved character and
 * its costume, the character and costume buttons, and a store item unlocked from prefs. Most tests
 * set a button field or a pref, call Start, and check titleScreen.currentCharacterId, the hero's
 * costume or PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class TitleTests : SceneTest
{
    [Fact]
    public void CancelTwitterHidesTheAlertAndStopsSending()
    {
        CancelTwitterButton cancel = this.scene.Add<CancelTwitterButton>("Cancel", this.scene.root);
        cancel.twitterButton = this.scene.Add<PostTwitterButton>("Post", this.scene.root);
        cancel.twitterButton.twitterSystem = this.scene.Add<SysTwitter>("Twitter", this.scene.root);
        cancel.twitterButton.twitterSystem.alertText = this.scene.Add<Text>("Alert", cancel.twitterButton.twitterSystem);
        this.scene.Start();
        SysTwitter.IsSending = true;
        // Pressing cancel while IsSending is set is expected to hide the alert text and clear the
        // static IsSending flag.
        cancel.gameObject.SendMessage("OnMouseDown");
        Assert.False(cancel.twitterButton.twitterSystem.alertText.gameObject.activeSelf);
        Assert.False(SysTwitter.IsSending);
    }

    [Fact]
    public void SelectedThumbnailGrowsAndTheOthersShrink()
    {
        CharacterCostumeThumbnail thumbnail = this.scene.Add<CharacterCostumeThumbnail>("Thumbnails", this.scene.titleScreen);
        thumbnail.radio = new SpriteRenderer[] { this.scene.Add<SpriteRenderer>("Ninja", thumbnail), this.scene.Add<SpriteRenderer>("Kunoichi", thumbnail) };
        // The first thumbnail starts at half scale and is expected to grow to 1 after one 0.1 s
        // frame. The second stays at scale 0.5 with alpha 0.5.
        thumbnail.radio[0].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        this.scene.Start();
        this.scene.Frame(0.1f);
        Assert.Equal(1f, thumbnail.radio[0].transform.localScale.x);
        Assert.Equal(0.5f, thumbnail.radio[1].transform.localScale.x);
        Assert.Equal(0.5f, thumbnail.radio[1].color.a);
    }

    [Fact]
    public void SavedCharacterIsSelectedAndWornByTheHero()
    {
        PlayerPrefs.SetInt("EQUIPPED_Character", 2);
        this.scene.Start();
        Assert.Equal(2, this.scene.titleScreen.currentCharacterId);
        PlayerCostume costume = this.scene.hero.playerModel.costume;
        // Saved character 2 makes the hero wear a copy named KunoichiRed(Clone), since the stubs'
        // Instantiate appends "(Clone)" to the name. The copy sits under the player model, with
        // KatanaLeft in its left hand.
        Assert.Equal("KunoichiRed(Clone)", costume.gameObject.name);
        Assert.Same(this.scene.hero.playerModel.transform, costume.transform.parent);
        Assert.Same(costume.leftHand, GameObject.Find("KatanaLeft").transform.parent);
    }

    [Fact]
    public void CharacterButtonMovesItsPanelAndStepsOrJumpsBetweenCharacters()
    {
        this.scene.Start();
        this.scene.characterButton.OnPointerClick(new PointerEventData());
        // A click is expected to put the panel at local y 300.
        Assert.Equal(300f, this.scene.characterButton.panel.localPosition.y);
        // Traced ids: the first press gives 1, saves it and plays "progress"; the next gives 0;
        // with nextCharacter off, the one after gives 2.
        this.scene.characterButton.ChangeTo();
        Assert.Equal(1, PlayerPrefs.GetInt("EQUIPPED_Character"));
        Assert.Equal("progress", this.LastSound());
        this.scene.characterButton.ChangeTo();
        Assert.Equal(0, this.scene.titleScreen.currentCharacterId);
        this.scene.characterButton.nextCharacter = false;
        this.scene.characterButton.ChangeTo();
        Assert.Equal(2, this.scene.titleScreen.currentCharacterId);
        // Setting costumeId to 1 makes the costume named Kunoichi the selected costume in
        // MainCharacterModel.selectedCostume.
        this.scene.characterButton.costumeId = 1;
        this.scene.characterButton.ChangeTo();
        Assert.Equal("Kunoichi", MainCharacterModel.selectedCostume.gameObject.name);
    }

    [Fact]
    public void CostumeButtonStepsCostumesAndShowsOnlyWhenThereIsAnother()
    {
        this.scene.characterButton.costume = true;
        this.scene.Start();
        this.scene.Frame(0.02f);
        // As a costume button, it is expected to stay hidden while character 0 is shown and to
        // appear after switching to 1. Its presses then step 1 → 2 → 1.
        Assert.False(this.scene.characterButton.image.enabled);
        this.scene.titleScreen.ChangeCharacter(1);
        this.scene.Frame(0.02f);
        Assert.True(this.scene.characterButton.image.enabled);
        this.scene.characterButton.ChangeTo();
        Assert.Equal(2, this.scene.titleScreen.currentCharacterId);
        this.scene.characterButton.ChangeTo();
        Assert.Equal(1, this.scene.titleScreen.currentCharacterId);
    }

    [Fact]
    public void AStoreItemSavedAsBoughtIsUnlockedOnWakingAndAPressUsesIt()
    {
        PlayerPrefs.SetInt("ITEM_", 1);
        this.scene.storeButton.useItem = this.scene.Add<UnlockableItem>("Kunoichi", this.scene.storeButton);
        this.scene.storeButton.useItem.characterId = 1;
        this.scene.Start();
        // With ITEM_ saved as 1, waking the item is expected to leave 1000 rubies in the balance,
        // and a press then selects its characterId 1 for the run.
        Assert.Equal(1000, ScoreTable.GetBalance(CurrencyType.Ruby));
        this.scene.storeButton.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(1, RunnerHero.selectedCharacterId);
    }
}
