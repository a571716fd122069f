/// <summary>
/// The game's ad network IDs. These are placeholders: replace them with the game's own before a release.
/// </summary>
public class AdsConfig
{
    public static string FacebookAdID = "YOUR_FACEBOOK_PLACEMENT_ID";

    public static string IronSource = "YOUR_IRONSOURCE_APP_KEY";
}
