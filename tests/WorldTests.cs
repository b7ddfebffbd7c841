/*
 * Exercises the non-mission world components. These are gym stations and machines, horse riding,
 * camera settings, the guide arrow and camera-facing signs, the goal, traffic and prop streaming,
 * crash sparks, HUD pieces, and the checkpoint and player triggers. Each test builds objects with
 * the Host helpers, fires trigger or collision messages with Send or SendMessage, and advances
 * with Frames. It then asserts on active flags, animator parameters, transforms and counters.
 * Spawned.live and Spawned.last are used as a running count of spawned copies and the newest copy.
 * Tests record the count before acting and compare changes against it.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class WorldTests : Host
{
    /// <summary>
    /// Stations drive the Animator's "fit" integer and switch ThirdPersonUserControl, so the player
    /// needs both components; the default tag is "Target".
    /// </summary>
    static GameObject Athlete(string tag = "Target")
    {
        GameObject player = Player(tag);
        player.AddComponent<Animator>();
        player.AddComponent<ThirdPersonUserControl>();
        return player;
    }

    [Fact]
    public void GymStationSwapsPropsAndControlWhileExercising()
    {
        City();
        // The banner count is taken first so the banner the station creates can be found by index;
        // it is expected at the top.
        int banners = BannerView.loaded.Count;
        GameObject player = Athlete();
        fit1 station = Add<fit1>();
        station.player = player;
        station.jump_button.SetActive(true);
        station.shtanga_stat.SetActive(true);
        Frames(1);
        Assert.Equal(AdPosition.Top, BannerView.loaded[banners].position);
        Send(station.gameObject, player);
        Assert.True(station.start_button.activeSelf && !station.jump_button.activeSelf);

        // Start_fit sets "fit" to 1 and turns off player control. It also swaps the static bar for
        // the moving one and shows gem_plus and the stop button. Stop_fit undoes each of these.
        station.Start_fit();
        Assert.Equal(1, player.GetComponent<Animator>().GetInteger("fit"));
        Assert.False(player.GetComponent<ThirdPersonUserControl>().enabled || station.shtanga_stat.activeSelf || station.start_button.activeSelf);
        Assert.True(station.shtanga_mob.activeSelf && station.gem_plus.activeSelf && station.stop_button.activeSelf);
        station.Stop_fit();
        Assert.Equal(0, player.GetComponent<Animator>().GetInteger("fit"));
        Assert.True(player.GetComponent<ThirdPersonUserControl>().enabled && station.shtanga_stat.activeSelf && station.start_button.activeSelf);
        Assert.False(station.shtanga_mob.activeSelf || station.gem_plus.activeSelf || station.stop_button.activeSelf);
        // Leaving the station's trigger brings the jump button back and hides start.
        Send(station.gameObject, player, "OnTriggerExit");
        Assert.True(station.jump_button.activeSelf && !station.start_button.activeSelf);
    }

    [Fact]
    public void DumbbellAndMatStationsPickTheirClipAndCameraHeight()
    {
        GameObject player = Athlete();
        fit2 dumbbells = Add<fit2>();
        fit3 mat = Add<fit3>();
        dumbbells.player = mat.player = player;
        Frames(1);
        // The dumbbell station uses "fit" value 2 and shows both moving dumbbells in place of the
        // static one.
        dumbbells.Start_fit();
        Assert.True(dumbbells.gantel_mob1.activeSelf && dumbbells.gantel_mob2.activeSelf && !dumbbells.gantel_stat.activeSelf);
        Assert.Equal(2, player.GetComponent<Animator>().GetInteger("fit"));
        dumbbells.Stop_fit();
        Assert.False(dumbbells.gantel_mob1.activeSelf || dumbbells.gantel_mob2.activeSelf);

        // The mat has two exercises, each with its own clip and camera height. Start_fit2 gives 4
        // and offset 1, Start_fit3 gives 5 and 1.4 with control off, and Stop_fit returns 0, 1.7
        // and control on.
        mat.Start_fit2();
        Assert.Equal((4, 1f), (player.GetComponent<Animator>().GetInteger("fit"), mat.main_camera.targetOffset.y));
        mat.Start_fit3();
        Assert.Equal((5, 1.4f, false), (player.GetComponent<Animator>().GetInteger("fit"), mat.main_camera.targetOffset.y, player.GetComponent<ThirdPersonUserControl>().enabled));
        mat.Stop_fit();
        Assert.Equal((0, 1.7f, true), (player.GetComponent<Animator>().GetInteger("fit"), mat.main_camera.targetOffset.y, player.GetComponent<ThirdPersonUserControl>().enabled));
    }

    /// <summary>
    /// Each row gives the machine's start method name, the Animator bool it sets and the x position
    /// the player is moved to.
    /// </summary>
    [Theory]
    [InlineData(typeof(FitnessBox), "box", "Box", -2.81f)]
    [InlineData(typeof(FitnessRun), "run", "Run", 2.427f)]
    [InlineData(typeof(FitnessWalk), "walk", "Walk", -5.383f)]
    public void MachinesPlaceThePlayerFacingBackAndShowTheirStopButton(Type type, string start, string clip, float x)
    {
        GameObject player = Athlete("Player");
        dynamic machine = Fill(Make("Machine").AddComponent(type));
        machine.player = player;
        Frames(1);
        // An object tagged "Target" that is not the machine's assigned player does not show
        // button1.
        Send(machine.gameObject, Athlete());
        Assert.False(machine.button1.activeSelf);
        Send(machine.gameObject, player);
        Assert.True(machine.button1.activeSelf);
        type.GetMethod(start).Invoke(machine, null);
        Assert.True(player.GetComponent<Animator>().GetBool(clip) && machine.button2.activeSelf && !machine.button1.activeSelf);
        // The player is placed at the row's x and turned to a yaw of 180, rounded to absorb float
        // error.
        Assert.Equal((x, 180f), (player.transform.position.x, (float)Math.Round(player.transform.eulerAngles.y)));
        machine.stop();
        Assert.False(player.GetComponent<Animator>().GetBool(clip) || machine.button2.activeSelf || machine.button1.activeSelf);
    }

    [Fact]
    public void FlipEndsAfterThreeSeconds()
    {
        FitnessSalto mat = Add<FitnessSalto>();
        mat.player = Athlete();
        Frames(1);
        mat.Salto();
        // The "Salto" bool is still set after 29 frames and cleared by 31, bracketing the
        // three-second end.
        Frames(29);
        Assert.True(mat.player.GetComponent<Animator>().GetBool("Salto"));
        Frames(2);
        Assert.False(mat.player.GetComponent<Animator>().GetBool("Salto"));
    }

    [Fact]
    public void HorseRidingSwapsCamerasAndTheHorseSleepsAfterItsIdles()
    {
        GameObject camera = Make("Camera");
        PlayerCamera walking = camera.AddComponent<PlayerCamera>();
        PlayerCamera1 riding = camera.AddComponent<PlayerCamera1>();
        // All three camera scripts sit on one object. After the first frame walking is on, riding
        // off, jump shown and the horse panel and sit button hidden; each Change call flips all of
        // these.
        ChangeCamera change = Fill(camera.AddComponent<ChangeCamera>());
        HorseControl saddle = Add<HorseControl>();
        saddle.sit.SetActive(true);
        Frames(1);
        Assert.True(walking.enabled && !riding.enabled && change.jump.activeSelf && !change.horsepanel.activeSelf && !saddle.sit.activeSelf);
        Send(saddle.gameObject, Player("Player"));
        Assert.True(saddle.sit.activeSelf);
        Send(saddle.gameObject, Player("Player"), "OnTriggerExit");
        Assert.False(saddle.sit.activeSelf);
        change.Change();
        Assert.True(!walking.enabled && riding.enabled && !change.jump.activeSelf && change.horsepanel.activeSelf);
        change.Change();
        Assert.True(walking.enabled && !riding.enabled && change.jump.activeSelf);

        GameObject horse = Make("Horse");
        Animator animator = horse.AddComponent<Animator>();
        HorseController controller = horse.AddComponent<HorseController>();
        // With GoToSleep at 2, two idle entries leave the horse awake with a random "HorseFloat"
        // in 0 to 4. The third entry passes the limit, puts it to sleep and resets SleepCount to
        // 0.
        controller.GoToSleep = 2;
        BlendIdle idle = new BlendIdle();
        for (int i = 0; i < 2; i++) idle.OnStateEnter(animator, new AnimatorStateInfo(), 0);
        Assert.False(controller.Sleep);
        Assert.InRange(animator.GetFloat("HorseFloat"), 0f, 4f);
        idle.OnStateEnter(animator, new AnimatorStateInfo(), 0);
        Assert.Equal((true, 0), (controller.Sleep, controller.SleepCount));
        // An Animator whose object has no HorseController is entered to check the idle state copes
        // without one.
        idle.OnStateEnter(Make("Idle").AddComponent<Animator>(), new AnimatorStateInfo(), 0);
    }

    /// <summary>
    /// The thresholds map 1200 to ram1, 2500 to ram2 and 3500 to ram3, while 3501, the first value
    /// above that, picks ram4.
    /// </summary>
    [Theory]
    [InlineData(1200, 100f), InlineData(2500, 200f), InlineData(3500, 300f), InlineData(3501, 400f)]
    public void FarClipPlaneFollowsTheMemorySize(int memory, float far)
    {
        SystemInfo.systemMemorySize = memory;
        // The camera starts inactive so CamFar only runs on activation, after the memory size and
        // the ram fields are set.
        GameObject camera = Make("Camera", active: false);
        camera.AddComponent<Camera>();
        CamFar setting = camera.AddComponent<CamFar>();
        (setting.ram1, setting.ram2, setting.ram3, setting.ram4) = (100, 200, 300, 400);
        camera.SetActive(true);
        Assert.Equal(far, camera.GetComponent<Camera>().farClipPlane);
    }

    [Fact]
    public void ArrowTurnsTowardItsTargetAndSignsFaceTheCameraLevel()
    {
        GameObject camera = Make("Camera");
        BlurOnOff blur = camera.AddComponent<BlurOnOff>();
        UnityStandardAssets.ImageEffects.CameraMotionBlur motion = camera.AddComponent<UnityStandardAssets.ImageEffects.CameraMotionBlur>();
        blur.Blur_off();
        Assert.False(motion.enabled);
        blur.Blur_on();
        Assert.True(motion.enabled);

        // The target at (10,0,0) lies at 90 degrees. Smoothing turns the arrow 0.6 of the way, to
        // 54, in one frame, and with smooth off it snaps to 90.
        LookAtTargetController arrow = Add<LookAtTargetController>();
        arrow.Target.position = new Vector3(10, 0, 0);
        Frames(1);
        Assert.Equal(54f, (float)Math.Round(arrow.transform.eulerAngles.y, 3));
        arrow.smooth = false;
        Frames(1);
        Assert.Equal(90f, (float)Math.Round(arrow.transform.eulerAngles.y, 3));

        LookAtCameraBehaviour sign = Make("Sign").AddComponent<LookAtCameraBehaviour>();
        camera.AddComponent<Camera>();
        Frames(1);
        // The camera is tagged MainCamera only after a first frame and placed 20 units up. The
        // sign still ends at (0,180,0), so it turns to face the camera without pitching.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 20, -5);
        Frames(1);
        Assert.Equal("(0.0, 180.0, 0.0)", sign.transform.eulerAngles.ToString());
    }

    [Fact]
    public void GoalShowsItsPanelForASecondAndPointsTheArrow()
    {
        Goal goal = Add<Goal>();
        Frames(1);
        // An untagged ball is ignored. One tagged "Udar" opens the panel, shows obj and points the
        // arrow at it, and the panel is hidden again within 11 frames.
        Send(goal.gameObject, Make("Ball"));
        Assert.False(goal.panel.activeSelf || goal.obj.activeSelf);
        Send(goal.gameObject, Make("Ball", "Udar"));
        Assert.True(goal.panel.activeSelf && goal.obj.activeSelf);
        Assert.Equal(goal.obj.transform, goal.arrow.Target);
        Frames(11);
        Assert.False(goal.panel.activeSelf);
    }

    [Fact]
    public void FarCopiesAreDespawnedAndMadeAgainNearThePlayer()
    {
        GameObject player = ManagedPlayer();
        AIContoller.manager.currentVehicles = 5;
        DestroyObject keeper = Add<DestroyObject>();
        (keeper.vehicle, keeper.clearDistance) = (true, 50f);
        keeper.myRoot.SetActive(true);
        Frames(1);
        keeper.ob.transform.position = new Vector3(10, 0, 0);
        keeper.ob.transform.rotation = Quaternion.Euler(0, 45, 0);
        player.transform.position = new Vector3(70, 0, 0);
        Frames(1);
        Assert.True(keeper.ob == null);
        Assert.Equal((1, 4, new Vector3(10, 1, 0)), (keeper.ind, AIContoller.manager.currentVehicles, keeper.myRoot.transform.position));

        // Back at the origin the player is 10 away. The copy is made again at (10,1,0) with its
        // 45-degree yaw kept, ind returns to 0 and the count to 5.
        player.transform.position = Vector3.zero;
        Frames(1);
        Assert.Equal((0, 5, new Vector3(10, 1, 0), 45f), (keeper.ind, AIContoller.manager.currentVehicles, keeper.ob.transform.position, (float)Math.Round(keeper.ob.transform.eulerAngles.y, 3)));
    }

    [Fact]
    public void HiddenCopiesStreamOnlyWhileUnseenAndSpawnsWaitForAPlayer()
    {
        AIContoller.manager = Make("AI").AddComponent<AIContoller>();
        inter spawner = Add<inter>();
        (spawner.aa, spawner.qd.transform.position) = (true, new Vector3(100, 0, 0));
        spawner.myRoot.AddComponent<Spawned>();
        spawner.myRoot.SetActive(true);
        Destry2 street = Add<Destry2>();
        street.myRoot.AddComponent<Spawned>();
        street.myRoot.SetActive(true);
        // While the street copy's renderer is visible, moving the player does not change the live
        // count. Once it is unseen the copy is removed.
        street.myBody.isVisible = true;
        street.transform.position = new Vector3(0, 0, 5);
        Frames(1);
        int live = Spawned.live;
        GameObject player = Player();
        AIContoller.manager.player = player;
        player.transform.position = new Vector3(50, 0, 0);
        Frames(1);
        Assert.Equal(live, Spawned.live);
        street.myBody.isVisible = false;
        Frames(1);
        Assert.Equal(live - 1, Spawned.live);

        // With the player 15 units from the spawn point, a copy appears there within three frames.
        player.transform.position = new Vector3(85, 0, 0);
        Frames(3);
        Assert.Equal((live, new Vector3(100, 0, 0)), (Spawned.live, Spawned.last.transform.position));
        // The street copy is only made again while it is unseen, back at its own position (0,0,5).
        player.transform.position = Vector3.zero;
        street.myBody.isVisible = true;
        Frames(1);
        Assert.Equal(live, Spawned.live);
        street.myBody.isVisible = false;
        Frames(1);
        Assert.Equal((live + 1, new Vector3(0, 0, 5)), (Spawned.live, Spawned.last.transform.position));
    }

    [Fact]
    public void AHitPropFallsForFiveSecondsAndIsPutBackUnseen()
    {
        // The prop's start position (1,0,1) is what it returns to later.
        GameObject prop = Make("Bench");
        prop.transform.position = new Vector3(1, 0, 1);
        prop.AddComponent<AddRig>();
        Renderer body = prop.AddComponent<Renderer>();
        body.isVisible = true;
        Frames(1);
        // An untagged walker does not knock the prop. A "Vehicle"-tagged car gives it a Rigidbody
        // of mass 50.
        Send(prop, Make("Walker"));
        Assert.True(prop.GetComponent<Rigidbody>() == null);
        Send(prop, Make("Car", "Vehicle"));
        Assert.Equal(50f, prop.GetComponent<Rigidbody>().mass);
        prop.transform.position = new Vector3(3, 0, 2);
        // The Rigidbody is still there at 49 frames and gone by 51, bracketing the five seconds.
        // The prop keeps its moved position while visible and snaps back once unseen.
        Frames(49);
        Assert.True(prop.GetComponent<Rigidbody>() != null);
        Frames(2);
        Assert.True(prop.GetComponent<Rigidbody>() == null);
        Assert.Equal(new Vector3(3, 0, 2), prop.transform.position);
        body.isVisible = false;
        Frames(1);
        Assert.Equal(new Vector3(1, 0, 1), prop.transform.position);
    }

    [Fact]
    public void FastPlayerCrashesSparkAtTheFirstContactAndKeepOnlyTheNewest()
    {
        GameObject car = Make("Car");
        AIVehicle driver = car.AddComponent<AIVehicle>();
        Rigidbody body = car.AddComponent<Rigidbody>();
        ColCalculate crash = car.AddComponent<ColCalculate>();
        crash.spark = Make("Spark");
        crash.spark.AddComponent<Spawned>();
        Frames(1);
        int live = Spawned.live;
        // Each hit sends a collision from a given layer with two contacts, the first at (1,2,3),
        // which is where a spark should appear.
        Action<int> hit = layer => car.SendMessage("OnCollisionEnter", new Collision
        {
            gameObject = new GameObject { layer = layer },
            contacts = new[] { new ContactPoint { point = new Vector3(1, 2, 3) }, new ContactPoint() },
        });
        body.velocity = new Vector3(3, 0, 0);
        // A vehicle that is not the player makes no spark even at speed 3. For the player, layer 5
        // and a speed of 2.9 also make none.
        hit(0);
        Assert.Equal(live, Spawned.live);
        driver.vehicleStatus = VehicleStatus.Player;
        hit(5);
        body.velocity = new Vector3(2.9f, 0, 0);
        hit(10);
        Assert.Equal(live, Spawned.live);
        // Speed 3 along negative z counts as well, and layers 10, 13 and 0 each spark, so the
        // count rises by 3 with the newest at the first contact. One frame later only that newest
        // spark remains.
        body.velocity = new Vector3(0, 0, -3);
        hit(10);
        hit(13);
        hit(0);
        Assert.Equal((live + 3, new Vector3(1, 2, 3)), (Spawned.live, Spawned.last.transform.position));
        Spawned newest = Spawned.last;
        Frames(1);
        Assert.True(Spawned.live == live + 1 && newest != null);
    }

    [Fact]
    public void HudShowsFrameTimeAndSmallPartsStartOnCue()
    {
        // With a 1000-pixel screen the label drawn first is expected to read "2.0 ms (500 fps)",
        // centred at the bottom with font size 50.
        Screen.height = 1000;
        Make("Fps").AddComponent<FPSdisplay>();
        ParticleSystem smoke = Make("Smoke").AddComponent<ParticleSystem>();
        smoke.gameObject.AddComponent<Particle_play>();
        GameObject door = Make("Door");
        Animator swing = door.AddComponent<Animator>();
        door.AddComponent<AnimatorON>();
        Frames(1, 0.02f);
        var label = GUI.drawn[0];
        Assert.Equal(("2.0 ms (500 fps)", 50, TextAnchor.LowerCenter), (label.text, label.style.fontSize, label.style.alignment));
        Assert.True(smoke.isPlaying);
        // The door's Animator stays off until any object enters its trigger.
        Assert.False(swing.enabled);
        Send(door, Make("Anything"));
        Assert.True(swing.enabled);

        // The ship's GetIn button is hidden after the first frame. Only the
        // "HandleTrigger2"-tagged handle shows it on entry and hides it on exit; other objects
        // change nothing.
        InOutShip ship = Add<InOutShip>();
        ship.GetIn.SetActive(true);
        Frames(1);
        Assert.False(ship.GetIn.activeSelf);
        GameObject handle = Make("Handle", "HandleTrigger2");
        Send(ship.gameObject, Make("Anything"));
        Assert.False(ship.GetIn.activeSelf);
        Send(ship.gameObject, handle);
        Assert.True(ship.GetIn.activeSelf);
        Send(ship.gameObject, Make("Anything"), "OnTriggerExit");
        Assert.True(ship.GetIn.activeSelf);
        Send(ship.gameObject, handle, "OnTriggerExit");
        Assert.False(ship.GetIn.activeSelf);
    }

    [Fact]
    public void CheckpointRaisesItsEventForTheTargetOrOnGoal()
    {
        Checkpoint gate = Make("Gate", "checkpoint").AddComponent<Checkpoint>();
        Checkpoint untagged = Make("Gate").AddComponent<Checkpoint>();
        int raised = 0;
        gate.CheckpointActivated += () => raised++;
        untagged.CheckpointActivated += () => raised += 10;
        // No event is raised for a "Player"-tagged player or by an untagged gate. Entry of the
        // target into the tagged gate and a goal call add one each, for 2; the untagged gate's +10
        // never fires.
        Send(gate.gameObject, Player("Player"));
        Send(untagged.gameObject, Player());
        Assert.Equal(0, raised);
        Send(gate.gameObject, Player());
        gate.goal();
        Assert.Equal(2, raised);
        // A tagged gate with no handler attached is called to check goal completes without one.
        Make("Empty", "checkpoint").AddComponent<Checkpoint>().goal();
    }

    [Fact]
    public void PlayerBoxWidensAndNarrowsAndOnlyATargetCounts()
    {
        GameObject player = Player();
        BoxCollider box = player.AddComponent<BoxCollider>();
        (box.size, box.center) = (new Vector3(1, 2, 1), new Vector3(0.5f, 1, 0));
        // Trig widens the box to (2,2,10) and moves its centre z to 5. TrigOff narrows it to 0.7
        // across and centre z 0, with the centre x of 0.5 kept both times.
        player.GetComponent<Point>().Trig();
        Assert.Equal((new Vector3(2, 2, 10), new Vector3(0.5f, 1, 5)), (box.size, box.center));
        player.GetComponent<Point>().TrigOff();
        Assert.Equal((new Vector3(0.7f, 2, 0.7f), new Vector3(0.5f, 1, 0)), (box.size, box.center));

        // A checkpoint touched by a "Player"-tagged walker, or a wall touched by the target,
        // scores nothing. Only the target touching a checkpoint counts, giving 0 and 1.
        GameObject walker = Player("Player");
        Send(walker, Make("Checkpoint", "checkpoint"));
        Send(player, Make("Wall"));
        Send(player, Make("Checkpoint", "checkpoint"));
        Assert.Equal((0, 1), (walker.GetComponent<Point>().point, player.GetComponent<Point>().point));
    }
}
