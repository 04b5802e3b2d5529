/*
 * Drives the main menu through GameManager's button handlers, with each test starting from
 * Play.Menu and a chosen set of saved prefs. The tests cover panel switching, Escape leading each
 * panel back to its parent, the sound setting, train browsing and buying, the coin store and ads,
 * level selection, and loading into a level. Where the code under test only prints, as when
 * opening a page or showing an interstitial, console output is captured and searched. State shared
 * through GameContoller, SoundController, InAppIntegration and PlayerPrefs is read back after each
 * step.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests
{
    /// <summary>
    /// Runs the action with Console.Out swapped for a StringWriter and returns what was written.
    /// The finally block restores the previous writer even if the action throws, because the
    /// console is shared by every later test.
    /// </summary>
    static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { action(); } finally { Console.SetOut(console); }
        return printed.ToString();
    }

    [Fact]
    public void OpeningShowsSavedSoundStateAndCoinLabelsFollowTheTotal()
    {
        // SoundONOFF saved as 1 means sound off, so the button shows the SoundOff sprite and clip
        // 0 starts muted.
        GameManager menu = Play.Menu(("SoundONOFF", 1), ("totalCoin", 40));
        Assert.Equal("SoundOff", menu.SoundButton.GetComponent<Image>().sprite.name);
        Assert.True(SoundController.Static.AllSound[0].mute);
        // The 40 saved coins plus 25 added give 65. The saved total changes at once, and the
        // labels are expected to follow after one frame.
        GameContoller.SharedInstance.AddCoins(25);
        Engine.Frame();
        Assert.Equal("65", menu.TrainSelectionCoinstext.text);
        Assert.Equal("65", menu.InappMenuCointext.text);
        Assert.Equal(65, PlayerPrefs.GetInt("totalCoin"));
    }

    [Fact]
    public void NavigationOpensEachPanelAndBackReturns()
    {
        GameManager menu = Play.Menu();
        // Each button shows one panel, and the asserts check the panel after each step. The
        // sequence ends with Yes on the exit prompt, which sets Engine.Quitting.
        menu.MainMenuSettingButton();
        Assert.True(menu.SettingMenu.activeSelf);
        menu.SettingBackButton();
        menu.MainMenuplayButton();
        Assert.True(menu.trainSelection.activeSelf);
        menu.TrainSelectionSelectButton();
        menu.LevelSelectionBACKButton();
        Assert.True(menu.trainSelection.activeSelf);
        menu.TrainSelectionBACKButton();
        menu.MainMenuExitButton();
        Assert.True(menu.ExitMain.activeSelf);
        menu.ExitMeniNobutton();
        Assert.True(menu.MainMenu.activeSelf);
        Assert.False(menu.ExitMain.activeSelf);
        menu.MainMenuExitButton();
        menu.ExitMeniYesbutton();
        Assert.True(Engine.Quitting);
    }

    [Theory]
    [InlineData("MainMenu", "ExitMain")]
    [InlineData("InappMenu", "trainSelection")]
    [InlineData("LevelSelection", "trainSelection")]
    [InlineData("UnsufficentCoins", "trainSelection")]
    [InlineData("SettingMenu", "MainMenu")]
    public void EscapeLeadsEachPanelToItsParent(string panel, string parent)
    {
        GameManager menu = Play.Menu();
        // Reads a public GameObject field of GameManager by the name given in the theory data.
        GameObject Field(string name) { return (GameObject)typeof(GameManager).GetField(name).GetValue(menu); }
        // All panels are hidden first, so only the tested panel is active when Escape is released.
        menu.DisableAllObject();
        Field(panel).SetActive(true);
        // Escape acts on key release, which the menu reads in the next frame.
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Field(parent).activeSelf);
        Assert.False(Field(panel).activeSelf);
    }

    [Fact]
    public void SoundOffIsSavedSilencesEveryClipAndShowsOnTheButton()
    {
        GameManager menu = Play.Menu();
        // Each press flips SoundONOFF between 1 (off) and 0 (on), mutes or unmutes every clip in
        // SoundController, and swaps the button sprite to match.
        menu.SettingSoundONOFFButton();
        Assert.Equal(1, PlayerPrefs.GetInt("SoundONOFF"));
        Assert.All(SoundController.Static.AllSound, sound => Assert.True(sound.mute));
        Assert.Equal("SoundOff", menu.SoundButton.GetComponent<Image>().sprite.name);
        menu.SettingSoundONOFFButton();
        Assert.Equal(0, PlayerPrefs.GetInt("SoundONOFF"));
        Assert.All(SoundController.Static.AllSound, sound => Assert.False(sound.mute));
        Assert.Equal("SoundOn", menu.SoundButton.GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        GameManager menu = Play.Menu();
        // The link buttons only print their pages here, so their output is captured and searched
        // for each address.
        string printed = Printed(() =>
        {
            menu.SettingPrivecyPolicyButton();
            menu.openFacebookPageURL();
            menu.openGooglePageURL();
        });
        Assert.Contains("http://studio.example/privacy-policy/", printed);
        Assert.Contains("https://www.facebook.com/examplestudiopage/", printed);
        Assert.Contains("https://plus.google.com/000000000000000000000", printed);
    }

    [Fact]
    public void BrowsingWrapsAndShowsEachTrain()
    {
        GameManager menu = Play.Menu();
        menu.MainMenuplayButton();
        // Previous from train 0 wraps to the last index, 4, named Sibirjak. Two presses of Next
        // then go 4, 0, 1 and land on Palatino Express, priced 1000 and not owned, so Buy shows
        // instead of Play.
        menu.TrainSelectionPrvButton();
        Assert.Equal(4, GameManager.PlayerIndex);
        Assert.Equal("Sibirjak", menu.PlayerNameText.text);
        Assert.True(menu.Train_AllEngine[4].activeSelf);
        Assert.False(menu.Train_AllEngine[0].activeSelf);
        menu.TrainSelectionNextButton();
        menu.TrainSelectionNextButton();
        Assert.Equal("Palatino Express", menu.PlayerNameText.text);
        Assert.Equal("1000 COINS ", menu.PlayerPriceDisplayText.text);
        Assert.True(menu.TrainSeletionBuyButtion.activeSelf);
        Assert.False(menu.TrainSeletionPlayButtion.activeSelf);
    }

    [Fact]
    public void BuyingATrainChargesItAndOffersPlay()
    {
        // With 1500 coins, No on the pop-up changes nothing. Yes charges 1000, leaving 500, saves
        // train 1 as purchased, and swaps Buy for Play with a blank price.
        GameManager menu = Play.Menu(("totalCoin", 1500));
        menu.MainMenuplayButton();
        menu.TrainSelectionNextButton();
        menu.TrainSelectionBuyButton();
        Assert.True(menu.buyPopUp.activeSelf);
        menu.BuypoupNoButton();
        Assert.Equal(1500, GameContoller.SharedInstance.totalCoin);
        menu.TrainSelectionBuyButton();
        menu.BuypoupYesButton();
        Assert.Equal(500, GameContoller.SharedInstance.totalCoin);
        Assert.Equal(1, PlayerPrefs.GetInt("isPlayer1Purchased"));
        Assert.True(menu.trainSelection.activeSelf);
        Assert.True(menu.TrainSeletionPlayButtion.activeSelf);
        Assert.False(menu.TrainSeletionBuyButtion.activeSelf);
        Assert.Equal(" ", menu.PlayerPriceDisplayText.text);
    }

    [Fact]
    public void NotEnoughCoinsLeadsToTheCoinStoreAndBack()
    {
        // 999 is one short of the 1000 price, so Buy opens the insufficient-coins panel instead of
        // the pop-up. OK leads to the coin store, whose Back returns to train selection without
        // spending.
        GameManager menu = Play.Menu(("totalCoin", 999));
        menu.MainMenuplayButton();
        menu.TrainSelectionNextButton();
        menu.TrainSelectionBuyButton();
        Assert.True(menu.UnsufficentCoins.activeSelf);
        Assert.False(menu.buyPopUp.activeSelf);
        menu.UnsufficentCoinsOkButton();
        Assert.True(menu.InappMenu.activeSelf);
        menu.InappBackButton();
        Assert.True(menu.trainSelection.activeSelf);
        Assert.Equal(999, GameContoller.SharedInstance.totalCoin);
    }

    [Fact]
    public void CoinStoreAnswersUnpaidAndAPaidAnswerAddsCoinsAndConsumes()
    {
        GameManager menu = Play.Menu();
        InAppIntegration store = InAppIntegration.SharedInstance;
        // While subscriptions are unsupported, product 2 is reported unavailable. Once they are
        // supported, the purchase is expected to fail and pay nothing.
        menu.purchaseproduct(2);
        Assert.True(menu.isProductNotAvailable);
        store.isSubscriptionsSupported = true;
        menu.purchaseproduct(2);
        Assert.True(menu.isPurchaseNotSuccess);
        Assert.False(store.InAppPurchaseSuccess);
        Assert.Equal(0, GameContoller.SharedInstance.totalCoin);
        // A success event for product 4 pays 3000 coins, records purchaseID 3 and saves 2 under
        // the product's _State key.
        store.InAppSuccessEvent(InAppIntegration.IN_APP_PRODUCT_ID_4);
        Assert.Equal(3000, GameContoller.SharedInstance.totalCoin);
        Assert.Equal(3, menu.purchaseID);
        Assert.Equal(2, PlayerPrefs.GetInt(InAppIntegration.IN_APP_PRODUCT_ID_4 + "_State"));
    }

    [Fact]
    public void StoreIdsOutsideOneToFourStartNothing()
    {
        GameManager menu = Play.Menu();
        InAppIntegration.SharedInstance.isSubscriptionsSupported = true;
        // Id 5 is out of range, so neither failure flag is raised, showing that no purchase began.
        menu.purchaseproduct(5);
        Assert.False(menu.isPurchaseNotSuccess);
        Assert.False(menu.isProductNotAvailable);
    }

    [Fact]
    public void AdsShowAndARewardedAdGivesTenCoins()
    {
        GameManager menu = Play.Menu();
        // The interstitial is only printed, while a rewarded ad pays 10 coins from a total of
        // zero.
        Assert.Contains("interstitial", Printed(menu.showInterstitial));
        menu.showRewarded();
        Assert.Equal(10, GameContoller.SharedInstance.totalCoin);
    }

    [Fact]
    public void LevelSelectShowsUnlockedLevelsAndEarnedStars()
    {
        // With UnlockedLevelNo at 3, Levels[2] is unlocked and Levels[3] is not. The two saved
        // star keys are expected to light Stars 0 and 29 and leave Stars 1 off.
        GameManager menu = Play.Menu(("UnlockedLevelNo", 3), ("Level2Star1", 1), ("Level1Star3", 1));
        menu.TrainSelectionSelectButton();
        Assert.True(menu.Levels[2].GetComponent<LeveSelectionManage>().unlockedButton.activeSelf);
        Assert.False(menu.Levels[3].GetComponent<LeveSelectionManage>().unlockedButton.activeSelf);
        // activeInHierarchy also requires the star's parents to be active, so this checks that the
        // star is visible, not only switched on.
        Assert.True(menu.Stars[0].activeInHierarchy);
        Assert.True(menu.Stars[29].activeInHierarchy);
        Assert.False(menu.Stars[1].activeSelf);
    }

    [Fact]
    public void LevelSelectAfterTheLastLevelIsFinishedShowsAllLevelsAndStars()
    {
        // Finishing level 25 with 61 points raises UnlockedLevelNo to 26, so every level entry
        // must be unlocked. The 61 points light Stars 72 but not 73.
        InGameControler game = Play.Driving(25, ("UnlockedLevelNo", 25));
        game.XPAmount = 61;
        game.LevelComplitedMenu();
        // The fail screen's main-menu button is used to leave, and a frame later the menu scene
        // and its GameManager are loaded.
        game.LevelFailedMainmenuButton();
        Engine.Frame();
        GameManager menu = GameManager.SharedInstance;
        menu.TrainSelectionSelectButton();
        Assert.Equal(26, GameContoller.SharedInstance.UnlockedLevelNo);
        Assert.All(menu.Levels, level => Assert.True(level.GetComponent<LeveSelectionManage>().unlockedButton.activeSelf));
        Assert.True(menu.Stars[72].activeInHierarchy);
        Assert.False(menu.Stars[73].activeSelf);
    }

    [Fact]
    public void StartingALevelShowsOneTipThenLoadsTheLevel()
    {
        GameManager menu = Play.Menu();
        // Train 3 and level 3, passed as text, go through the loading panel showing exactly one
        // tip. After 2.1 s, scene 1 is loaded and shows objective 2 and mesh 17.
        GameManager.PlayerIndex = 3;
        menu.LevelSelectionPlayButton("3");
        Engine.Frame();
        Assert.True(menu.LoadingMenu.activeSelf);
        Assert.Single(loadingScript.Instance.TipsObjects, tip => tip.activeSelf);
        Engine.Run(2.1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(3, GameContoller.SharedInstance.CurrentLevelNo);
        Assert.True(InGameControler.Instance.LevelObjectiveAllLevels[2].activeSelf);
        Assert.True(InGameControler.Instance.PlayerAllMeshObjs[17].activeSelf);
    }

    [Fact]
    public void MouseDragTurnsTheShowroomCamera()
    {
        Play.Menu();
        // Found through the stub's FindObjectOfType, which returns the first live instance on an
        // active object.
        CameraController camera = (CameraController)UnityEngine.Object.FindObjectOfType(typeof(CameraController));
        Engine.Frame();
        Assert.Equal(0, camera.transform.eulerAngles.y);
        // A 10-unit horizontal drag should turn the yaw past 10 degrees within a second. During
        // the next second it should stay within 0.5 degrees, so the turn stops rather than
        // continuing.
        Engine.Drag(10, 0);
        Engine.Run(1);
        float turned = camera.transform.eulerAngles.y;
        Assert.True(turned > 10);
        Engine.Run(1);
        Assert.Equal(turned, camera.transform.eulerAngles.y, 0.5f);
        // A vertical drag turns the z angle negative, past -10.
        Engine.Drag(0, 10);
        Engine.Run(1);
        Assert.True(camera.transform.eulerAngles.z < -10);
    }
}
