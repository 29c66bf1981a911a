// Stand-in for the Unity Ads SDK: it serves no real ad and asks no network; it says when an interstitial would be shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static void Show(string placementId)
        {
            Console.WriteLine(isInitialized ? "ad: interstitial shown (" + placementId + ")" : "ad: not initialized, nothing shown");
        }
    }
}
