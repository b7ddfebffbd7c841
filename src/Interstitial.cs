using UnityEngine;

public class Interstitial : MonoBehaviour {

    private GoogleMobileAds.Api.InterstitialAd interstitial;


    // Use this for initialization
    void Start () {
        RequestInterstitial();
    }
    private void RequestInterstitial()
    {
#if UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-3940256099942544/4411468910";
#else
        string adUnitId = "unexpected_platform";
#endif

        // Initialize an InterstitialAd.
        this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);
        interstitial.OnAdClosed += HandleOnAdClosed;

        requestNewInterstitial();
    }

    public void requestNewInterstitial()
    {
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder()
        .AddTestDevice("SIMULATOR")
        .AddTestDevice("YOUR_TEST_DEVICE_ID_1")
        .Build();

        this.interstitial.LoadAd(request);
    }
    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        requestNewInterstitial();
    }
    public void ShowAd(){
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
    public void Destroy()
    {
        interstitial.Destroy();
    }
}
