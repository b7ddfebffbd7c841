// Stand-in for the ad services: Google Mobile Ads (GoogleMobileAds.Api) and Unity Ads
// (UnityEngine.Advertisements). No ad is fetched: a request loads at once, and what is shown is
// kept for the host to read. The player closing a shown interstitial is the host's Close() call.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        /// <summary>Every banner loaded so far.</summary>
        public static readonly List<BannerView> loaded = new List<BannerView>();
        public readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.position = position; }

        public void LoadAd(AdRequest request) { loaded.Add(this); }
    }

    public class InterstitialAd
    {
        /// <summary>Every interstitial shown so far, the newest last.</summary>
        public static readonly List<InterstitialAd> shown = new List<InterstitialAd>();
        bool loaded;
        public bool destroyed { get; private set; }

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = !destroyed; }
        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            shown.Add(this);
        }

        /// <summary>The player closes the ad.</summary>
        public void Close() { OnAdClosed?.Invoke(this, EventArgs.Empty); }

        public void Destroy()
        {
            destroyed = true;
            loaded = false;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>Whether an ad is ready; the host may set it.</summary>
        public static bool ready = true;
        public static int shownCount;

        public static bool IsReady() { return ready; }
        public static void Show() { shownCount++; }
    }
}
