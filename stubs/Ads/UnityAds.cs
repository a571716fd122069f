// Stand-in for Unity Ads (UnityEngine.Advertisements): once the host initializes it with a game ID, as Unity's
// built-in ads extension does at start, it caches an ad by itself; a show uses it up.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static readonly StandInInterstitial interstitial = new StandInInterstitial("Unity Ads");

        public static void Initialize(string gameId, bool testMode)
        {
            if (!string.IsNullOrEmpty(gameId))
            {
                interstitial.Init();
                interstitial.Load();
            }
        }

        public static bool IsReady()
        {
            return interstitial.Loaded;
        }

        public static void Show()
        {
            interstitial.Show();
        }
    }
}
