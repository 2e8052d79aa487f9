/*
 * Tests store buttons on the shared scene: filling a button's UI from its item, pressing buttons
 * unpaid and paid, equipping a weapon, and buying dioramas with rubies. Results are read from
 * ScoreTable balances, saved PlayerPrefs and the name of the last sound played.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : SceneTest
{
    [Fact]
    public void UpdateUIShowsTheItemAndTheButtonsPrice()
    {
        BuyButtonStore button = this.scene.storeButton;
        // The icon and labels are created as children of the button itself. UpdateUI then copies
        // the item's sprite, name and description, and the button's own price string, into them.
        button.icon = this.scene.Add<Image>("Icon", button);
        button.displayName = this.scene.Add<Text>("Name", button);
        button.displayDescription = this.scene.Add<Text>("Description", button);
        button.displayCurrency = this.scene.Add<Text>("Price", button);
        button.buyItem.icon = new Sprite();
        button.buyItem.displayName = "Ruby pack";
        button.buyItem.displayDescription = "1000 rubies";
        button.price = "1.99";
        button.UpdateUI();
        Assert.Same(button.buyItem.icon, button.icon.sprite);
        Assert.Equal("Ruby pack", button.displayName.text);
        Assert.Equal("1000 rubies", button.displayDescription.text);
        Assert.Equal("1.99", button.displayCurrency.text);
    }

    [Fact]
    public void AnUnpaidIAPPressGrantsNothingAndRubyAndSakuraItemsShowTheirAlert()
    {
        this.scene.Start();
        // With answersPaid false from the base constructor, a press grants no rubies and plays
        // "wrong". Calling Buy with the Ruby type shows alertRubies but not alertSakura, and Buy
        // with Sakura then shows alertSakura.
        this.scene.storeButton.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(0, ScoreTable.GetBalance(CurrencyType.Ruby));
        Assert.Equal("wrong", this.LastSound());
        Assert.False(this.scene.storeButton.alertRubies.activeSelf);
        this.scene.storeButton.currencyType = CurrencyType.Ruby;
        this.scene.storeButton.Buy();
        Assert.True(this.scene.storeButton.alertRubies.activeSelf);
        Assert.False(this.scene.storeButton.alertSakura.activeSelf);
        this.scene.storeButton.currencyType = CurrencyType.Sakura;
        this.scene.storeButton.Buy();
        Assert.True(this.scene.storeButton.alertSakura.activeSelf);
    }

    [Fact]
    public void EquipmentButtonEquipsSavesAndShowsUsedWhileTheOthersShowEquip()
    {
        BuyEquipment katana = this.scene.Add<BuyEquipment>("KatanaButton", this.scene.root);
        katana.textMesh = this.scene.Add<TextMesh>("Label", katana);
        this.scene.Start();
        // The press saves EQUIPPED_Sword as 1 and labels this button "Used". After one frame, the
        // other equipment button reads "Equip".
        this.scene.equipmentButton.gameObject.SendMessage("OnMouseDown");
        this.scene.Frame(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("EQUIPPED_Sword"));
        Assert.Equal("Used", this.scene.equipmentButton.textGui.text);
        Assert.Equal("Equip", katana.textMesh.text);
    }

    [Fact]
    public void BuyIAPGrantsItsRewardAndAPaidPurchaseGrantsItThroughTheListener()
    {
        this.scene.Start();
        // A Keys item bought directly grants 1000 keys and plays "okay". With answersPaid on, a
        // press on the button grants 1000 rubies.
        this.scene.storeButton.buyItem.currencyType = CurrencyType.Keys;
        this.scene.storeButton.buyItem.Buy();
        Assert.Equal(1000, ScoreTable.GetBalance(CurrencyType.Keys));
        Assert.Equal("okay", this.LastSound());
        this.scene.storeButton.buyItem.currencyType = CurrencyType.Ruby;
        InAppBilling.answersPaid = true;
        this.scene.storeButton.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(1000, ScoreTable.GetBalance(CurrencyType.Ruby));
    }

    [Fact]
    public void DioramaButtonBuysTheNextDioramaAndRefusesWhenShortOrNoneIsLeft()
    {
        AwardCamera awardCamera = this.scene.Add<AwardCamera>("AwardCamera", this.scene.root);
        awardCamera.dioramas = new GameObject[] { this.scene.Child("Temple", awardCamera), this.scene.Child("Bridge", awardCamera) };
        awardCamera.dioramas[0].SetActive(false);
        awardCamera.dioramas[1].SetActive(false);
        BuyButtonDiorama button = this.scene.Add<BuyButtonDiorama>("BuyDiorama", awardCamera);
        button.awardCamera = awardCamera;
        this.scene.Start();
        // 700 rubies less the first diorama's price leaves 200, so that price is 500. The second
        // press, with only 200, is refused with "wrong" and Bridge stays off.
        ScoreTable.ForceAddCollectable(700);
        button.BuyDioramaButtonPressed();
        Assert.True(awardCamera.dioramas[0].activeSelf);
        Assert.Equal(200, ScoreTable.GetBalance(CurrencyType.Ruby));
        button.BuyDioramaButtonPressed();
        Assert.False(awardCamera.dioramas[1].activeSelf);
        Assert.Equal("wrong", this.LastSound());
        // With DIORAMA_1 saved as owned, a further press leaves the 200 + 1000 = 1200 rubies
        // untouched, because no diorama is left to buy.
        PlayerPrefs.SetInt("DIORAMA_1", 1);
        ScoreTable.ForceAddCollectable(1000);
        button.BuyDioramaButtonPressed();
        Assert.Equal(1200, ScoreTable.GetBalance(CurrencyType.Ruby));
    }
}
