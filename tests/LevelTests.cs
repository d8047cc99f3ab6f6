/*
 * Drives the game through the Game helper's command strings and then checks scene objects, static
 * fields, saved PlayerPrefs and Time.timeScale. xUnit builds a new LevelTests for every Fact, so
 * the constructor's Game.Start gives each test zeroed static fields, empty prefs and a reset
 * engine; a test that calls Game.Start again begins a second fresh run inside itself. Prefs
 * written before Game.Play or Game.Load are already stored when that scene starts. Commands run in
 * the order given, effects that depend on elapsed time show only after a "frames" command, and
 * every command must make Program.Run return null.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Runs once per Fact because xUnit makes a new instance for each test, and the assembly turns
    /// off parallel runs, so the shared static state is never touched by two tests at once.
    /// </summary>
    public LevelTests() { Game.Start(); }

    [Fact]
    public void LevelSetupActivatesTheSpotPlacesTheCarAndTurnsTheArrow()
    {
        PlayerPrefs.SetInt("parkc", 20);
        Game.Play(14);
        LevelEditor editor = Game.Find<LevelEditor>();
        // Exactly one spot in leveller may be active; the next assert pins it to index 14, the
        // level picked in Game.Play.
        Assert.Single(editor.leveller, spot => spot.gameObject.activeSelf);
        Assert.True(editor.leveller[14].gameObject.activeSelf);
        Transform car = Game.Named("Car0").transform, previous = editor.leveller[13];
        // The car starts one unit above the previous spot, leveller[13], not above the target
        // spot.
        Assert.Equal(previous.position + Vector3.up, car.position);
        // Car yaw is the previous spot's yaw plus 90, wrapped into 0..360; a spot at 300 gives
        // 390, so 30. The last argument is the decimal precision.
        Assert.Equal(Mathf.Repeat(previous.eulerAngles.y + 90, 360), car.eulerAngles.y, 3);
        Assert.Equal("2", editor.katyardim.text);

        Transform marker = car.GetChild(1);
        Vector3 toSpot = editor.leveller[14].position - marker.position;
        // The marker, the car's second child, must face the spot: the same Atan2(x, z) yaw the
        // Transform stub's LookAt computes, wrapped. A spot straight along -x gives Atan2(-1, 0) =
        // -90, so 270.
        Assert.Equal(Mathf.Repeat(Mathf.Atan2(toSpot.x, toSpot.z) * Mathf.Rad2Deg, 360), marker.eulerAngles.y, 3);
        // The radarok arrow's z angle mirrors the marker's local yaw: a local yaw of 30 must give
        // 330.
        Assert.Equal(Mathf.Repeat(-marker.localEulerAngles.y, 360), editor.radarok.eulerAngles.z, 3);
    }

    [Fact]
    public void ParkurAndTestDriveStartWithoutTheMarker()
    {
        // parkur1 is saved as 5, yet Play(2) must still activate parkurlar[2], so the menu pick
        // decides the course shown.
        PlayerPrefs.SetInt("parkur1", 5);
        Game.Play(2, parkur: true);
        Transform car = Game.Named("Car0").transform;
        LevelEditor editor = Game.Find<LevelEditor>();
        Assert.Equal(Game.Find<CarSpawner>().spawnpointp.position, car.position);
        Assert.False(car.GetChild(1).gameObject.activeSelf);
        Assert.False(editor.radarok.gameObject.activeSelf || editor.katyr.activeSelf);
        Assert.True(Game.Find<Parkur>().parkurlar[2].gameObject.activeSelf);

        Game.Load("Menu");
        // LoadLevel only takes effect on the next frame, so "frames 1" must run before
        // loadedLevelName shows the new scene.
        Game.Do("click EventCaller Otoparktest", "frames 1");
        Assert.Equal("Otoparktestsurusu", Application.loadedLevelName);
        Assert.False(Game.Named("Car0").transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void EngineStartsThenGasDrivesUpToTheSpeedLimits()
    {
        // Starts without Game.Play's 75-frame wait, so the start-engine clip is still set and gas
        // is not yet applied.
        Game.Do("click MenuLevelEditor getlevel 0", "frames 2");
        Carscript car = Game.Find<Carscript>();
        AudioSource audio = car.GetComponent<AudioSource>();
        Assert.Equal(car.startengine, audio.clip);
        Game.Do("click Carscript PressGas", "frames 60");
        // After 60 frames of held gas FL still gets no torque; after 15 more the idle clip plays
        // and RR gets 300, so drive starts between those two points.
        Assert.Equal(0, car.FL.motorTorque);
        Game.Do("frames 15");
        Assert.Equal(car.idleengine, audio.clip);
        Assert.Equal(300, car.RR.motorTorque);

        Game.Do("set Carscript.FR.rpm 100", "set Carscript.FL.rpm 350", "frames 1");
        // 14.4 and the pitch of 1.5 are what the game computes for FR at 100 rpm and FL at 350;
        // the test pins both values.
        Assert.Equal(14.4f, car.CurrentSpeed, 3);
        Assert.Equal(1.5f, audio.pitch, 3);
        Assert.NotEqual(0, car.FLtrans.localEulerAngles.x);
        // Raising FR.rpm to 500 must cut FL torque to 0: the forward speed limit.
        Game.Do("set Carscript.FR.rpm 500", "frames 1");
        Assert.Equal(0, car.FL.motorTorque);

        // With the car stopped, Vites selects reverse: torque flips to -300 and the first back
        // light lights at 8.
        Game.Do("set Carscript.FR.rpm 0", "click Carscript Vites", "frames 1");
        Assert.Equal(-300, car.FL.motorTorque);
        Assert.Equal(8, car.BackLights[0].intensity);
        // At -150 rpm reverse torque is cut to 0; releasing the gas then applies a brakeTorque of
        // 15.
        Game.Do("set Carscript.FR.rpm -150", "frames 1");
        Assert.Equal(0, car.FL.motorTorque);
        Game.Do("click Carscript ReleaseGas", "frames 1");
        Assert.Equal(15, car.FL.brakeTorque);
    }

    [Fact]
    public void BrakePedalBrakesOrReversesByTheGearSettingAndShiftsPause()
    {
        Game.Play(0);
        Carscript car = Game.Find<Carscript>();
        // Reads all back light intensities at call time, so each lights() call shows the state
        // after the latest frame.
        System.Func<float[]> lights = () => System.Array.ConvertAll(car.BackLights, light => light.intensity);
        Game.Do("click Carscript Firen1", "frames 1");
        Assert.Equal(car.BrakeTorque, car.FL.brakeTorque);
        // While braking, lights 2 to 5 are at 8 and lights 0 and 1 stay dark.
        Assert.Equal(new float[] { 0, 0, 8, 8, 8, 8 }, lights());
        Game.Do("click Carscript FirenR");
        Assert.Equal(0, car.FL.brakeTorque);
        Assert.Equal(0, car.BackLights[2].intensity);

        // Written after the level is running; the next Firen1 already behaves differently, so the
        // gear setting is read when the pedal is pressed.
        PlayerPrefs.SetInt("otovites", 1);
        Game.Do("click Carscript Firen1", "frames 1");
        // With otovites 1 and the car stopped, the brake pedal drives backward with -300 torque
        // and swaps which lights are lit; once FR turns at 100 rpm the pedal brakes again.
        Assert.Equal(-300, car.FL.motorTorque);
        Assert.Equal(new float[] { 8, 8, 0, 0, 0, 0 }, lights());
        Game.Do("set Carscript.FR.rpm 100", "frames 1");
        Assert.Equal(new float[] { 0, 0, 8, 8, 8, 8 }, lights());

        // Two clicks with no frames between them leave isReversing true; only a click after 7
        // frames turns it off, so shifting has a pause.
        Game.Do("click Carscript Vites", "click Carscript Vites");
        Assert.True(car.isReversing);
        Game.Do("frames 7", "click Carscript Vites");
        Assert.False(car.isReversing);
    }

    [Fact]
    public void WheelDragSteersTheFrontWheelsAndSpringsBack()
    {
        Game.Play(0);
        Carscript car = Game.Find<Carscript>();
        // Presses at (220, 200), then drags to (300, 120) over the next frames; the wheel must
        // read -90 and FL steer 8.
        Game.Do("mouse 220 200", "press", "frames 1", "mouse 300 120", "frames 2");
        Assert.Equal(-90, PCMode.wheelAngle, 3);
        Assert.Equal(8, car.FL.steerAngle, 3);
        // After release the wheel returns from -90 to -70 within 7 frames.
        Game.Do("release", "frames 7");
        Assert.Equal(-70, PCMode.wheelAngle, 3);
    }

    [Fact]
    public void SteeringFollowsModePlatformAndParkurLimits()
    {
        PlayerPrefs.SetInt("parkur1", 0);
        Game.Play(0, parkur: true);
        Carscript car = Game.Find<Carscript>();
        // A longer drag in parkur mode turns the wheel to -250, and the steer angle becomes 250 /
        // 7.5, about 33.33, far above the 8 of the non-parkur drag.
        Game.Do("mouse 220 200", "press", "frames 1", "mouse 300 120", "frames 1", "mouse 221 40", "frames 1", "mouse 140 120", "frames 2");
        Assert.Equal(-250, PCMode.wheelAngle, 3);
        Assert.Equal(250 / 7.5f, car.FL.steerAngle, 3);

        // The platform takes effect on the next scene load, which is why Otopark is loaded again
        // before checking which input mode is enabled.
        Game.Do("platform Android");
        Game.Load("Otopark");
        car = Game.Find<Carscript>();
        Assert.True(car.GetComponent<AndroidMode>().enabled);
        Assert.False(((PCMode)car.GetComponent(typeof(PCMode))).enabled);

        PlayerPrefs.SetInt("sensor", 1);
        Game.Load("Otopark");
        // With sensor 1, a tilt of 0.5 gives FR a steer angle of 25 after one frame; the FL
        // wheel's yaw matches only one frame later, and both input modes stay disabled.
        Game.Do("tilt 0.5", "frames 1");
        car = Game.Find<Carscript>();
        Assert.Equal(25, car.FR.steerAngle, 3);
        Game.Do("frames 1");
        Assert.Equal(25, car.FLtrans.localEulerAngles.y, 3);
        Assert.False(car.GetComponent<AndroidMode>().enabled || ((PCMode)car.GetComponent(typeof(PCMode))).enabled);

        PlayerPrefs.SetInt("sensor", 2);
        Game.Load("Otopark");
        Game.Do("frames 1");
        car = Game.Find<Carscript>();
        // With sensor 2 neither sensor nor direksiyonmodu is set and the wheels stay straight.
        Assert.False(car.sensor || car.direksiyonmodu);
        Assert.Equal(0, car.FR.steerAngle);
    }

    [Fact]
    public void ParkingInTheSpotCompletesTheLevelOnce()
    {
        PlayerPrefs.SetInt("parkc", 0);
        // para starts at 1000; after parking and 30 frames the saved para is 1200, and parkc moves
        // from 0 to 1.
        Game.Do("set Parasist.para 1000");
        Game.Play(1);
        Game.Park();
        Assert.Equal("Level Completed", Game.Get("ParkManager.levcomptext.text"));
        ParkManager park = Game.Find<ParkManager>();
        Assert.True(park.nextrestart[0].activeSelf);
        Assert.False(park.nextrestart[1].activeSelf);
        Assert.True(Game.Find<Carscript>().bitisanim.isPlaying);
        // Parking stops time, but "frames" commands still advance the engine, which is what lets
        // the reward be checked afterwards.
        Assert.Equal(0, Time.timeScale);
        Game.Do("frames 30");
        Assert.Equal(1200, PlayerPrefs.GetInt("para"));
        Assert.Equal(1, PlayerPrefs.GetInt("parkc"));
    }

    [Fact]
    public void NoParkInTheFirstSecondWithOneSensorOrWhileMoving()
    {
        // Without Game.Play's wait, parking right after the engine start must not complete the
        // level even after 30 more frames.
        Game.Do("click MenuLevelEditor getlevel 0", "frames 2");
        Game.Park();
        Game.Do("frames 30");
        Assert.False(Game.Find<Carscript>().bitisanim.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("para"));

        Game.Start();
        PlayerPrefs.SetInt("lan", 1);
        Game.Play(0);
        // The front sensor alone leaves the text empty.
        Game.Do("trigger enter FrontSensor sensoron", "frames 2");
        Assert.Equal("", Game.Get("ParkManager.levcomptext.text"));
        // While the wheels turn and the rigidbody moves, entering the rear sensor still does not
        // complete the level; stopping both then completes it.
        Game.Do("set Carscript.FR.rpm 10", "set Rigidbody.velocity 0,0,1", "frames 1", "trigger enter RearSensor sensorarka", "frames 2");
        Assert.Equal("", Game.Get("ParkManager.levcomptext.text"));
        Assert.False(Game.Find<Carscript>().bitisanim.isPlaying);
        Game.Do("set Carscript.FR.rpm 0", "set Rigidbody.velocity 0,0,0", "frames 1");
        // With lan set to 1, the completion text differs from the "Level Completed" shown when lan
        // is unset.
        Assert.Equal("Seviye Tamamlandi", Game.Get("ParkManager.levcomptext.text"));
    }

    [Fact]
    public void CupsFallWithTimeAndTheSavedCupsShowInTheMenu()
    {
        Game.Play(0);
        // With the level limited to 6 seconds, 60 frames drop the cups to 2, and parking saves 2
        // into kupamenusy at index 0, the level played.
        Game.Do("set Timerkr.levelSeconds 6", "frames 60");
        Assert.Equal(2, Game.Find<Timerkr>().kupa);
        Game.Park();
        Assert.Equal(2, PlayerPrefsX.GetIntArray("kupamenusy")[0]);
        Game.Do("click EventCallerOtopark MainMenu", "frames 1", "click LevelAlma normal");
        LevelAlma levels = Game.Find<LevelAlma>();
        // The level menu shows the saved count through the sprite name kupa2 and through its text.
        Assert.Equal("kupa2", levels.kupalar[0].sprite.name);
        Assert.Equal("2", levels.normalCupsText.text);
    }

    [Fact]
    public void TimerKeepsTheBestCupsPerModeRestartsAndEndsTheLevelAtZero()
    {
        // Forty slots, with a best of 3 stored for level 1 before the run.
        int[] best = new int[40];
        best[1] = 3;
        PlayerPrefsX.SetIntArray("kupamenusy", best);
        PlayerPrefs.SetInt("parkc", 5);
        Game.Play(1);
        Game.Do("set Timerkr.levelSeconds 6", "frames 60");
        Game.Park();
        // Parking with fewer cups must leave the stored 3, so only a better count overwrites the
        // saved best.
        Assert.Equal(3, PlayerPrefsX.GetIntArray("kupamenusy")[1]);
        Game.Do("click LevelEditor NextLevel", "click ParkManager xz", "frames 1");
        // NextLevel and xz restart the timer, so level 2 begins at 3 cups again and saves 3;
        // [0..3] takes indexes 0 to 2 as a new array.
        Assert.Equal(3, Game.Find<Timerkr>().kupa);
        Game.Park();
        Assert.Equal(new[] { 0, 3, 3 }, PlayerPrefsX.GetIntArray("kupamenusy")[0..3]);
        Assert.Equal(0, PlayerPrefs.GetInt("parktimer2"));

        Game.Start();
        Game.Play(0, parkur: true);
        Game.Park();
        // The parkur run stores its cups in kupamenusyp and sets parktimer2, which the normal run
        // left at 0.
        Assert.Equal(3, PlayerPrefsX.GetIntArray("kupamenusyp")[0]);
        Assert.Equal(1, PlayerPrefs.GetInt("parktimer2"));

        Game.Start();
        Game.Play(0);
        Game.Do("set Timerkr.levelSeconds 2", "frames 60");
        // A 2-second limit runs out within 60 frames: kupasfr is set and the end animation plays;
        // time stops only after 20 more frames.
        Assert.True(Timerkr.kupasfr);
        Assert.True(Game.Find<Carscript>().bitisanim.isPlaying);
        Game.Do("frames 20");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ObstacleDrainsTheShieldAndAnEmptyShieldEndsTheCourseOnce()
    {
        Game.Play(0, parkur: true);
        Parkur parkur = Game.Find<Parkur>();
        // Touching an obstacle for 60 frames brings the shield to about 0.67; after contact ends,
        // 60 more frames leave it there.
        Game.Do("collide enter Obstacle Car0", "frames 60");
        Assert.Equal(0.67f, parkur.arabacan.fillAmount, 2);
        Game.Do("collide exit Obstacle Car0", "frames 60");
        Assert.Equal(0.67f, parkur.arabacan.fillAmount, 2);
        Game.Do("collide stay Obstacle Car0", "frames 150");
        Assert.Equal(0, parkur.arabacan.fillAmount);
        Assert.Equal("magnetic shield is over", parkur.leveltext.text);
        Assert.True(Game.Named("RestartButton").activeSelf);
        // Frames keep passing with the obstacle still in contact after the shield is empty, yet
        // only one trigger is sent, so the end runs once.
        Assert.Single(parkur.animt.triggers);
        Assert.Equal(0, Time.timeScale);

        // NextLevel from the course end loads course 1 and saves 1 in parkur1.
        Game.Do("click Parkur NextLevel", "click EventCallerOtopark NextLevel", "frames 2");
        Assert.True(Game.Find<Parkur>().parkurlar[1].gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("parkur1"));
    }

    [Fact]
    public void TheCarTouchingTheKeyOpensTheDoor()
    {
        Game.Play(0, parkur: true);
        GameObject key = Game.Named("Key"), door = Game.Named("Door");
        // An obstacle reaching the key must leave the door shut; only Car0 opens it.
        Game.Do("trigger enter Key Obstacle");
        Assert.True(door.activeSelf);
        Game.Do("trigger enter Key Car0");
        Assert.False(door.activeSelf || key.activeSelf);
        AudioSource sound = Game.Named("One shot audio").GetComponent<AudioSource>();
        // A separate object named "One shot audio" must be playing the same clip as the key's own
        // AudioSource.
        Assert.True(sound.isPlaying && sound.clip == key.GetComponent<AudioSource>().clip);
    }

    [Fact]
    public void LevelMenuFollowsTheSettingsCyclesTheCameraAndReloads()
    {
        PlayerPrefs.SetInt("sensor", 2);
        Game.Play(0);
        EventCallerOtopark events = Game.Find<EventCallerOtopark>();
        Assert.True(events.sagsolbut.activeSelf && events.fites.activeSelf);
        // The second click comes with no frames between and is ignored, leaving view c2.
        Game.Do("click EventCallerOtopark UpdateCameraState", "click EventCallerOtopark UpdateCameraState");
        Assert.True(SmoothFollow.c2 && !SmoothFollow.c3);
        // With 7-frame gaps each click advances the view, c2 to c3 to c1, so c1 is active and c2
        // is not.
        Game.Do("frames 7", "click EventCallerOtopark UpdateCameraState", "frames 7", "click EventCallerOtopark UpdateCameraState");
        Assert.True(SmoothFollow.c1 && !SmoothFollow.c2);

        Game.Do("click EventCallerOtopark Pause");
        Assert.Equal(0, Time.timeScale);
        Game.Do("click EventCallerOtopark Resume", "click EventCallerOtopark Blackbg");
        Assert.Equal(1, Time.timeScale);
        Assert.True(events.background.activeSelf);
        Game.Do("click EventCallerOtopark Blackbgr");
        Assert.False(events.background.activeSelf);

        Game.Do("click EventCallerOtopark NextLevel", "click EventCallerOtopark NextLevel");
        // reklam counts NextLevel clicks: 1, then 2, then back to 0 on the third, while bitis2 is
        // triggered each time.
        Assert.Equal(2, PlayerPrefs.GetInt("reklam"));
        Game.Do("click EventCallerOtopark NextLevel");
        Assert.Equal(0, PlayerPrefs.GetInt("reklam"));
        Assert.Equal(new[] { "bitis2", "bitis2", "bitis2" }, events.ani.triggers);
        // Choosing Level from the pause menu must restore time to 1.
        Game.Do("click EventCallerOtopark Pause", "click EventCallerOtopark Level");
        Assert.Equal(1, LevelEditor.levelIndex);
        Assert.Equal(1, Time.timeScale);

        PlayerPrefs.SetInt("otovites", 1);
        PlayerPrefs.SetInt("sensor", 0);
        // The loading screen shows at once, but the reloaded scene arrives only after a frame, and
        // the lookup must be repeated because the old objects are gone.
        Game.Do("click EventCallerOtopark Restart");
        Assert.True(events.loadingscreen.gameObject.activeSelf);
        Game.Do("frames 1");
        events = Game.Find<EventCallerOtopark>();
        Assert.False(events.sagsolbut.activeSelf || events.fites.activeSelf);
    }

    [Fact]
    public void NextLevelMovesToTheNextSpotAndRestartPutsTheCarBack()
    {
        PlayerPrefs.SetInt("parkc", 20);
        Game.Play(12);
        Game.Park();
        Game.Do("click LevelEditor NextLevel", "frames 1");
        LevelEditor editor = Game.Find<LevelEditor>();
        Assert.Single(editor.leveller, spot => spot.gameObject.activeSelf);
        Assert.True(editor.leveller[13].gameObject.activeSelf);
        Assert.Equal(13, LevelEditor.levelIndex);
        // Moving on updates both the level index and the menu's selected level, clears all three
        // park flags, resets the timer and restarts time.
        Assert.Equal(13, MenuLevelEditor.selectedLevel);
        Assert.False(FrontSensorTrigger.sensoron || PSArka.sensorarka || ParkManager.parketti);
        Assert.True(Game.Find<Timerkr>().elapsed < 0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("2", editor.katyardim.text);

        Transform car = Game.Named("Car0").transform;
        car.position = new Vector3(500, 0, 500);
        Game.Park();
        Game.Do("click LevelEditor restart");
        // Restart puts the car back at its start above the previous spot, leveller[12], and clears
        // the park flags.
        Assert.Equal(editor.leveller[12].position + Vector3.up, car.position);
        Assert.False(FrontSensorTrigger.sensoron || PSArka.sensorarka || ParkManager.parketti);

        Game.Load("Menu");
        Game.Play(0);
        car = Game.Named("Car0").transform;
        // Level 0 has no previous spot; restart must return the car to where the level placed it.
        Vector3 start = car.position;
        car.position = new Vector3(500, 0, 500);
        Game.Do("click LevelEditor restart");
        Assert.Equal(start, car.position);
    }

    [Fact]
    public void CameraFollowsFromTheChosenViewAndFromTheFrontWhileReversing()
    {
        Game.Play(0);
        // camdegisim.cam is what the camera follows; offsets are measured from it after 120 frames
        // of smoothing, to one decimal.
        Transform camera = Game.Find<SmoothFollow>().transform, target = camdegisim.cam;
        Game.Do("frames 120");
        Assert.Equal(-6, camera.position.z - target.position.z, 1);
        Assert.Equal(0, camera.eulerAngles.y, 1);
        Game.Do("click EventCallerOtopark UpdateCameraState", "frames 120");
        Assert.Equal(-12, camera.position.z - target.position.z, 1);
        Assert.Equal(5, camera.position.y - target.position.y, 1);
        Game.Do("click EventCallerOtopark UpdateCameraState", "frames 120");
        Assert.Equal(0, camera.position.z - target.position.z, 1);
        Assert.Equal(25, camera.position.y - target.position.y, 1);
        // The fourth click returns to the first view, and with reverse selected the camera sits 6
        // in front instead of 6 behind, turned 180.
        Game.Do("click EventCallerOtopark UpdateCameraState", "click Carscript Vites", "frames 120");
        Assert.Equal(6, camera.position.z - target.position.z, 1);
        Assert.Equal(180, camera.eulerAngles.y, 1);
    }

    [Fact]
    public void RadarStaysOverTheCarUntilClosed()
    {
        Game.Play(0);
        Transform car = Game.Named("Car0").transform, radar = Game.Find<RadarTakipSistemi>().transform;
        car.position = new Vector3(5, 3, 7);
        car.eulerAngles = new Vector3(0, 30, 0);
        Game.Do("frames 1");
        // The radar copies the car's x, z and yaw but holds a fixed height of 100.
        Assert.Equal(new Vector3(5, 100, 7), radar.position);
        Assert.Equal(30, radar.eulerAngles.y, 3);
        Game.Do("click RadarTakipSistemi radardac");
        Assert.False(radar.gameObject.activeSelf);
        // Called directly instead of by a click; reopening must reactivate the object.
        radar.GetComponent<RadarTakipSistemi>().radarac();
        Assert.True(radar.gameObject.activeSelf);
    }

    [Fact]
    public void OnlyA480By320ScreenScalesTheControls()
    {
        Game.Load("Otopark");
        // The default 800 by 480 screen leaves scale 1; only after switching to 480 by 320 and
        // reloading does scaleon320 apply.
        Assert.Equal(new Vector3(1, 1, 1), Game.Find<ScreenScaler>().transform.localScale);
        Screen.width = 480;
        Screen.height = 320;
        Game.Load("Otopark");
        ScreenScaler scaler = Game.Find<ScreenScaler>();
        Assert.Equal(scaler.scaleon320, scaler.transform.localScale);
    }

    [Fact]
    public void PrefsArraySyncSavesLoadsAndWipesTheArray()
    {
        Game.Load("Otopark");
        // Keys held by "key" count only for the next frame, so each one is followed by "frames 1";
        // after s then a, every value has risen by 1.
        Game.Do("add PrefsArraySync", "set PrefsArraySync.SavedValues 1,2", "key s", "frames 1", "key a", "frames 1");
        PrefsArraySync sync = Game.Find<PrefsArraySync>();
        Assert.Equal(new[] { 2, 3 }, sync.SavedValues);
        Game.Do("key d", "frames 1");
        // d brings back the values saved earlier and stores 1 in the pref "a".
        Assert.Equal(new[] { 1, 2 }, sync.SavedValues);
        Assert.Equal(1, PlayerPrefs.GetInt("a"));
        sync.SavedValues = new[] { 9 };
        Game.Do("frames 1");
        // Setting the array directly is undone by the next frame, which shows the saved values
        // again.
        Assert.Equal(new[] { 1, 2 }, sync.SavedValues);
        Game.Do("key r", "frames 1");
        // r must remove the pref "array".
        Assert.False(PlayerPrefs.HasKey("array"));
    }

    [Fact]
    public void ProgressLogPrintsEveryFrameAcrossScenes()
    {
        Game.Do("add degertablosu");
        // The log is printed through Console and captured by Game.Printed; the second check shows
        // it still prints after loading Otopark.
        Assert.Contains("otopark -1", Game.Printed("frames 1"));
        Game.Load("Otopark");
        Assert.Contains("pbFalse", Game.Printed("frames 1"));
    }
}
