/*
 * A singleton IAds adapter over the IronSource agent. Initialization with AdsConfig.IronSource and
 * the interstitial ad unit happens once, at creation. Readiness is asked of the SDK rather than
 * tracked locally.
 */
using UnityEngine;


public class N_IronSorce : IAds {

    static N_IronSorce _instance;


    public static N_IronSorce Instance()
    {
        if (_instance == null)
        {
            _instance = new N_IronSorce();
            _instance.ini();

        }

        return _instance;

    }

    public void ini()
    {

        IronSource.Agent.init(AdsConfig.IronSource, IronSourceAdUnits.INTERSTITIAL);

    }

    public void LoadAds()
    {
        // Avoids a new load while an interstitial is already ready.
        if (IsAviableIntersitial())
        {
            return;
        }
        IronSource.Agent.loadInterstitial();
    }


    public void ShowAds()
    {
        IronSource.Agent.showInterstitial();
    }


    public bool IsAviableIntersitial()
    {
        return IronSource.Agent.isInterstitialReady();
    }
}
