// Stand-in for the AdMob plug-in (admob), an ad service that is not rebuilt: it prints what it shows;
// a loaded interstitial stays ready until shown, and closing a shown one raises onAdClosed.
using System;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 1;
        public const int BOTTOM_CENTER = 4;
    }

    public static class AdmobEvent
    {
        public const string onAdLoaded = "onAdLoaded";
        public const string onAdFailedToLoad = "onAdFailedToLoad";
        public const string onAdClosed = "onAdClosed";
    }

    public class Admob
    {
        internal static Admob instance;
        bool testing, interstitialReady;

        public event AdmobEventHandler bannerEventHandler;
        public event AdmobEventHandler interstitialEventHandler;
        public event AdmobEventHandler rewardedVideoEventHandler;

        public static Admob Instance() => instance ??= new Admob();

        public void setForChildren(bool forChildren) { }
        public void setTesting(bool test) => testing = test;

        public void initAdmob(string bannerID, string fullID) =>
            Console.WriteLine("AdMob started" + (testing ? " in test mode" : "") + ", banner " + bannerID + ", interstitial " + fullID);

        public void showBannerRelative(AdSize size, int position, int marginY)
        {
            Console.WriteLine("AdMob banner shown at the " + (position == AdPosition.TOP_CENTER ? "top" : "bottom"));
            bannerEventHandler?.Invoke(AdmobEvent.onAdLoaded, "");
        }

        public void removeBanner() => Console.WriteLine("AdMob banner removed");

        public bool isInterstitialReady() => interstitialReady;

        public void loadInterstitial()
        {
            // Loading finishes at once here, raising onAdLoaded within the same call. The real
            // plug-in loads over the network and reports onAdLoaded or onAdFailedToLoad later.
            interstitialReady = true;
            Console.WriteLine("AdMob interstitial loaded");
            interstitialEventHandler?.Invoke(AdmobEvent.onAdLoaded, "");
        }

        public void showInterstitial()
        {
            if (!interstitialReady) return;
            interstitialReady = false;
            Console.WriteLine("AdMob interstitial shown");
            interstitialEventHandler?.Invoke(AdmobEvent.onAdClosed, "");
        }
    }
}
