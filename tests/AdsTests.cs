/*
 * Checks each ad network's interstitial wrapper through the IAds interface, and Monotization,
 * which loads on all of them. The wrappers are shared instances whose state outlives a test, so
 * tests first show any interstitial left loaded and restore any static config they change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// Maps a test name to its wrapper's shared instance; one wrapper is tied to the ads manager's
    /// object, and any unknown name gives N_StartApp.
    /// </summary>
    static IAds Network(string name, MenuScene scene)
    {
        switch (name)
        {
            case "AppLovin": return N_AppLovin.Instance();
            case "Chartboost": return N_ChartBoost.Instance();
            case "Audience Network": return N_FacebookAds.Instance(scene.ads.gameObject);
            case "IronSource": return N_IronSorce.Instance();
            default: return N_StartApp.Instance();
        }
    }

    // The ad SDKs keep their interstitials across tests: show any that an earlier test left loaded.
    static void UseUp(IAds ads)
    {
        if (ads.IsAviableIntersitial())
        {
            ads.ShowAds();
        }
    }

    [Theory]
    [InlineData("AppLovin")]
    [InlineData("Chartboost")]
    [InlineData("Audience Network")]
    [InlineData("IronSource")]
    [InlineData("StartApp")]
    public void A_wrapper_loads_one_interstitial_shows_it_and_asks_for_none_while_one_is_loaded(string name)
    {
        MenuScene scene = MenuScene.Build();
        IAds ads = Network(name, scene);
        Assert.Same(ads, Network(name, scene));
        UseUp(ads);
        Engine.Log.Clear();

        ads.LoadAds();
        // The second call must not request again while an interstitial is loaded, so exactly one
        // request line is expected.
        ads.LoadAds();
        Assert.True(ads.IsAviableIntersitial());
        Assert.Single(Engine.Log, name + ": interstitial requested");

        ads.ShowAds();
        Assert.Contains(name + ": interstitial shown", Engine.Log);
        Assert.False(ads.IsAviableIntersitial());
    }

    [Fact]
    public void Unity_ads_are_ready_once_the_sdk_has_started_and_a_show_uses_the_ad_up()
    {
        MenuScene.Build();
        N_UnityAds ads = N_UnityAds.Instance();
        // The interstitial is ready before any LoadAds, because building the scene starts the SDK.
        Assert.True(ads.IsAviableIntersitial());

        Engine.Log.Clear();

        // LoadAds is expected to log nothing here, so only the show line appears.
        ads.LoadAds();
        ads.ShowAds();

        Assert.Equal(new[] { "Unity Ads: interstitial shown" }, Engine.Log);
        Assert.False(ads.IsAviableIntersitial());
    }

    [Fact]
    public void A_failed_facebook_load_is_logged_and_leaves_no_interstitial()
    {
        MenuScene scene = MenuScene.Build();
        N_FacebookAds ads = N_FacebookAds.Instance(scene.ads.gameObject);
        // Loading and showing first means no interstitial is still loaded when the failing load
        // runs.
        ads.LoadAds();
        ads.ShowAds();
        string placement = AdsConfig.FacebookAdID;
        // The placement ID is static, so it is restored in finally even if the load throws.
        AdsConfig.FacebookAdID = "";
        try
        {
            ads.LoadAds();
        }
        finally
        {
            AdsConfig.FacebookAdID = placement;
        }

        Assert.Contains("facebook error :empty placement ID", Engine.Log);
        Assert.False(ads.IsAviableIntersitial());
    }

    [Fact]
    public void Monotization_loads_an_interstitial_on_all_six_networks()
    {
        MenuScene scene = MenuScene.Build();
        IAds[] networks = new[] { "AppLovin", "Chartboost", "Audience Network", "IronSource", "StartApp" }
            .Select(name => Network(name, scene)).Append(N_UnityAds.Instance()).ToArray();
        // Only the first five are used up, because the sixth wrapper, N_UnityAds, is expected to
        // be ready already.
        foreach (IAds ads in networks.Take(5))
        {
            UseUp(ads);
        }

        Monotization.LoadAds();

        Assert.All(networks, ads => Assert.True(ads.IsAviableIntersitial()));
    }
}
