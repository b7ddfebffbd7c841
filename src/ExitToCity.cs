using UnityEngine;

public class ExitToCity : MonoBehaviour {

    private GoogleMobileAds.Api.InterstitialAd interstitial;
	// Use this for initialization
	void Start () {
        RequestInterstitial();
	}

    public void GoTo() {


        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }
        Application.LoadLevel("ToCity");

        
    }
    private void RequestInterstitial()
    {
        string adUnitId;
#if UNITY_ANDROID
        adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
#elif UNITY_IPHONE
        adUnitId = "ca-app-pub-3940256099942544/4411468910";
#else
       adUnitId = "unexpected_platform";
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

    // Leaving the scene: the ad is no longer loaded again. One still on screen is destroyed when
    // it is closed, a loaded one at once.
    void OnDestroy()
    {
        interstitial.OnAdClosed -= HandleOnAdClosed;
        interstitial.OnAdClosed += (sender, args) => interstitial.Destroy();
        if (interstitial.IsLoaded())
            interstitial.Destroy();
    }
}
