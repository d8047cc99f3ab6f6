/*
 * Drives the menu scene end to end through a scripted harness. The tests feed input and setter
 * commands through Game.Do, reload scenes with Game.Load, and then check component fields, label
 * text and PlayerPrefs keys. Several tests set a control, click its handler and then reload the
 * scene, and only then check that the choice came back, so keep that order intact.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each Fact, so Game.Start runs before every test, and the
    /// tests expect the menu objects to be findable right away.
    /// </summary>
    public MenuTests() { Game.Start(); }

    [Fact]
    public void TapOnOynaStartsTheMenuAnimators()
    {
        Menu menu = Game.Find<Menu>();
        // A tap at 10,10 must leave the main menu animator at speed 0, and only the tap at 400,240
        // sets both animators to speed 1.
        Game.Do("mouse 10 10", "press", "release", "frames 1");
        Assert.Equal(0, menu.AnimatorAnaMenu.speed);
        Game.Do("mouse 400 240", "press", "release", "frames 1");
        Assert.Equal(1, menu.AnimatorAnaMenu.speed);
        Assert.Equal(1, menu.AnimatorHaritaSecme.speed);
    }

    [Fact]
    public void SettingsAreSavedAndPutBackOnTheNextStart()
    {
        // Right after Game.Start, oyunagiris reads 1, and the reload below must raise it to 2.
        Assert.Equal(1, PlayerPrefs.GetInt("oyunagiris"));
        Game.Do("set EventCaller.language.value 1", "click EventCaller SetDil",
            "set EventCaller.soundcheck.isOn true", "click EventCaller OnSoundToggled",
            "set EventCaller.sensorcheck[2].isOn true", "click EventCaller sensorcs 2",
            "set EventCaller.otocheck.isOn true", "click EventCaller otovites");
        // Reloading rebuilds EventCaller, so the instance found next shows only what the handlers
        // saved before the reload.
        Game.Load("Menu");
        EventCaller events = Game.Find<EventCaller>();
        Assert.Equal(1, events.language.value);
        Assert.True(events.soundcheck.isOn);
        Assert.True(events.sensorcheck[2].isOn);
        Assert.True(events.otocheck.isOn);
        Assert.Equal(2, PlayerPrefs.GetInt("oyunagiris"));
    }

    [Fact]
    public void SensorRadioIgnoresATurnedOffToggleAndBirdahaFlipsOnlyOnRelease()
    {
        EventCaller events = Game.Find<EventCaller>();
        Game.Do("set EventCaller.sensorcheck[2].isOn true", "click EventCaller sensorcs 2");
        Assert.False(events.sensorcheck[0].isOn);
        // Clicking a toggle that was turned off must not change the radio choice, so index 2 stays
        // on and sensor stays 2.
        Game.Do("set EventCaller.sensorcheck[0].isOn false", "click EventCaller sensorcs 0");
        Assert.True(events.sensorcheck[2].isOn);
        Assert.Equal(2, PlayerPrefs.GetInt("sensor"));

        Game.Do("frames 1");
        // A direct call leaves birdaha at 0, and only the scripted click on the next line stores
        // 1.
        events.birdahagosterme();
        Assert.Equal(0, PlayerPrefs.GetInt("birdaha"));
        Game.Do("click EventCaller birdahagosterme");
        Assert.Equal(1, PlayerPrefs.GetInt("birdaha"));
        // With birdaha at 1, a reload leaves oyunagiris at 1, unlike the step from 1 to 2 in the
        // settings test.
        Game.Load("Menu");
        Assert.Equal(1, PlayerPrefs.GetInt("oyunagiris"));
    }

    [Fact]
    public void ProgressPanelShowsCupsAndCountsPlayTimeAcrossScenes()
    {
        // Worked numbers: 7 cups shows 7/240 and %2, and 59 minutes 59.99 seconds rolls over
        // within three frames to 1 : 0 : 0.
        Game.Do("frames 1", "set LevelAlma.toplamkupasayi 7", "set Oynananzaman.saniye 59.99", "set Oynananzaman.dakika 59", "frames 3");
        Assert.Equal("%2", Game.Get("EventCaller.percentText.text"));
        Assert.Equal("7/240", Game.Get("EventCaller.topkupa.text"));
        Assert.Equal("1 : 0 : 0", Game.Get("EventCaller.oynsure.text"));
        Game.Load("Otopark");
        Game.Do("frames 60");
        // After Otopark loads, 60 frames must leave the saved saniye between 1 and 1.2, so the
        // timer keeps counting outside the menu.
        Assert.InRange(PlayerPrefs.GetFloat("saniye"), 1f, 1.2f);
    }

    [Fact]
    public void LevelSelectShowsUnlockedLevelsWithTheirCupsAndAWipesAll()
    {
        int[] cups = new int[40];
        // Levels 0 and 1 hold 3 and 2 cups, so normalCupsText must show their sum, 5.
        cups[0] = 3;
        cups[1] = 2;
        PlayerPrefsX.SetIntArray("kupamenusy", cups);
        PlayerPrefs.SetInt("parktimer1", 1);
        PlayerPrefs.SetInt("parkc", 1);
        Game.Load("Menu");
        Assert.Equal("5", Game.Get("LevelAlma.normalCupsText.text"));
        Assert.Equal("2", Game.Get("LevelAlma.otos.text"));
        Assert.Equal("%2", Game.Get("EventCaller.percentText.text"));

        Game.Do("click LevelAlma normal");
        LevelAlma levels = Game.Find<LevelAlma>();
        // Level 1, with 2 cups, uses sprite kupa2, level 2 is shown at alpha 1 and level 3 is
        // hidden at alpha 0.
        Assert.Equal("kupa2", levels.kupalar[1].sprite.name);
        Assert.Equal(1, levels.kupalar[2].color.a);
        Assert.Equal(0, levels.kupalar[3].color.a);
        Game.Do("click LevelAlma parkur");
        Assert.Equal(1, levels.kupalar[0].color.a);
        Assert.Equal(0, levels.kupalar[1].color.a);

        // Pressing a wipes the saved cup array.
        Game.Do("key a", "frames 1");
        Assert.False(PlayerPrefs.HasKey("kupamenusy"));
    }

    [Fact]
    public void APickedLevelLoadsBehindTheLoadingScreenAndALockedOneIsRejected()
    {
        EventCaller events = Game.Find<EventCaller>();
        // Level 1 is rejected, so no loading screen appears. Level 0 shows the screen with exactly
        // one hint, and Otopark loads a frame later.
        Game.Do("click MenuLevelEditor getlevel 1", "frames 1");
        Assert.False(events.loadingscreen.gameObject.activeSelf);
        Game.Do("click MenuLevelEditor getlevel 0", "frames 1");
        Assert.True(events.loadingscreen.gameObject.activeSelf);
        Assert.Single(events.loadingscreenhints, hint => hint.gameObject.activeSelf);
        Game.Do("frames 1");
        Assert.Equal("Otopark", Application.loadedLevelName);
    }

    [Fact]
    public void ParkurPicksFollowParkurProgress()
    {
        PlayerPrefs.SetInt("parkur1", 2);
        // With parkur1 at 2, picking 4 leaves selected false, while picking 3 is accepted and
        // stored in Parkur.g.
        Game.Do("click EventCaller parkurs true", "click MenuLevelEditor getlevel 4");
        Assert.False(EventCaller.selected);
        Game.Do("click MenuLevelEditor getlevel 3", "frames 2");
        Assert.Equal(3, Parkur.g);
    }

    [Fact]
    public void ChosenCarIsShownSavedAndSpawnedInTheLevel()
    {
        CarSelector selector = Game.Find<CarSelector>();
        // Stepping -1 must show car 1 and hide car 0.
        Game.Do("click CarSelector CarSelect -1");
        Assert.True(selector.cars[1].activeSelf);
        Assert.False(selector.cars[0].activeSelf);
        Game.Do("click CarSelector CarSelect 1");
        // Browsing does not save, so cari stays 0 until a level is picked. After that cari is 1
        // and only Car1 spawns.
        Assert.Equal(0, PlayerPrefs.GetInt("cari"));
        Game.Do("click CarSelector CarSelect 1", "click MenuLevelEditor getlevel 0", "frames 2");
        Assert.Equal(1, PlayerPrefs.GetInt("cari"));
        Assert.NotNull(Game.Named("Car1"));
        Assert.Null(Game.Named("Car0"));
    }

    [Fact]
    public void PaintGoesOnTheChosenCarAndComesBack()
    {
        Game.Do("click CarSelector CarSelect 1", "click Renk renk 2");
        // Paint 2 stores renkr 2 and turns material 1 blue, and the menu reload repaints it from
        // the saved value after the test whitens it.
        Assert.Equal(2, PlayerPrefs.GetInt("renkr"));
        Assert.Equal(new Color(0, 0, 1), Scenes.carMaterials[1].color);
        Scenes.carMaterials[1].color = new Color(1, 1, 1);
        Game.Load("Menu");
        Assert.Equal(new Color(0, 0, 1), Scenes.carMaterials[1].color);
    }

    [Fact]
    public void MoneyIsShownSavedAndSpentOnlyWhenItCovers()
    {
        Game.Do("set Parasist.para 150", "click Parasist SatinAl", "frames 1");
        Assert.Equal("150", Game.Get("Parasist.paralabel.text"));
        // The buy with 150 fails and the label keeps 150, while 250 leaves 50, so the price is
        // 200.
        Game.Do("set Parasist.para 250", "click Parasist SatinAl", "frames 1");
        Assert.Equal("50", Game.Get("Parasist.paralabel.text"));
        Assert.Equal(50, PlayerPrefs.GetInt("para"));
    }

    [Fact]
    public void MenuHelpersShowTheCameraSetTheFlagsOpenTheStoreAndQuit()
    {
        EventCaller events = Game.Find<EventCaller>();
        Game.Do("click EventCaller CamDeactive");
        Assert.False(events.cam.activeSelf);
        Game.Do("click EventCaller CamActive", "click EventCaller LevelBoolOn", "click EventCaller renkboolon");
        Assert.True(events.cam.activeSelf);
        Assert.True(EventCaller.levelFlag && EventCaller.renkbool);
        Game.Do("click EventCaller LevelBoolOff", "click EventCaller renkbooloff");
        Assert.False(EventCaller.levelFlag || EventCaller.renkbool);

        Game.Do("click EventCaller LevelBoolOn", "click EventCaller renkboolon");
        // Time is paused and both flags are set before the reload, which must restore timeScale 1
        // and clear both flags.
        Time.timeScale = 0;
        Game.Load("Menu");
        Assert.False(EventCaller.levelFlag || EventCaller.renkbool);
        Assert.Equal(1, Time.timeScale);

        // The store action must print a link containing details?id=.
        Assert.Contains("details?id=", Game.Printed("click EventCaller OpenStorePage"));
        Game.Do("click EventCaller Quit");
        Assert.True(Application.quitting);
    }
}
