/*
 * Pause menu that also shows an ad when the game is paused or the scene is left. Start creates one
 * Google Mobile Ads interstitial and requests an ad, and each time that ad is closed
 * HandleOnAdClosed requests another. Pause, Menu and NewGame show the interstitial if it is
 * loaded, otherwise a Unity Ads ad if one is ready, otherwise no ad. Menu and NewGame also call
 * SaveSystem.instance.setSaved(false) and reset time scale and volume before loading their scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class PauseScript2 : MonoBehaviour
{
    public GameObject Canvas2;
    public GameObject MainCamera;
    public GameObject Camera2;
    bool pauseEnabled;
    InterstitialAd interstitial;

    void Start()
    {
        RequestInterstitial();
        Canvas2.SetActive(false);
        Camera2.SetActive(false);
        pauseEnabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            if (pauseEnabled)
            {
                Continue();
            }
            else if (!pauseEnabled)
            {
                Pause();
            }
        }
    }

    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        interstitial = new InterstitialAd(adUnitId);

        // Called when the ad is closed.

        interstitial.OnAdClosed += HandleOnAdClosed;
        // The closed handler is attached only once, and every later request reuses this same
        // InterstitialAd object.
        requestNewInterstitial();
    }

    public void requestNewInterstitial()
    {
        // The simulator and the listed device are registered as test devices, and a test device is
        // served test ads instead of live ones.
        AdRequest request = new AdRequest.Builder()
        .AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
        .AddTestDevice("YOUR_TEST_DEVICE_ID")  // Test device.
        .Build();

        interstitial.LoadAd(request);
    }
    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        requestNewInterstitial();
    }

    public void Pause()
    {
        // Checks the interstitial first and the Unity Ads ad second, so each pause shows at most
        // one ad.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        MainCamera.SetActive(false);
        // A time scale of zero stops physics and time-scaled motion, but Update still runs, so
        // Escape can still call Continue.
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Canvas2.SetActive(true);
        pauseEnabled = true;
        Camera2.SetActive(true);
    }

    public void Continue()
    {
        Camera2.SetActive(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Canvas2.SetActive(false);
        pauseEnabled = false;
        MainCamera.SetActive(true);
    }

    public void Menu()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        SaveSystem.instance.setSaved(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel("ToMenu");
    }

    public void NewGame()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        SaveSystem.instance.setSaved(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel("ToHome");
    }

    // Leaving the scene: the ad is no longer loaded again. One still on screen is destroyed when
    // it is closed, a loaded one at once; a later Start makes a fresh one.
    void OnDestroy()
    {
        interstitial.OnAdClosed -= HandleOnAdClosed;
        interstitial.OnAdClosed += (sender, args) => interstitial.Destroy();
        if (interstitial.IsLoaded())
            interstitial.Destroy();
    }
}
