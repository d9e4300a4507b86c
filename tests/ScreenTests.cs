/*
 * Drives the menu screens through clicks, key presses and events, then checks which screens show,
 * which objects are active and what GameData saved. Each test starts with the help screen open
 * because a fresh player is on the first game. The tests cover help paging, the settings options,
 * the shop tabs, the quit dialog, the loading overlay's timeout and how bad commands are handled.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menus: help, settings, shop, quit dialog and the loading overlay.
/// </summary>
public class ScreenTests : SceneTest
{
    [Fact]
    public void HelpShowsOnTheFirstGameUntilTheLastPageAndWrapsFromTheMenu()
    {
        // Help has three pages, HelpDisplays0 to HelpDisplays2. On the first game, NextBtn on the
        // last page closes it and clears FirstGame.
        Assert.True(Showing("HelpView"));
        Assert.True(Active("HelpView/HelpDisplays0"));
        Run("click HelpView/NextBtn", "click HelpView/NextBtn");
        Assert.True(Active("HelpView/HelpDisplays2"));
        Assert.False(Active("HelpView/HelpDisplays0"));
        Run("click HelpView/NextBtn");
        Assert.False(Showing("HelpView"));
        Assert.False(GameData.FirstGame);

        // When opened from the menu, three Next clicks wrap back to the first page instead of
        // closing, so only CloseBtn shuts it.
        Run("click MainMenu/HelpBtn", "click HelpView/NextBtn", "click HelpView/NextBtn", "click HelpView/NextBtn");
        Assert.True(Showing("HelpView"));
        Assert.True(Active("HelpView/HelpDisplays0"));
        Run("click HelpView/CloseBtn");
        Assert.False(Showing("HelpView"));
    }

    [Fact]
    public void SettingsChooseControlsSwitchesAndLanguageThenConfirmReturns()
    {
        Run("click MainMenu/ControlSelectBtn");
        Assert.True(Showing("SettingMenu"));
        Assert.False(Showing("MainMenu"));
        // The left control option is selected at first. MidBtn sets ControlType.Button and moves
        // the highlight, and RightBtn sets SwipeNoBack and leaves Mid at half alpha.
        Assert.True(Find("SettingMenu/LeftSelected").GetComponent<Image>().enabled);

        Run("click SettingMenu/MidBtn");
        Assert.Equal((int)ControlType.Button, GameData.ControlType);
        Assert.True(Find("SettingMenu/MidSelected").GetComponent<Image>().enabled);
        Assert.False(Find("SettingMenu/LeftSelected").GetComponent<Image>().enabled);
        Run("click SettingMenu/RightBtn");
        Assert.Equal((int)ControlType.SwipeNoBack, GameData.ControlType);
        Assert.Equal(0.5f, Find("SettingMenu/Mid").GetComponent<Image>().color.a);

        Assert.True(AppMgr.Instance.SoundMgr.IsBgmPlaying);
        // The music switch stops the background music and shows its closed icon, and a second
        // click starts the music again. The effects switch clears its saved flag and shows its own
        // closed icon.
        Run("click SettingMenu/BGMSetBtn");
        Assert.False(GameData.BgmSwitch);
        Assert.False(AppMgr.Instance.SoundMgr.IsBgmPlaying);
        Assert.True(Active("SettingMenu/BGMCloseObj"));
        Run("click SettingMenu/BGMSetBtn", "click SettingMenu/SoundEffectBtn");
        Assert.True(AppMgr.Instance.SoundMgr.IsBgmPlaying);
        Assert.False(GameData.SoundEffectSwitch);
        Assert.True(Active("SettingMenu/SoundCloseObj"));

        Assert.False(Active("SettingMenu/LangSelectPanel"));
        // The language panel opens from LangBtn and closes once a language is chosen. Choosing
        // French updates the label and saves "fr".
        Run("click SettingMenu/LangBtn");
        Assert.True(Active("SettingMenu/LangSelectPanel"));
        Run("click SettingMenu/LangFrBtn");
        Assert.Equal("Français", Text("SettingMenu/currLangTxt"));
        Assert.Equal("fr", GameData.CurrentLang);
        Assert.False(Active("SettingMenu/LangSelectPanel"));

        Run("click SettingMenu/ConfirmBtn");
        Assert.False(Showing("SettingMenu"));
        Assert.True(Showing("MainMenu"));
    }

    [Fact]
    public void SwitchesStartFromTheSavedState()
    {
        // The engine is reset so the scene is built after SoundEffectSwitch is saved as 0. The
        // effects switch therefore starts closed, and one click turns it on.
        Engine.Reset();
        PlayerPrefs.SetInt("SoundEffectSwitch", 0);
        Program.Start();
        Assert.True(Active("SettingMenu/SoundCloseObj"));
        Assert.False(Active("SettingMenu/SoundOpenObj"));
        Run("click MainMenu/ControlSelectBtn", "click SettingMenu/SoundEffectBtn");
        Assert.True(GameData.SoundEffectSwitch);
    }

    [Fact]
    public void ShopOpensOnTheSkinTabShowsGoldOnTheGemTabAndCloses()
    {
        Run("click MainMenu/ShopBtn");
        Assert.True(Showing("ShopView"));
        // The shop opens on tab 0 with the gold shop hidden. Tab 1 shows four products, the first
        // priced $0.99 for 1000 gold.
        Assert.True(Find("ShopView/ChooseTag/Tags0").GetComponent<TagMenuItem>().IsChosen);
        Assert.False(Showing("GoldShopView"));

        Run("click ShopView/ChooseTag/Tags1");
        Assert.True(Find("ShopView/ChooseTag/Tags1").GetComponent<TagMenuItem>().IsChosen);
        Assert.False(Find("ShopView/ChooseTag/Tags0").GetComponent<TagMenuItem>().IsChosen);
        Assert.True(Showing("GoldShopView"));
        var products = Find("GoldShopView/ContentTrans").transform;
        Assert.Equal(4, products.childCount);
        Assert.Equal("$0.99", products.GetChild(0).Find("PriceText").GetComponent<Text>().text);
        Assert.Equal("1000", products.GetChild(0).Find("GoldText").GetComponent<Text>().text);

        Run("click ShopView/ChooseTag/Tags0");
        Assert.False(Showing("GoldShopView"));
        // Closing the shop while tab 1 is chosen also hides the gold shop and returns to the menu.
        Run("click ShopView/ChooseTag/Tags1", "click ShopView/CloseBtn");
        Assert.False(Showing("ShopView"));
        Assert.False(Showing("GoldShopView"));
        Assert.True(Showing("MainMenu"));
    }

    [Fact]
    public void EscapeOpensTheQuitDialogCancelClosesConfirmQuits()
    {
        // Escape opens the quit dialog, Cancel closes it, and confirming prints a line containing
        // Quit.
        Run("key escape");
        Assert.True(Showing("QuitGameView"));
        Run("click QuitGameView/CancelBtn");
        Assert.False(Showing("QuitGameView"));
        Run("key escape");
        Assert.Contains("Quit", Output("click QuitGameView/ConfirmBtn"));
    }

    [Fact]
    public void LoadingOverlayTimesOutAfterEightSecondsWithAToast()
    {
        // The overlay lasts up to eight seconds: it still shows at 7.5 s, and at 8.5 s it is gone
        // and a timeout toast shows, which hides within 2.5 s. Turning loading off at 5 s cancels
        // the timeout, so no toast follows.
        Run("event NetLoading true", "wait 7.5");
        Assert.True(Showing("NetLoadingView"));
        Run("wait 1");
        Assert.False(Showing("NetLoadingView"));
        Assert.True(Showing("ToastView"));
        Assert.Equal("Network connection timeout", Text("ToastView/ToastText"));
        Run("wait 2.5");
        Assert.False(Showing("ToastView"));

        Run("event NetLoading true", "wait 5", "event NetLoading false", "wait 5");
        Assert.False(Showing("NetLoadingView"));
        Assert.False(Showing("ToastView"));
    }

    [Fact]
    public void WrongInputPrintsAnErrorAndChangesNothing()
    {
        // The four inputs are an unknown button, a button on a screen that is not showing, an
        // unknown event and an unknown command. They give four "error:" lines, and the menu stays
        // up.
        var output = Output("click MainMenu/NoSuchBtn", "click ShopView/CloseBtn", "event NoSuchEvent", "jump");
        Assert.Equal(4, output.Split("error:").Length - 1);
        Assert.True(Showing("MainMenu"));
    }
}
