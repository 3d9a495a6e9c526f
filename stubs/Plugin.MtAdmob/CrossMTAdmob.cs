// Stand-in for the ad plugin's CrossMTAdmob (not served here): no ad network is reached. A load
// makes one interstitial ready, a show uses it up, and each prints an "AD " line.
using System;

namespace MarcTron.Plugin
{
    public class CrossMTAdmob
    {
        public static CrossMTAdmob Current { get; } = new CrossMTAdmob();

        bool interstitialReady;

        public void LoadInterstitial(string adUnitId)
        {
            interstitialReady = true;
            Console.WriteLine("AD interstitial loaded " + adUnitId);
        }

        public bool IsInterstitialLoaded()
        {
            return interstitialReady;
        }

        public void ShowInterstitial()
        {
            Console.WriteLine(interstitialReady ? "AD interstitial shown" : "AD no interstitial ready");
            interstitialReady = false;
        }
    }
}
