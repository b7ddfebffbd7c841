using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;

public class MenuTests : Host
{
    /// <summary>
    /// Static so the sceneLoaded handler can reach it. xUnit builds a new instance for every test,
    /// so the constructor empties it first.
    /// </summary>
    static readonly List<string> loads = new List<string>();

    public MenuTests()
    {
        loads.Clear();
        // Additive loads get a trailing "+", so "Downtown+" tells them apart from a plain
        // "Downtown".
        SceneManager.sceneLoaded += (scene, mode) => loads.Add(scene.name + (mode == LoadSceneMode.Additive ? "+" : ""));
    }

    [Fact]
    public void MainMenuPlaysOpensLinksSharesAndExits()
    {
        MenuScript menu = Make("Menu").AddComponent<MenuScript>();
        menu.Play();
        Assert.Equal("ToHome", SceneManager.GetActiveScene().name);
        menu = Make("Menu").AddComponent<MenuScript>();
        menu.Rate();
        menu.PP();
        // TakeLast(2) leaves out URLs opened by earlier tests, because the opened list is never
        // reset.
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.gtt5", "https://privacy.example/policy" }, Application.openedURLs.TakeLast(2));

        int started = AndroidJavaObject.startedActivities.Count;
        menu.ShareTo();
        // The share intent is not started on the call itself. It appears only after one frame.
        Assert.Equal(started, AndroidJavaObject.startedActivities.Count);
        Frames(1);
        AndroidJavaObject intent = AndroidJavaObject.startedActivities.Last();
        Assert.Equal("android.intent.action.SEND", intent.values["action"]);
        Assert.Equal("text/plain", intent.values["type"]);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.gtt5", intent.values["android.intent.extra.TEXT"]);
        Assert.Equal("Go To Town 5", intent.values["android.intent.extra.SUBJECT"]);
        menu.Exit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PauseStopsTimeReportsGemsAndResumes()
    {
        Save save = City();
        save.gem = 7;
        PauseScript pause = Add<PauseScript>();
        pause.MainCamera.SetActive(true);
        // The pause camera should take over this exact position when the game pauses.
        pause.MainCamera.transform.position = new Vector3(1, 2, 3);
        Frames(1);
        Frames(1, 0.1f, "escape");
        Assert.Equal((0f, 0f, true, false), (Time.timeScale, AudioListener.volume, pause.Pause_canvas.activeSelf, pause.MainCamera.activeSelf));
        Assert.Equal(new Vector3(1, 2, 3), pause.PauseCamera.transform.position);
        Assert.True(pause.PauseCamera.activeSelf);
        // Pausing reports the current gem count to the gems leaderboard.
        Assert.Equal(7, Local.scores["leaderboard_gems"]);
        pause.Show_leaderboard();
        pause.Show_achievements();
        Assert.Equal(new[] { "leaderboard", "achievements" }, Local.opened.TakeLast(2));

        Frames(1, 0.1f, "escape");
        Assert.Equal((1f, 1f, false, true), (Time.timeScale, AudioListener.volume, pause.Pause_canvas.activeSelf, pause.MainCamera.activeSelf));
        pause.Pause();
        // Menu is called while paused, so time scale and volume must go back to 1 before the scene
        // changes.
        pause.Menu();
        Assert.Equal((1f, 1f, "ToMenu"), (Time.timeScale, AudioListener.volume, SceneManager.GetActiveScene().name));
    }

    [Fact]
    public void PausedTimeHoldsScaledTimers()
    {
        City();
        buyMoto shop = Add<buyMoto>();
        PauseScript pause = Add<PauseScript>();
        Frames(1);
        shop.Buy();
        pause.Pause();
        Frames(30);
        // Thirty frames while paused leave the panel open, so its timer must run on scaled time.
        Assert.True(shop.panel.activeSelf);
        pause.Continue();
        Frames(11);
        // Eleven frames after resuming pass the panel's delay.
        Assert.False(shop.panel.activeSelf);
    }

    [Fact]
    public void SecondPauseShowsAnAdAndLeavesWithTheSavedFlagCleared()
    {
        City();
        // The saved flag starts true so that NewGame can be seen clearing it.
        SaveSystem.instance.setSaved(true);
        PauseScript2 pause = Add<PauseScript2>();
        Frames(1);
        pause.Pause();
        InterstitialAd ad = InterstitialAd.shown.Last();
        Assert.Equal((0f, true, true), (Time.timeScale, pause.Canvas2.activeSelf, pause.Camera2.activeSelf));
        ad.Close();
        // Closing the ad requests a new one, so it is loaded again.
        Assert.True(ad.IsLoaded());
        pause.Continue();
        Assert.Equal((1f, false), (Time.timeScale, pause.Canvas2.activeSelf));

        pause.NewGame();
        Assert.Equal((1f, 1f, "ToHome"), (Time.timeScale, AudioListener.volume, SceneManager.GetActiveScene().name));
        // Once the scene has been left, closing the ad destroys it instead of reloading it.
        ad.Close();
        Assert.True(ad.destroyed);
        // The fallback of 1 means a missing key fails here. Only a stored 0 passes.
        Assert.Equal(0, PlayerPrefs.GetInt("saved", 1));
    }

    [Fact]
    public void PortalShowsItsEffectThenAnAdThenLoadsTheCity()
    {
        City();
        GameObject player = Player();
        LoadCity portal = Add<LoadCity>();
        portal.player = player;
        // An object other than the assigned player must not set off the portal.
        Send(portal.gameObject, Make("Car"));
        Assert.False(portal.effect.activeSelf);
        Send(portal.gameObject, player);
        Assert.True(portal.effect.activeSelf);
        int unityAds = Advertisement.shownCount;
        Frames(6);
        // The scene load comes between the sixth and eighth frame after the effect shows.
        Assert.Empty(loads);
        Frames(2);
        Assert.Equal(new[] { "ToCity" }, loads);
        Assert.Equal(unityAds + 1, Advertisement.shownCount);
        // Unity's == reports true for a destroyed object, so this proves the portal removed
        // itself.
        Assert.True(portal == null);

        LoadScene door = Add<LoadScene>();
        door.player = player = Player();
        door.level = "Gym";
        Send(door.gameObject, player);
        Frames(8);
        Assert.Equal("Gym", SceneManager.GetActiveScene().name);

        ExitToCity exit = Make("Exit").AddComponent<ExitToCity>();
        Frames(1);
        int shown = InterstitialAd.shown.Count;
        exit.GoTo();
        Assert.Equal((shown + 1, "ToCity"), (InterstitialAd.shown.Count, SceneManager.GetActiveScene().name));
    }

    [Fact]
    public void AdditiveSceneLoadsOnceOnEntryAndUnloadsTheFrameAfterTheLastExit()
    {
        AdditiveLoad streamer = Make("Streamer").AddComponent<AdditiveLoad>();
        streamer.OpenScene = "Downtown";
        GameObject car = Make("Car"), bus = Make("Bus");
        Frames(1);
        GameObject tower = null;
        SceneManager.sceneLoaded += (scene, mode) => tower = Make("Tower");
        Send(streamer.gameObject, car);
        Send(streamer.gameObject, bus);
        // The second object entering while the scene is loaded must not load it again.
        Assert.Equal(new[] { "Downtown+" }, loads);
        Send(streamer.gameObject, car, "OnTriggerExit");
        Frames(1);
        // The car has left but the bus is still inside, so the scene stays loaded.
        Assert.True(tower != null);
        Send(streamer.gameObject, bus, "OnTriggerExit");
        // The unload waits until the next frame, not the exit call.
        Assert.True(tower != null);
        Frames(1);
        // Tower was created when Downtown loaded, so it goes away when that scene unloads.
        Assert.True(tower == null);
    }

    [Fact]
    public void StreamingTriggerFollowsTheCameraAfterItsFirstSecond()
    {
        AdditiveTrig trigger = Add<AdditiveTrig>();
        trigger.Camera.position = new Vector3(5, 6, 7);
        trigger.Camera.rotation = Quaternion.Euler(30, 90, 10);
        Frames(9);
        // The trigger stays still for its first second, which is nine frames and then two more.
        Assert.Equal(Vector3.zero, trigger.transform.position);
        Frames(2);
        Assert.Equal(new Vector3(5, 6, 7), trigger.transform.position);
        // Only the yaw is copied: a camera at (30, 90, 10) gives (0, 90, 0).
        Assert.Equal("(0.0, 90.0, 0.0)", trigger.transform.eulerAngles.ToString());
    }

    [Fact]
    public void BannersAndInterstitialsAreRequestedShownAndReloaded()
    {
        int banners = BannerView.loaded.Count;
        Make("Banner").AddComponent<Banner>();
        Make("GTTBanner").AddComponent<GTTBanner>();
        Interstitial interstitial = Make("Interstitial").AddComponent<Interstitial>();
        Frames(1);
        // Skip(banners) ignores banners that earlier tests left in the static list.
        Assert.Equal(new[] { AdPosition.Top, AdPosition.Top }, BannerView.loaded.Skip(banners).Select(b => b.position));

        interstitial.ShowAd();
        InterstitialAd ad = InterstitialAd.shown.Last();
        Assert.False(ad.IsLoaded());
        interstitial.ShowAd();
        // While the first ad is still unloaded, a second ShowAd does not show it again.
        Assert.Equal(ad, InterstitialAd.shown.Last());
        Assert.Single(InterstitialAd.shown, shown => shown == ad);
        ad.Close();
        Assert.True(ad.IsLoaded());
        interstitial.Destroy();
        Assert.True(ad.destroyed);

        City();
        LoadingAD loading = Make("Loading").AddComponent<LoadingAD>();
        loading.Ad_show();
        InterstitialAd cityAd = InterstitialAd.shown.Last();
        Assert.NotEqual(ad, cityAd);
        int unityAds = Advertisement.shownCount;
        loading.Ad_show();
        // While the city ad is not loaded, a Unity ad is shown in its place.
        Assert.Equal(unityAds + 1, Advertisement.shownCount);
        cityAd.Close();
        loading.Ad_show();
        // After close reloads the ad, it is shown again and no extra Unity ad is counted.
        Assert.Equal((2, unityAds + 1), (InterstitialAd.shown.Count(shown => shown == cityAd), Advertisement.shownCount));
    }

    [Fact]
    public void MissionAndVehicleAudioSwapInTurn()
    {
        AudioControl control = Add<AudioControl>();
        PlayerCamera walking = control.Main_camera.AddComponent<PlayerCamera>();
        AudioON horn = Make("Horn").AddComponent<AudioON>();
        AudioSource clip = horn.gameObject.AddComponent<AudioSource>();
        Frames(1);
        Send(horn.gameObject, Make("Anything"));
        Assert.True(clip.isPlaying);

        control.Start_mission();
        Assert.Equal((false, false, true), (control.Audio_player.activeSelf, control.Audio_vehicle.activeSelf, control.Audio_mission.activeSelf));
        control.Start_vehicle();
        Frames(30);
        // During a mission, starting a vehicle must not bring player or vehicle audio back.
        Assert.False(control.Audio_player.activeSelf || control.Audio_vehicle.activeSelf);
        walking.enabled = false;
        // With the walking camera disabled, ending the mission returns to vehicle audio.
        control.End_mission();
        Assert.Equal((false, true, false), (control.Audio_player.activeSelf, control.Audio_vehicle.activeSelf, control.Audio_mission.activeSelf));

        control.End_vehicle();
        Frames(14);
        // Player audio comes back between 1.4 s and 1.6 s after End_vehicle, which is 14 frames
        // and then 2 more.
        Assert.False(control.Audio_player.activeSelf);
        Frames(2);
        Assert.Equal((true, false), (control.Audio_player.activeSelf, control.Audio_vehicle.activeSelf));
        control.Start_vehicle();
        Frames(26);
        Assert.False(control.Audio_vehicle.activeSelf);
        Frames(2);
        Assert.Equal((false, true), (control.Audio_player.activeSelf, control.Audio_vehicle.activeSelf));
        walking.enabled = true;
        control.End_mission();
        // With the walking camera enabled, ending the mission returns to player audio.
        Assert.Equal((true, false), (control.Audio_player.activeSelf, control.Audio_vehicle.activeSelf));
    }
}
