/*
 * Checks the ads manager that MenuScene.Build sets up: one surviving instance, screen hooks
 * silenced by the ShowAds preference, dialogue and loading copies parented under a chosen canvas,
 * start-up logging, and screenshot shares that wait for the frame's end. Each test clears
 * Engine.Log just before the step it checks.
 */
using System.Linq;
using lansaLor.Ads;
using UnityEngine;
using Xunit;

public class AdsManagerTests
{
    /// <summary>
    /// There are six hooks, but the switched-on run expects only five lines, because
    /// OnCompleteScreen is expected to log nothing.
    /// </summary>
    static readonly string[] Hooks = { "OnLoadingScreen", "OnCompleteScreen", "OnFailedScreen", "OnPauseScreen", "OnCommonButtons", "OnSettingScreen" };

    [Fact]
    public void The_first_ads_manager_is_kept_and_a_later_copy_destroys_itself()
    {
        MenuScene scene = MenuScene.Build();

        // AddComponent awakens the new object at once, so by the next line the copy is expected to
        // have destroyed its own object, which then compares equal to null.
        AdsManager copy = new GameObject("AdsManager copy").AddComponent<AdsManager>();

        Assert.True(copy.gameObject == null);
        Assert.Same(scene.ads, AdsManager.Instance);
        Assert.Equal(1, PlayerPrefs.GetInt("ShowAds"));
    }

    [Fact]
    public void Screen_hooks_return_at_once_when_ads_are_switched_off()
    {
        MenuScene scene = MenuScene.Build();
        PlayerPrefs.SetInt("ShowAds", 0);
        Engine.Log.Clear();
        foreach (string hook in Hooks)
        {
            scene.ads.gameObject.SendMessage(hook);
        }
        Assert.Empty(Engine.Log);

        PlayerPrefs.SetInt("ShowAds", 1);
        foreach (string hook in Hooks)
        {
            scene.ads.gameObject.SendMessage(hook);
        }
        Assert.Equal(new[] { "loading:  Ads", "Failed:  Ads", "Pause Menu:  Ads", "Common:  Ads", "Settings Menu:  Ads" }, Engine.Log);
    }

    [Fact]
    public void Dialogue_box_and_loading_copies_go_under_the_canvas_given_and_the_scene_named_loads()
    {
        MenuScene scene = MenuScene.Build();
        GameObject canvas = new GameObject("GameCanvas");

        // This is set before the two show calls, and the canvas's children are expected in the
        // order of those calls.
        scene.ads.setCanvasParent(canvas);
        scene.ads.ShowDialogueBox("Title", "Text");
        scene.ads.showLoading("Loading 1");

        Assert.Equal(new[] { "DialogueBox(Clone)", "Loading(Clone)" },
            Enumerable.Range(0, canvas.transform.childCount).Select(i => canvas.transform.GetChild(i).gameObject.name));
        // The scene change is expected only once frames have run, not straight after showLoading.
        Engine.Settle();
        Assert.Equal("Loading 1", Engine.SceneName);
    }

    [Fact]
    public void StartUnityAds_logs_the_game_id_or_the_error_for_an_empty_one()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Log.Clear();

        scene.ads.StartUnityAds();
        scene.ads.UnityAds_ID = "";
        scene.ads.StartUnityAds();

        Assert.Equal(new[]
        {
            "Initialize Unity Ads using Game ID YOUR_UNITY_GAME_ID with Test Mode enabled.",
            "error: Failed to initialize Unity Ads. Game ID is null or empty."
        }, Engine.Log);
    }

    [Fact]
    public void Screenshot_sharing_captures_the_whole_screen_after_the_frame()
    {
        MenuScene scene = MenuScene.Build();
        Engine.Settle();
        Engine.Log.Clear();
        foreach (AdsManager.typeOfSharing type in new[] { AdsManager.typeOfSharing.Native_ScreenShot,
            AdsManager.typeOfSharing.Facebook_ScreenShot, AdsManager.typeOfSharing.Twitter_ScreenShot, AdsManager.typeOfSharing.Native_Text })
        {
            scene.ads.ShareType = type;
            scene.ads.Share();
        }
        // ReadPixels logs whether or not it is called at the frame's end, so an empty log shows
        // that no share read the screen during the call itself.
        Assert.Empty(Engine.Log);

        Engine.Frame();

        // One read is expected per screenshot type and none for Native_Text; ReadPixels logs this
        // line only inside the end-of-frame phase, at the stub's 720x1280 screen.
        Assert.Equal(Enumerable.Repeat("Texture2D read 720x1280 pixels of the screen", 3), Engine.Log);
    }
}
