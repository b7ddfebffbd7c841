/*
 * Requests a standard banner at the top of the screen through Google Mobile Ads in Start.
 */
using UnityEngine;

public class GTTBanner : MonoBehaviour {
	// Use this for initialization
	void Start () {
        RequestBanner();
	}

    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        GoogleMobileAds.Api.BannerView bannerView = new GoogleMobileAds.Api.BannerView(adUnitId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);
        // Devices added with AddTestDevice, here the simulator and one listed device, receive test
        // ads.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder()
        .AddTestDevice("SIMULATOR")
        .AddTestDevice("YOUR_TEST_DEVICE_ID_2")
        .Build();
        bannerView.LoadAd(request);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
