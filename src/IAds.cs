/// <summary>
/// What every interstitial network wrapper offers, so the networks can be driven alike.
/// </summary>
public interface IAds
{
    void LoadAds();

    void ShowAds();

    bool IsAviableIntersitial();
}
