// Stand-in for the ad service, which can't be had here: showing an ad prints that it was shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Console.WriteLine("Advertisement: interstitial shown");
    }
}
