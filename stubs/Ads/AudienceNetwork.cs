// Stand-in for Facebook Audience Network's Unity SDK (namespace AudienceNetwork): an interstitial whose load
// succeeds for a placement ID and fails with an error for an empty one.
using System;
using UnityEngine;

namespace AudienceNetwork
{
    public class InterstitialAd
    {
        readonly StandInInterstitial interstitial;

        public Action InterstitialAdDidLoad;
        public Action<string> InterstitialAdDidFailWithError;

        public InterstitialAd(string placementId)
        {
            interstitial = new StandInInterstitial("Audience Network", !string.IsNullOrEmpty(placementId));
        }

        public void Register(GameObject gameObject)
        {
        }

        public void LoadAd()
        {
            if (interstitial.Load())
            {
                InterstitialAdDidLoad();
            }
            else
            {
                InterstitialAdDidFailWithError("empty placement ID");
            }
        }

        public void Show()
        {
            interstitial.Show();
        }
    }
}
