// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt: it is ready
// once initialized with a game ID, prints what it shows, and a rewarded video reports to its callback
// what the viewer did with it (watched through, unless ViewerResult says otherwise).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        internal static bool initialized;
        /// <summary>What the viewer does with the next video shown.</summary>
        public static ShowResult ViewerResult = ShowResult.Finished;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = !string.IsNullOrEmpty(gameId);
            Console.WriteLine(initialized ? "Unity Ads initialized, game ID " + gameId + (testMode ? ", test mode" : "") : "Unity Ads not initialized: no game ID");
        }

        public static bool IsReady() => initialized;
        public static bool IsReady(string placementId) => initialized;

        public static void Show() => Console.WriteLine("Unity Ads video shown");

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads " + placementId + " shown: " + ViewerResult);
            options?.resultCallback?.Invoke(ViewerResult);
        }
    }
}
