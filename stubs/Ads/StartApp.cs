// Stand-in for the StartApp SDK's Unity plugin (namespace StartApp): loads and shows report to the listeners.
namespace StartApp
{
    public class StartAppWrapper
    {
        public interface AdEventListener
        {
            void onReceiveAd();
            void onFailedToReceiveAd();
        }

        public interface AdDisplayListener
        {
            void adHidden();
            void adDisplayed();
            void adClicked();
        }

        static readonly StandInInterstitial interstitial = new StandInInterstitial("StartApp");

        public static void init()
        {
            interstitial.Init();
        }

        public static void loadAd(AdEventListener listener)
        {
            if (interstitial.Load())
            {
                listener.onReceiveAd();
            }
            else
            {
                listener.onFailedToReceiveAd();
            }
        }

        public static void showAd(AdDisplayListener listener)
        {
            bool shown = interstitial.Loaded;
            interstitial.Show();
            // In this stub, adDisplayed and adHidden fire together at once, unlike the real SDK,
            // which reports adHidden when the player closes the ad.
            if (shown)
            {
                listener.adDisplayed();
                listener.adHidden();
            }
        }
    }
}
