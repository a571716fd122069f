// Stand-in for the AppLovin SDK's Unity plugin (class AppLovin): interstitials only, nothing is shown.
public static class AppLovin
{
    static readonly StandInInterstitial interstitial = new StandInInterstitial("AppLovin");

    public static void InitializeSdk()
    {
        interstitial.Init();
    }

    public static void PreloadInterstitial()
    {
        interstitial.Load();
    }

    public static bool HasPreloadedInterstitial()
    {
        return interstitial.Loaded;
    }

    public static void ShowInterstitial()
    {
        interstitial.Show();
    }
}
