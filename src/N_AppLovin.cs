/*
 * A lazily created singleton maps AppLovin interstitial calls onto IAds. The SDK is initialized
 * once, on the first Instance() call, and readiness is always asked of the SDK.
 */
using UnityEngine;



public class N_AppLovin : IAds
{

    static N_AppLovin _instance;


    public static N_AppLovin Instance()
    {
        if (_instance == null)
        {
            _instance = new N_AppLovin();
            _instance.ini();

        }

        return _instance;

    }

    public void ini()
    {

        AppLovin.InitializeSdk();

    }

    public void LoadAds()
    {
        // Skips the preload request while an interstitial is already waiting.
        if (IsAviableIntersitial())
        {
            return;
        }
        AppLovin.PreloadInterstitial();
    }

    public void ShowAds()
    {
        AppLovin.ShowInterstitial();
    }


    public bool IsAviableIntersitial()
    {
        return AppLovin.HasPreloadedInterstitial();
    }
}
