using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// The one ad instance, kept across scene loads. A Google interstitial is kept loaded, as
/// Interstitial does; Unity Ads stand in when it is not.
/// </summary>
public class Ad : MonoBehaviour
{
    public static Ad ad;
    InterstitialAd interstitial;

    void Awake()
    {
        // A scene loaded again brings a second copy; the first one stays.
        if (ad != null)
        {
            Destroy(gameObject);
            return;
        }
        ad = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        if (ad != this)
            return;
        interstitial = new InterstitialAd("YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID");
        interstitial.OnAdClosed += HandleOnAdClosed;
        requestNewInterstitial();
    }

    void requestNewInterstitial()
    {
        AdRequest request = new AdRequest.Builder()
        .AddTestDevice(AdRequest.TestDeviceSimulator)
        .Build();
        interstitial.LoadAd(request);
    }

    void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        requestNewInterstitial();
    }

    public void AdGoogle()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    public void AdUnity()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    public void LoadBanner()
    {
        BannerView bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder()
        .AddTestDevice(AdRequest.TestDeviceSimulator)
        .Build();
        bannerView.LoadAd(request);
    }
}
