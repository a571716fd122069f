using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CrossPromoTests
{
    const string Activity = "com.unity3d.player.UnityPlayerActivity";

    /// <summary>Writes a promo feed and a 64x32 PNG header into a new folder; returns the feed's file:// address.</summary>
    static string Feed(string pakagenname)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // Bytes 16-19 and 20-23 hold width 64 and height 32 big-endian, which Texture2D.FromPng
        // reads; no image data follows.
        byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 64, 0, 0, 0, 32, 8, 2, 0, 0, 0 };
        File.WriteAllBytes(Path.Combine(folder, "banner.png"), png);
        string url = new Uri(Path.Combine(folder, "banner.png")).AbsoluteUri;
        File.WriteAllText(Path.Combine(folder, "data"), "{\"bit\":1,\"pakagenname\":\"" + pakagenname + "\",\"url\":\"" + url + "\"}");
        return new Uri(Path.Combine(folder, "data")).AbsoluteUri;
    }

    static bool Shown(MonoBehaviour banner)
    {
        // True when every child is active, and also true for a banner with no children.
        return Enumerable.Range(0, banner.transform.childCount).All(i => banner.transform.GetChild(i).gameObject.activeSelf);
    }

    [Fact]
    public void The_display_call_reaches_the_bridge_once_at_start()
    {
        MenuScene.Build(Feed("com.studio.other"));
        Engine.Frame();
        Engine.Settle();

        Assert.Single(Engine.Log, "AndrodiUnityBrigde.Call(" + Activity + ", q)");
    }

    [Fact]
    public void LogEvent_passes_the_name_to_the_bridge()
    {
        // Reset is used instead of Build because no scene is needed, and the log starts empty.
        Engine.Reset();

        new crosspromo().LogEvent("level started");

        Assert.Equal(new[] { "AndrodiUnityBrigde.LogEvent(" + Activity + ", level started)" }, Engine.Log);
    }

    [Fact]
    public void The_banner_shows_once_the_feed_has_loaded_opens_the_store_page_and_closes()
    {
        MenuScene scene = MenuScene.Build(Feed("com.studio.other"));
        // After one frame the feed has not arrived yet, so the banner stays hidden.
        Engine.Frame();
        Assert.False(Shown(scene.banner));

        Engine.Settle();
        Assert.True(Shown(scene.banner));

        scene.banner.BannerClick();
        Assert.Equal(new[]
        {
            "OpenURL https://play.google.com/store/apps/details?id=com.studio.other",
            "AndrodiUnityBrigde.LogEvent(" + Activity + ", visit app from banner)"
        }, Engine.Log.TakeLast(2));

        scene.banner.close();
        // Find is expected to miss the banner once close has destroyed it.
        Assert.Null(GameObject.Find("crosspromobanner"));
    }

    [Fact]
    public void The_big_banner_puts_the_feed_picture_on_its_button_at_the_picture_size()
    {
        MenuScene scene = MenuScene.Build(Feed("com.studio.other"));
        Engine.Settle();

        Sprite sprite = scene.bigBanner.button.GetComponent<Image>().sprite;
        Assert.True(Shown(scene.bigBanner));
        Assert.Equal((64f, 32f), (sprite.rect.width, sprite.rect.height));

        scene.bigBanner.BannerClick();
        Assert.Equal("AndrodiUnityBrigde.LogEvent(" + Activity + ", visit app from big banner)", Engine.Log.Last());
    }

    [Fact]
    public void Without_a_package_name_a_banner_click_opens_nothing_but_is_logged()
    {
        MenuScene scene = MenuScene.Build(Feed(""));
        Engine.Settle();

        scene.banner.BannerClick();

        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("OpenURL"));
        Assert.Equal("AndrodiUnityBrigde.LogEvent(" + Activity + ", visit app from banner)", Engine.Log.Last());
    }

    [Fact]
    public void Without_a_reachable_feed_the_banners_stay_hidden_and_the_error_is_logged()
    {
        MenuScene scene = MenuScene.Build(new Uri(Path.Combine(Path.GetTempPath(), "no-such-feed", "data")).AbsoluteUri);
        Engine.Settle();

        Assert.False(Shown(scene.banner) || Shown(scene.bigBanner));
        Assert.Equal(2, Engine.Log.Count(l => l.StartsWith("error: ArgumentException: JSON parse error")));
    }
}
