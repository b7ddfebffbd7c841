/*
 * Drives the game's mission components through the Host helpers. Each test builds a Save with
 * City, a player with Player and a mission with Add or Fill. It then fires trigger messages with
 * Send and advances time with Frames before asserting on panels, Save fields and points. One test
 * plays a checkpoint mission end to end and reloads the scene to see it stay done. A theory checks
 * that each of the fifteen mission types pays through its own numbered GetReward method. The rest
 * cover the zone gate, the countdown missions and the slider missions, which share the Audio
 * helper so a timeout can be seen to restore the walking sound.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MissionTests : Host
{
    [Fact]
    public void CheckpointMissionIsPlayedThroughAndStaysDone()
    {
        // The Save starts with 100 money, so the 500 reward set below should leave "600" on the
        // money text.
        Save save = City(100);
        GameObject player = Player();
        Mission01 mission = Add<Mission01>();
        mission.Player = player;
        mission.money = 500;
        mission.gem = 2;
        mission.AudioEffect.SetActive(true);
        mission.Sign1.SetActive(true);
        // The reward zone is handed the mission's own RewardPanel, so entering and leaving that
        // zone toggles the panel asserted on below.
        GameObject reward = Make("Reward");
        reward.AddComponent<GetReward>().RewardPanel = mission.RewardPanel;

        // Entering the mission zone only opens InfoPanel; StartMission then swaps it for the arrow
        // and the checkpoint UI.
        Send(mission.gameObject, player);
        Assert.True(mission.InfoPanel.activeSelf);
        mission.StartMission();
        Assert.False(mission.InfoPanel.activeSelf);
        Assert.True(mission.Arrow.activeSelf && mission.CheckpointPanel.activeSelf && mission.CheckpointText.activeSelf && mission.CheckpointController.activeSelf);
        // Two checkpoint contacts raise the player's point count to 2, and the text is read after
        // a frame so it has been refreshed.
        Send(player, Make("Checkpoint", "checkpoint"));
        Send(player, Make("Checkpoint", "checkpoint"));
        Frames(1);
        Assert.Equal("2", player.GetComponent<Point>().text.text);
        Send(reward, player);
        Assert.True(mission.RewardPanel.activeSelf);
        Send(reward, player, "OnTriggerExit");
        Assert.False(mission.RewardPanel.activeSelf);
        // The reward zone is entered again so the panel is open when GetReward1 pays out.
        Send(reward, player);
        mission.GetReward1();
        Frames(1);

        // Worked result: 100 + 500 = 600 money, the mission's 2 gems shown, and the progress
        // slider at 1.
        Assert.Equal(("600", "2", 1f), (save.money_text.text, save.gem_text.text, save.slider.value));
        Assert.Equal(0, player.GetComponent<Point>().point);
        Assert.True(mission.AudioEffect.GetComponent<AudioSource>().isPlaying);
        Assert.False(mission.RewardPanel.activeSelf || mission.Arrow.activeSelf || mission.Sign1.activeSelf);

        // After reloading, a fresh Mission01 with Mission1 and Sign1 switched on must hide both
        // within one frame, which shows the completed state outlives the scene.
        SceneManager.LoadScene("ToCity");
        City();
        Mission01 again = Add<Mission01>();
        again.Mission1.SetActive(true);
        again.Sign1.SetActive(true);
        Frames(1);
        Assert.False(again.Mission1.activeSelf || again.Sign1.activeSelf);
    }

    /// <summary>
    /// The reward method, the Save field and the PlayerPrefs key are all chosen by number. For n =
    /// 7 it calls GetReward7 and expects mis7 and the key "mis7" to become 1.
    /// </summary>
    [Theory]
    [InlineData(typeof(Mission01), 1), InlineData(typeof(Mission02), 2), InlineData(typeof(Mission03), 3)]
    [InlineData(typeof(Mission04), 4), InlineData(typeof(Mission05), 5), InlineData(typeof(Mission06), 6)]
    [InlineData(typeof(Mission07), 7), InlineData(typeof(Mission08), 8), InlineData(typeof(Mission09), 9)]
    [InlineData(typeof(Mission10), 10), InlineData(typeof(Mission11), 11), InlineData(typeof(Mission12), 12)]
    [InlineData(typeof(Mission13), 13), InlineData(typeof(Mission14), 14), InlineData(typeof(Mission15), 15)]
    public void EachMissionPaysItsRewardAndMarksItselfDone(Type type, int n)
    {
        // Worked result: starting money 10 plus the reward of 1000 gives 1010, and mission_int is
        // 1 after this single completed mission.
        Save save = City(10);
        GameObject player = Player();
        // Points are preset to 3 so that the reset to 0 after the reward is visible.
        player.GetComponent<Point>().point = 3;
        dynamic mission = Fill(Make("Zone").AddComponent(type));
        mission.Player = player;
        mission.money = 1000;
        mission.gem = 4;
        mission.StartMission();
        // StartMission raises the shared ind_panel flag, and paying the reward lowers it again.
        Assert.True(save.ind_panel);
        type.GetMethod("GetReward" + n).Invoke(mission, null);

        Assert.Equal((1010, 4, 1, 1), (save.money, save.gem, save.mission_int, (int)typeof(Save).GetField("mis" + n).GetValue(save)));
        Assert.Equal(("1010", 1f, 0), (save.money_text.text, save.slider.value, player.GetComponent<Point>().point));
        Assert.False(save.ind_panel);
        Assert.Equal(1, PlayerPrefs.GetInt("mis" + n));
    }

    [Fact]
    public void ZoneOpensOnlyForTheTargetWhileNoMissionRuns()
    {
        City();
        // Two zones of the same type share the Save flag, so while one mission runs the other zone
        // stays closed even for the right player.
        Mission05 running = Add<Mission05>(), other = Add<Mission05>();
        running.StartMission();
        Send(other.gameObject, Player());
        Assert.False(other.InfoPanel.activeSelf);
        // Clearing the flag by hand stands for no mission running; only the default-tagged player
        // then opens the zone, while one tagged "Player" does not.
        Save.save.ind_panel = false;
        Send(other.gameObject, Player("Player"));
        Assert.False(other.InfoPanel.activeSelf);
        Send(other.gameObject, Player());
        Assert.True(other.InfoPanel.activeSelf);
    }

    /// <summary>
    /// Builds the AudioControl with a PlayerCamera on its main camera and the mission sound
    /// switched on. It returns the walking-sound object so timeout tests can check that it is
    /// switched back on.
    /// </summary>
    static GameObject Audio()
    {
        AudioControl control = Add<AudioControl>();
        control.Main_camera.AddComponent<PlayerCamera>();
        control.Audio_mission.SetActive(true);
        return control.Audio_player;
    }

    [Theory]
    [InlineData(typeof(Mission02)), InlineData(typeof(Mission11)), InlineData(typeof(Mission12))]
    public void CountdownWarnsInTheLastTenSecondsAndTimesOut(Type type)
    {
        City();
        GameObject walking = Audio();
        GameObject player = Player();
        dynamic mission = Fill(Make("Zone").AddComponent(type));
        ((GameObject)mission.gameObject).AddComponent<AudioSource>();
        mission.Player = player;
        // The mission needs 5 points while the player holds only 2, so the countdown runs out
        // instead of completing.
        mission.point = 5;
        mission.i = 12.25f;
        Frames(1);
        mission.StartMission();
        player.GetComponent<Point>().point = 2;
        Frames(1);
        // Starting from 12.25 the text shows "12" at first, "9" after 24 more frames, and turns
        // red once it is under ten.
        Assert.Equal("12", mission.text.text);
        Assert.NotEqual(Color.red, mission.text.color);
        Frames(24);
        Assert.Equal("9", mission.text.text);
        Assert.Equal(Color.red, mission.text.color);
        Assert.True(((GameObject)mission.gameObject).GetComponent<AudioSource>().enabled);

        // On timeout the Timepanel opens, the run flags and arrow are cleared, points reset to 0
        // and the walking sound returns; the panel closes again 20 frames later.
        Frames(101);
        Assert.True(mission.Timepanel.activeSelf);
        Assert.False(mission.ind || Save.save.ind_panel || mission.Arrow.activeSelf);
        Assert.Equal(0, player.GetComponent<Point>().point);
        Assert.True(walking.activeSelf);
        Frames(20);
        Assert.False(mission.Timepanel.activeSelf);
    }

    [Fact]
    public void ReachingThePointCountStopsTheClock()
    {
        City();
        GameObject player = Player();
        // The goal of 2 points is met mid-countdown while the text is already red. The mission
        // stops with its start value 10.5 restored, the text hidden and white again, and no
        // Timepanel even after 100 frames.
        Mission02 mission = Fill(Make("Zone").AddComponent<Mission02>());
        mission.gameObject.AddComponent<AudioSource>();
        mission.Player = player;
        mission.point = 2;
        mission.i = 10.5f;
        Frames(1);
        mission.StartMission();
        Frames(10);
        Assert.Equal(Color.red, mission.text.color);
        player.GetComponent<Point>().point = 2;
        Frames(100);
        Assert.Equal((false, 10.5f, false), (mission.ind, mission.i, mission.text.enabled));
        Assert.Equal(Color.white, mission.text.color);
        Assert.False(mission.Timepanel.activeSelf);
    }

    [Theory]
    [InlineData(typeof(Mission03), typeof(Animsetbool)), InlineData(typeof(Mission13), typeof(Animsetbool1))]
    public void SliderRunRestartsAtEachGateAndTimesOutAtTwelveSeconds(Type type, Type gateType)
    {
        City();
        GameObject walking = Audio();
        dynamic mission = Fill(Make("Zone").AddComponent(type));
        AudioSource warning = ((GameObject)mission.gameObject).AddComponent<AudioSource>();
        mission.Player = Player();
        // The gate component is given the mission object and the slider, whose Animator carries
        // the "slid" flag and the "progress" value.
        mission.Point = 3;
        mission.anim = ((GameObject)mission.slider).AddComponent<Animator>();
        dynamic gate = Make("Gate").AddComponent(gateType);
        gate.mission = mission.gameObject;
        gate.obj = mission.slider;
        Frames(1);
        mission.StartMission();
        Assert.True(mission.slider.activeSelf && mission.anim.GetBool("slid"));

        // Eighty-one frames into the run the warning sound is on. A collider that is not the
        // mission's player leaves it on.
        Frames(81);
        Assert.True(warning.enabled);
        mission.anim.SetFloat("progress", 0.7f);
        Send(gate.gameObject, Make("Other"));
        Assert.True(warning.enabled);
        // Only the mission's player resets the gate: the value goes back to 0, the warning stops
        // and progress is zeroed while "slid" stays set.
        Send(gate.gameObject, mission.Player);
        Assert.Equal((0f, false, 0f, true), (mission.i, warning.enabled, mission.anim.GetFloat("progress"), mission.anim.GetBool("slid")));

        // After the restart there is no timeout at 119 frames but there is one at 121, bracketing
        // the twelve-second limit of the test's name.
        Frames(119);
        Assert.False(mission.Timepanel.activeSelf);
        Frames(2);
        Assert.True(mission.Timepanel.activeSelf);
        Assert.False(mission.slider.activeSelf || mission.ind || Save.save.ind_panel);
        Assert.True(walking.activeSelf);
    }
}
