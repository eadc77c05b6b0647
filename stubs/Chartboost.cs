// Stand-in for the Chartboost SDK (ChartboostSDK), an ad service that is not rebuilt: it prints what it
// creates, caches and shows.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        public static void CreateWithAppId(string appId, string appSignature) => Console.WriteLine("Chartboost created, app ID " + appId);
        public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial cached at " + location);
        public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial shown at " + location);
        public static void cacheMoreApps(CBLocation location) => Console.WriteLine("Chartboost more apps cached at " + location);
        public static void showMoreApps(CBLocation location) => Console.WriteLine("Chartboost more apps shown at " + location);
    }
}
