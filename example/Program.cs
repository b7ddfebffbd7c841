// The host's part, as Unity would do it: build the city's objects when "ToCity" loads, run frames,
// deliver trigger contacts and button presses, and print what the player sees.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// PlayerPrefs are kept in a file inside a new temporary folder, so no earlier run's values exist
// and Save.Awake reads every key as 0. The variable has to be set before PlayerPrefs is first
// read. The stub loads the file once and keeps the result, and without the variable it uses the
// shared temporary folder.
string prefs = Path.Combine(Directory.CreateTempSubdirectory("city-").FullName, "playerprefs.txt");
Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);

GameObject Make(string name, bool active = true)
{
    GameObject go = new GameObject(name);
    go.SetActive(active);
    return go;
}

// The sceneLoaded handler fills these in. Show and Touch read them, so both can only be used after
// the LoadScene call below.
Mission01 mission = null;
GameObject player = null, checkpoint = null, reward = null, zone = null;
GameObject info = null, arrow = null, checkpointPanel = null, rewardPanel = null;
Save save = null;

SceneManager.sceneLoaded += (scene, mode) =>
{
    // Inspector fields are set after AddComponent: none of these scripts reads them in Awake.
    save = Make("Save").AddComponent<Save>();
    save.money_text = Make("MoneyText").AddComponent<Text>();
    save.gem_text = Make("GemText").AddComponent<Text>();
    save.slider = Make("MissionSlider").AddComponent<Slider>();
    Make("Ad").AddComponent<Ad>();
    Make("PlayService").AddComponent<PlayService>();
    AudioControl audio = Make("AudioControl").AddComponent<AudioControl>();
    audio.Audio_player = Make("Audio_player");
    audio.Audio_vehicle = Make("Audio_vehicle", false);
    audio.Audio_mission = Make("Audio_mission", false);
    audio.Main_camera = Make("Main Camera");
    audio.Main_camera.AddComponent<PlayerCamera>();

    player = Make("Player");
    player.tag = "Target";
    player.AddComponent<BoxCollider>();
    // Show prints this Text, so the Point needs one.
    player.AddComponent<Point>().text = Make("PointText").AddComponent<Text>();

    zone = Make("Mission1");
    zone.AddComponent<BoxCollider>();
    info = Make("InfoPanel", false);
    arrow = Make("Arrow", false);
    checkpointPanel = Make("CheckpointPanel", false);
    rewardPanel = Make("RewardPanel", false);
    mission = zone.AddComponent<Mission01>();
    mission.Arrow = arrow;
    mission.InfoPanel = info;
    mission.CheckpointPanel = checkpointPanel;
    mission.CheckpointText = Make("CheckpointText", false);
    mission.RewardPanel = rewardPanel;
    mission.CheckpointController = Make("CheckpointController", false);
    mission.Player = player;
    mission.AudioEffect = Make("RewardSound");
    mission.AudioEffect.AddComponent<AudioSource>();
    mission.Mission1 = zone;
    mission.Sign1 = Make("Sign1");
    mission.money = 5000;
    mission.gem = 3;

    checkpoint = Make("Checkpoint");
    checkpoint.tag = "checkpoint";
    checkpoint.AddComponent<BoxCollider>();
    checkpoint.AddComponent<Checkpoint>();

    reward = Make("RewardTrigger");
    reward.AddComponent<BoxCollider>();
    reward.AddComponent<GetReward>().RewardPanel = rewardPanel;
};

void Frames(int count)
{
    // Every frame gets the same 0.02 step, so each run steps alike.
    for (int i = 0; i < count; i++) PlayerLoop.Frame(0.02f);
}

void Show(string step)
{
    // The five frames let Save.Update copy money, gem and mission_int onto its Texts and slider
    // before they are printed.
    Frames(5);
    string panels = "";
    foreach (GameObject panel in new[] { info, arrow, checkpointPanel, rewardPanel })
        if (panel.activeSelf) panels += " " + panel.name;
    // The step is padded to 28 characters and the panel list to 38 so the columns line up. The
    // slider's value is the mission count that Save.Update put there.
    Console.WriteLine("{0,-28} panels:{1,-38} points: {2}  money: {3}  gems: {4}  missions done: {5}",
        step, panels == "" ? " none" : panels, player.GetComponent<Point>().text.text,
        save.money_text.text, save.gem_text.text, save.slider.value);
}

void Touch(GameObject trigger, GameObject other)
{
    // Each side of a trigger contact gets OnTriggerEnter with the other side's collider, as Unity
    // calls it on both. Every object touched here was given a BoxCollider so that each side has
    // one to pass.
    trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    other.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
}

SceneManager.LoadScene("ToCity");
Show("City loaded");
Touch(zone, player);
Show("Enter the mission zone");
// Pressing Start calls the mission's handler and then the audio's handler.
mission.StartMission();
AudioControl.sound.Start_mission();
Show("Press Start");
Touch(checkpoint, player);
Show("Pass the checkpoint");
Touch(reward, player);
Show("Reach the reward");
// Pressing Get Reward works the same way: the mission's handler runs first, then the audio's.
mission.GetReward1();
AudioControl.sound.End_mission();
Show("Press Get Reward");
PlayerLoop.Quit();
// [0..3] keeps the first three lines of the file that Save.save_all wrote, and it throws if the
// file holds fewer.
Console.WriteLine("Saved in {0}: {1}", prefs, string.Join(", ", File.ReadAllLines(prefs)[0..3]));
