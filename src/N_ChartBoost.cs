/*
 * A singleton IAds adapter for Chartboost interstitials that tracks readiness itself. The cache
 * callback sets hasAd, ShowAds clears it, and LoadAds asks for caching only while hasAd is false.
 */
using ChartboostSDK;
using UnityEngine;

public class N_ChartBoost : IAds
{


    static N_ChartBoost _instance;


    public static N_ChartBoost Instance()
    {
        if (_instance == null)
        {
            _instance = new N_ChartBoost();
            _instance.ini();

        }

        return _instance;

    }

    public void ini()
    {
        // Subscribed once, because ini runs only when the singleton is created. The location
        // argument is ignored.
        Chartboost.didCacheInterstitial += delegate(CBLocation location)
        {
            hasAd = true;
        };
    }


    public void LoadAds()
    {
        if (IsAviableIntersitial())
        {
            return;
        }
        Chartboost.cacheInterstitial(CBLocation.Default);

    }


    public void ShowAds()
    {
        hasAd = false;
        Chartboost.showInterstitial(CBLocation.Default);
    }


    public bool hasAd=false;

    public bool IsAviableIntersitial()
    {
        return hasAd;
    }
}
