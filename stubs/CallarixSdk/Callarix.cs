// Stand-in for the Java side of the Callarix ad SDK (Java package ir.callarix.client): an ad service, not
// rebuilt. Reached only through the JNI bridge of stubs/Mono.Android, which finds a Java class here by its
// name (ir/callarix/client/Callarix is ir.callarix.client.Callarix) and a method by its name and arity.
// It keeps the state that the SDK's calls leave behind and shows no ad.
using Android.Content;
using Org.Json;

namespace ir.callarix.client
{
    public static class Callarix
    {
        public static Context InitializedWith { get; private set; }
        public static bool BannerAdsEnabled { get; private set; }
        public static bool InterstitialPrepared { get; private set; }
        public static bool InterstitialShown { get; private set; }
        public static object InterstitialListener { get; private set; }
        public static JSONObject LastCommand { get; private set; }

        public static void initialize(Context context) => InitializedWith = context;
        public static void enableBannerAds() => BannerAdsEnabled = true;
        public static void disableBannerAds() => BannerAdsEnabled = false;
        public static bool areBannerAdsEnabled() => BannerAdsEnabled;

        public static void prepareInterstitialAd()
        {
            InterstitialPrepared = true;
            InterstitialShown = false;
        }

        public static void prepareInterstitialAd(object listener)
        {
            InterstitialListener = listener;
            prepareInterstitialAd();
        }

        /// <summary>Shows what was prepared: the ad's activity becomes the current CallarixActivity.</summary>
        public static void showInterstitialAd(Context context)
        {
            if (!InterstitialPrepared) return;
            InterstitialPrepared = false;
            new CallarixActivity();
            InterstitialShown = true;
        }

        public static void executeCommand(JSONObject command) => LastCommand = command;
    }

    public class CallarixActivity
    {
        static CallarixActivity current;
        public bool Finished { get; private set; }

        public CallarixActivity() { current = this; }

        public static CallarixActivity getInstance() => current;

        public void continueFinish()
        {
            Finished = true;
            if (current == this) current = null;
        }
    }

    public class BuildConfig
    {
    }
}
