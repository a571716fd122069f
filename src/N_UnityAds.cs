/*
 * Adapts Unity Advertisements to IAds. Loading is left to the SDK, so LoadAds does nothing, and
 * availability is read from Advertisement.IsReady on each call.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class N_UnityAds : IAds
{


    static N_UnityAds _instance;


    public static N_UnityAds Instance()
    {
        if (_instance == null)
        {
            _instance = new N_UnityAds();
            _instance.ini();

        }

        return _instance;

    }

    public void ini()
    {
    }


    public void LoadAds()
    {

    }

    public void ShowAds()
    {
        Advertisement.Show();
    }

    bool hasAd = false;

    public bool IsAviableIntersitial()
    {
        // Refreshes the cached flag from the SDK every time it is asked.
        hasAd = Advertisement.IsReady();
        return hasAd;
    }
}
