// Plain stand-in for the Unity Ads service, which is not rebuilt: Initialize marks it initialized
// and ready, Show prints one line. No ad is fetched or played.
using System;

namespace UnityEngine.Advertisements
{
    public class ShowOptions { }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string appId, bool testMode)
        {
            isInitialized = true;
            Console.WriteLine("Advertisement.Initialize " + appId);
        }

        public static bool IsReady() { return isInitialized; }

        public static void Show(string zoneId, ShowOptions options)
        {
            Console.WriteLine("Advertisement.Show: the ad service is a stand-in, no ad is played");
        }
    }
}
