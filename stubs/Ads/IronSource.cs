// Stand-in for the IronSource SDK's Unity plugin (IronSource.Agent, IronSourceAdUnits): init with an app key
// and the interstitial unit makes interstitials loadable.
using System.Linq;

public class IronSource
{
    public static readonly IronSource Agent = new IronSource();

    readonly StandInInterstitial interstitial = new StandInInterstitial("IronSource");

    public void init(string appKey, params string[] adUnits)
    {
        if (!string.IsNullOrEmpty(appKey) && adUnits.Contains(IronSourceAdUnits.INTERSTITIAL))
        {
            interstitial.Init();
        }
    }

    public void loadInterstitial()
    {
        interstitial.Load();
    }

    public bool isInterstitialReady()
    {
        return interstitial.Loaded;
    }

    public void showInterstitial()
    {
        interstitial.Show();
    }
}

public static class IronSourceAdUnits
{
    public const string INTERSTITIAL = "interstitial";
}
