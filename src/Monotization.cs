using lansaLor.Ads;

/// <summary>
/// Asks every ad network for an interstitial. Facebook's ads register the persistent AdsManager's object.
/// </summary>
public class Monotization
{
    public static void LoadAds()
    {
        IAds[] networks =
        {
            N_AppLovin.Instance(),
            N_ChartBoost.Instance(),
            N_FacebookAds.Instance(AdsManager.Instance.gameObject),
            N_IronSorce.Instance(),
            N_StartApp.Instance(),
            N_UnityAds.Instance()
        };

        foreach (IAds ads in networks)
        {
            ads.LoadAds();
        }
    }
}
