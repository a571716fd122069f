/*
 * A singleton IAds adapter for StartApp interstitials. LoadAds passes a listener whose onReceiveAd
 * sets hasAd on the singleton, and ShowAds clears the flag before showing. A failed load leaves
 * hasAd false, so the next LoadAds tries again.
 */
using StartApp;
using UnityEngine;

public class N_StartApp : IAds
{

    static N_StartApp _instance;


    public static N_StartApp Instance()
    {
        if (_instance == null)
        {
            _instance = new N_StartApp();
            _instance.ini();

        }

        return _instance;

    }

    public void ini()
    {


        StartAppWrapper.init();

    }

    /// <summary>
    /// Both listeners are created once per instance and reused for every load and show.
    /// </summary>
    StartAppWrapper.AdEventListener LoadLisner = new startAppLoadAdsCallBacks();

    StartAppWrapper.AdDisplayListener ShowLisner = new startAppDisplayAdsCallBacks();

    public bool hasAd = false;

    public void LoadAds()
    {
        if (IsAviableIntersitial())
        {
            return;
        }
        StartAppWrapper.loadAd(LoadLisner);
    }


    public void ShowAds()
    {
        hasAd = false;
        StartAppWrapper.showAd(ShowLisner);
    }

    public bool IsAviableIntersitial()
    {
        return hasAd;
    }
}


class startAppLoadAdsCallBacks : StartAppWrapper.AdEventListener
{
    public void onReceiveAd()
    {
        // Reaches the flag through Instance(), which creates and initializes the singleton if none
        // exists yet.
        N_StartApp.Instance().hasAd = true;
    }

    public void onFailedToReceiveAd()
    {

    }






}


class startAppDisplayAdsCallBacks : StartAppWrapper.AdDisplayListener
{
    public void adHidden()
    {
    }

    public void adDisplayed()
    {
    }

    public void adClicked()
    {
    }
}
