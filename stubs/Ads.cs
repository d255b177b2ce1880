// Stand-ins for the ad plug-ins (AdMob banners, Unity Ads and Heyzap interstitials): they show
// nothing and keep what they are asked, so a host or a test can see it. No ad service is reached.
using System.Collections.Generic;

namespace admob
{
    public class Admob
    {
        static Admob instance;
        // The named banners that are up, in the order they went up.
        public readonly List<string> Banners = new List<string>();

        public static Admob Instance() => instance ?? (instance = new Admob());

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) => Show(instanceName);

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string adUnitId, string instanceName) => Show(instanceName);

        public void removeBanner(string instanceName) => Banners.Remove(instanceName);

        public void removeNativeBanner(string instanceName) => Banners.Remove(instanceName);

        void Show(string instanceName)
        {
            if (!Banners.Contains(instanceName))
                Banners.Add(instanceName);
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public AdSize(int width, int height) { }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 0, BOTTOM_LEFT = 1, TOP_CENTER = 2;
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool Ready;
        public static int Shown;
        public static bool IsReady() => Ready;
        public static void Show() => Shown++;
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool Available;
        public static int Shown;
        public static bool IsAvailable() => Available;
        // Nothing to fetch: readiness is set by the host.
        public static void Fetch() { }
        public static void Show() => Shown++;
    }
}
