// Stand-in for the Chartboost SDK's Unity plugin (namespace ChartboostSDK): it starts from its settings, so a
// cache request fills the interstitial and raises the cached-interstitial event at once.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        static readonly StandInInterstitial interstitial = new StandInInterstitial("Chartboost", true);

        public static event Action<CBLocation> didCacheInterstitial;

        public static void cacheInterstitial(CBLocation location)
        {
            if (interstitial.Load() && didCacheInterstitial != null)
            {
                didCacheInterstitial(location);
            }
        }

        public static void showInterstitial(CBLocation location)
        {
            interstitial.Show();
        }
    }
}
