/*
 * Checks the menu UI scripts of the built scene: start-up music and fades, menu navigation and
 * Back, level selection and buying, link buttons, panels and quitting, the in-app button and the
 * video counter. Preferences are set after MenuScene.Build and before the first frame so that
 * start-up code reads them. Engine.Log lines, such as audio plays and opened addresses, serve as
 * the observable results. Engine.Frame runs a single frame to catch fades and typing mid-way, and
 * Engine.Settle lets them finish.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    const string Refusal = "You have to complete the previous level";

    /// <summary>
    /// Returns the objective text of a 0-based level index in group 0, so level n's text is
    /// Objective(n - 1).
    /// </summary>
    static string Objective(int level)
    {
        return GameData.Instance.getSelectedLevel(0, level).getObjective();
    }

    static CanvasGroup Menu(MenuScene scene, string name)
    {
        return scene.ui.Menues.Single(cg => cg.gameObject.name == name);
    }

    static int Played(string clip)
    {
        return Engine.Log.Count(l => l == "AudioSource plays " + clip);
    }

    [Fact]
    public void Start_plays_music_fades_the_main_menu_in_and_types_the_highest_level()
    {
        MenuScene scene = MenuScene.Build();
        // Three levels are unlocked, so the highest is index 2, shown as "Level: 3".
        PlayerPrefs.SetInt("TotalLevels", 3);

        Engine.Frame();
        Assert.Equal(1, Played("MenuMusic"));
        // After one frame the main menu is mid-fade and not yet interactable, and only the first
        // letter of the objective has been typed.
        Assert.InRange(Menu(scene, "MainMenu").alpha, 0.01f, 0.99f);
        Assert.False(Menu(scene, "MainMenu").interactable);
        Assert.Equal(Objective(2).Substring(0, 1), scene.ui.DescriptionTxt.text);
        Assert.Equal("", scene.ui.LevelTxt.text);

        Engine.Settle();
        Assert.True(Menu(scene, "MainMenu").interactable);
        Assert.Equal(20, scene.ui.LevelButtons.Count);
        Assert.Equal(Objective(2), scene.ui.DescriptionTxt.text);
        Assert.Equal("Level: 3", scene.ui.LevelTxt.text);
        Assert.Equal("200", scene.ui.RewardTxt.text);
        Assert.True(scene.ui.GameStartPanel.activeSelf);
    }

    [Fact]
    public void OpenMenu_fades_that_menu_in_hides_the_others_and_clicks()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();

        scene.ui.OpenMenu("Settings");
        Engine.Settle();

        Assert.Equal(2, Played("ButtonClick"));
        Assert.All(scene.ui.Menues, cg => Assert.Equal(cg.gameObject.name == "Settings" ? 1 : 0, cg.alpha));
        Assert.True(Menu(scene, "Settings").interactable);
        Assert.False(Menu(scene, "MainMenu").interactable);
    }

    [Fact]
    public void Music_and_clicks_stay_silent_when_switched_off()
    {
        MenuScene scene = MenuScene.Build();
        // Here 1 means off: with both set, neither music nor clicks may play.
        PlayerPrefs.SetInt("IsMusicOn", 1);
        PlayerPrefs.SetInt("IsSoundOn", 1);
        Engine.Settle();

        scene.ui.settingsPanel_On();

        Assert.Equal(0, Played("MenuMusic") + Played("ButtonClick"));
    }

    /// <summary>
    /// Back from MainMenu leads to ExitMenu, and every other menu goes back to MainMenu.
    /// </summary>
    [Theory]
    [InlineData("ExitMenu", "MainMenu")]
    [InlineData("MainMenu", "ExitMenu")]
    [InlineData("LevelSelection", "MainMenu")]
    [InlineData("Settings", "MainMenu")]
    [InlineData("Store", "MainMenu")]
    public void Back_goes_to_the_menu_before(string from, string to)
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();
        scene.ui.OpenMenu(from);
        Engine.Settle();

        scene.ui.Back();
        Engine.Settle();

        Assert.Equal(to, scene.ui.currentMenu);
        Assert.True(Menu(scene, to).interactable);
    }

    [Fact]
    public void Back_in_a_store_submenu_returns_to_the_categories_first()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();
        scene.ui.OpenMenu("Store");
        // The submenu is opened without settling in between, and Back must leave the submenu
        // before it leaves the store.
        scene.store.OpenSubmenu("Coins");

        scene.ui.Back();
        Engine.Settle();

        Assert.Equal("Store", scene.ui.currentMenu);
        Assert.Equal("Categories", scene.store.currentSubmenu);
        // Categories is the first of the two submenus and is fully visible, while the other is
        // hidden.
        Assert.Equal(new float[] { 1, 0 }, scene.store.Submenus.Select(cg => cg.alpha));

        // currentMenu changes on the call itself, without waiting for frames.
        scene.ui.Back();
        Assert.Equal("MainMenu", scene.ui.currentMenu);
    }

    [Fact]
    public void SelectLevel_types_an_unlocked_level_and_shows_the_start_panel()
    {
        MenuScene scene = MenuScene.Build();
        // Levels 1 and 2 are unlocked; index 0 is level 1, with a reward of 100.
        PlayerPrefs.SetInt("TotalLevels", 2);
        Engine.Settle();

        scene.ui.SelectLevel(0);
        Engine.Settle();

        Assert.Equal(Objective(0), scene.ui.DescriptionTxt.text);
        Assert.Equal("Level: 1", scene.ui.LevelTxt.text);
        Assert.Equal("100", scene.ui.RewardTxt.text);
        Assert.True(scene.ui.GameStartPanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
    }

    [Fact]
    public void SelectLevel_of_the_first_locked_level_is_refused_and_keeps_the_start_panel_hidden()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();

        // With no TotalLevels set, only level 1 is unlocked (TotalLevels reads 1 in a later test),
        // so index 1 is the first locked level and SelectedLevel stays 0.
        scene.ui.SelectLevel(1);
        Engine.Settle();

        Assert.Equal(Refusal, scene.ui.DescriptionTxt.text);
        Assert.False(scene.ui.GameStartPanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
    }

    /// <summary>
    /// Levels 1 to 20, one for each Unlocklevel method.
    /// </summary>
    public static TheoryData<int> Levels = new TheoryData<int>(Enumerable.Range(1, 20));

    [Theory]
    [MemberData(nameof(Levels))]
    public void Unlocklevel_buys_its_level_for_200_cash(int n)
    {
        MenuScene scene = MenuScene.Build();
        PlayerPrefs.SetInt("TotalCash", 250);
        Engine.Settle();

        // Sent by name to Unlocklevel1 through Unlocklevel20, with the level's 0-based index as
        // the argument.
        GameObject.Find("UIManager").SendMessage("Unlocklevel" + n, n - 1);
        Engine.Settle();

        // Exactly one lock is hidden, tagged with the level number; cash goes from 250 to 250 -
        // 200 = 50, and TotalLevels becomes n, even for n = 1.
        Assert.Equal(new[] { n.ToString() }, scene.locks.Where(go => !go.activeSelf).Select(go => go.tag));
        Assert.Equal(n, PlayerPrefs.GetInt("TotalLevels"));
        Assert.Equal(50, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal(Objective(n - 1), scene.ui.DescriptionTxt.text);
        Assert.Equal("Level: " + n, scene.ui.LevelTxt.text);
        Assert.True(scene.ui.GameStartPanel.activeSelf);
    }

    [Fact]
    public void Unlocklevel_without_200_cash_is_refused_and_changes_nothing()
    {
        MenuScene scene = MenuScene.Build();
        // One short of the 200 price.
        PlayerPrefs.SetInt("TotalCash", 199);
        Engine.Settle();

        scene.ui.Unlocklevel4(3);
        Engine.Settle();

        Assert.All(scene.locks, go => Assert.True(go.activeSelf));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalLevels"));
        Assert.Equal(199, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal(Refusal, scene.ui.DescriptionTxt.text);
        Assert.False(scene.ui.GameStartPanel.activeSelf);
    }

    [Fact]
    public void PlayGame_loads_the_loading_scene_and_keeps_the_ads_manager()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();

        scene.ui.PlayGame();
        Engine.Settle();

        Assert.Equal("Loading 1", Engine.SceneName);
        // The menu scripts were destroyed by the scene load and so compare equal to null, while
        // the ads manager is expected to survive the load.
        Assert.True(scene.ui == null);
        Assert.True(scene.ads != null);
        Assert.Same(scene.ads, lansaLor.Ads.AdsManager.Instance);
        Assert.Null(GameObject.Find("Canvas"));
    }

    [Fact]
    public void Link_buttons_open_their_pages_and_share_or_unknown_names_do_nothing()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();
        Engine.Log.Clear();

        // "Share" and lowercase "rateus" are expected to add no line.
        foreach (string button in new[] { "MoreGames", "Rateus", "Privacy", "Share", "rateus" })
        {
            scene.ui.OnButtonClick(button);
        }

        Assert.Equal(new[]
        {
            "OpenURL https://play.google.com/store/apps/developer?id=CalmeLia",
            "OpenURL https://play.google.com/store/apps/details?id=com.studio.menugame",
            "OpenURL https://studio.example/privacy-policy/"
        }, Engine.Log);
    }

    [Fact]
    public void Settings_and_exit_panels_open_and_close_and_quit_ends_the_game()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();

        scene.ui.settingsPanel_On();
        Assert.True(scene.ui.settingsPanel.activeSelf);
        scene.ui.settingsPanel_Off();
        Assert.False(scene.ui.settingsPanel.activeSelf);
        Assert.Equal(3, Played("ButtonClick"));

        scene.ui.exitPanel_On();
        Assert.True(scene.ui.exitPanel.activeSelf);
        scene.ui.exitPanel_Off();
        Assert.False(scene.ui.exitPanel.activeSelf);

        scene.ui.quitApplication();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void The_in_app_button_shows_at_start()
    {
        MenuScene scene = MenuScene.Build();
        // The button stays hidden until Start runs on the first frame.
        Assert.False(scene.purchaser.inappButton.activeSelf);

        Engine.Frame();

        Assert.True(scene.purchaser.inappButton.activeSelf);
    }

    [Fact]
    public void The_video_counter_starts_at_zero_and_is_read_back_afterwards()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Frame();
        Assert.Equal(0, scene.videoTasks.counterValue);
        Assert.True(PlayerPrefs.HasKey("AdsCounter"));

        scene = MenuScene.Build();
        // Set after the second Build but before its first frame, so start-up reads 4 instead of
        // writing 0.
        PlayerPrefs.SetInt("AdsCounter", 4);
        Engine.Frame();
        Assert.Equal(4, scene.videoTasks.counterValue);
    }
}
