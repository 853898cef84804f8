/*
 * Plays whole tracks through text commands and checks the saved times, unlocks, banners, menus and
 * level changes that follow. Race loads a track, holds the gas for some frames, moves the bike
 * into the finish line and releases the gas. The finish writes PlayerPrefs that later races and
 * loads read. In these tests a race of n frames finishes at (n + 1) / 60 seconds: 299 gives 5.000
 * and 59 gives 1.000.
 */
using UnityEngine;
using Xunit;

public class TrackTests : Play
{
    // Rides from the start to the finish line for the given frames of gas.
    string Race(string track, int frames, string bike = "DirtBike")
    {
        // The bike name passed is the one spawned for the current CharInt, such as Scooter for
        // CharInt 2.
        return Run("load " + track, "axis Horizontal 1", "frames " + frames, "enter FinishLine " + bike + "(Clone)", "axis Horizontal 0");
    }

    [Fact]
    public void StartingATrackSpawnsTheSavedBikeAndNamesTheTrack()
    {
        PlayerPrefs.SetInt("CharInt", 5);
        // Loading spawns the chosen vehicle at (0, 5, 0), stores the track under backToTrack and
        // stores its set number, 2, as CurrentLevel.
        Run("load Sc_002_03");
        Assert.Equal("(0.0, 5.0, 0.0)", GameObject.Find("Blazer(Clone)").transform.position.ToString());
        Assert.Equal("Sc_002_03", PlayerPrefs.GetString("backToTrack"));
        Assert.Equal("Home Track - LAKESIDE", Get<GUIText>("GUI_LevelName").text);
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.Equal("Higgins - 0.000", Get<GUIText>("GUI_CharLastText").text);
    }

    [Fact]
    public void TheClockRunsFromTheFirstGasAndTheFinishSavesTheBests()
    {
        Run("load Sc_001_02", "frames 20");
        // The clock has no text until the first gas, even after twenty frames.
        Assert.Null(Get<GUIText>("GUI_TimerText").text);
        Race("Sc_001_02", 299);
        Assert.Equal("Time: 5.000", Get<GUIText>("GUI_TimerText").text);
        // The best time is stored twice: once overall and once under the riding character's name.
        Assert.Equal(5f, PlayerPrefs.GetFloat("Time_Sc_001_02"), 3);
        Assert.Equal(5f, PlayerPrefs.GetFloat("Buck Chili_Time_Sc_001_02"), 3);
        Assert.Equal(1, PlayerPrefs.GetInt("RiddenCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Sc_001_02Played"));
        // Five seconds is fast enough for the Harvard unlock, which shows Unlock_NewBike.
        Assert.Equal(1, PlayerPrefs.GetInt("HarvardUnlocked"));
        Assert.True(Named("Unlock_NewBike").activeInHierarchy);
        // After the finish the clock stays at 5.000.
        Run("frames 10");
        Assert.Equal("Time: 5.000", Get<GUIText>("GUI_TimerText").text);
        Run("load Sc_001_01");
        Assert.Equal(1, PlayerPrefs.GetInt("HarvardUnlocked"));
    }

    [Fact]
    public void TheFinishPicksTheBannersAndShareTextByTheBests()
    {
        var output = Race("Sc_001_03", 299);
        Assert.Contains("I just set the new track record (5.000) for Whoops - EL CAJON as Buck Chili", output);
        Assert.True(Named("Overall").activeInHierarchy);
        Assert.True(Named("NewRecord").activeInHierarchy);
        Assert.True(Named("BuckChili").activeInHierarchy);

        // A slower 10.000 keeps the 5.000 best and hides both record banners. RiddenCount stays 1,
        // so it counts tracks, not rides.
        Race("Sc_001_03", 599);
        Assert.Contains("I just raced Whoops - EL CAJON as Buck Chili with a 10.000 time.", Get<Trigger>("FinishLine").PostString);
        Assert.False(Named("NewRecord").activeInHierarchy);
        Assert.False(Named("Overall").activeInHierarchy);
        Assert.Equal(5f, PlayerPrefs.GetFloat("Time_Sc_001_03"), 3);
        Assert.Equal(1, PlayerPrefs.GetInt("RiddenCount"));

        // CharInt 2 at 6.000 misses the overall 5.000 but sets that rider's first time, so
        // NewRecord shows and the text speaks of a fast time.
        PlayerPrefs.SetInt("CharInt", 2);
        Race("Sc_001_03", 359, "Scooter");
        Assert.StartsWith("I just set the new fast time (6.000) as Harvard on Whoops - EL CAJON", Get<Trigger>("FinishLine").PostString);
        Assert.StartsWith("Fast Time! (6.000) on Whoops #MotoMcSteed #motocross #Harvard", Get<Trigger>("FinishLine").PostStringTwitter);
        Assert.True(Named("NewRecord").activeInHierarchy);
        Assert.Equal(6f, PlayerPrefs.GetFloat("Harvard_Time_Sc_001_03"), 3);
        // A second track raises RiddenCount to 2.
        Race("Sc_001_04", 59, "Scooter");
        Assert.Equal(2, PlayerPrefs.GetInt("RiddenCount"));
    }

    [Fact]
    public void RiderAndSetUnlocksNeedTheirTimes()
    {
        // 900 frames give 15.000 seconds, too slow for the Harvard unlock.
        Race("Sc_001_02", 899);
        Assert.Equal(0, PlayerPrefs.GetInt("HarvardUnlocked"));
        Assert.False(Named("Unlock_NewBike").activeInHierarchy);
        // A 1.000 ride unlocks per track: Sc_001_07 unlocks a rider and Sc_002_05 unlocks Rocket,
        // with the banner.
        Race("Sc_001_07", 59);
        Assert.Equal(1, PlayerPrefs.GetInt("TheFenmenixUnlocked"));
        Race("Sc_002_05", 59);
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock_Rocket"));
        Assert.True(Named("Unlock_NewBike").activeInHierarchy);
        // Repeating an unlock no longer shows the banner.
        Race("Sc_002_05", 59);
        Assert.False(Named("Unlock_NewBike").activeInHierarchy);
        // 3800 frames, about 63.33 seconds, is too slow for Unlock_Japatul.
        Race("Sc_003_07", 3799);
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock_Japatul"));
    }

    [Fact]
    public void PauseFreezesTimeAndShowsTheMenus()
    {
        // Key p pauses: time scale 0, the play texture, and the restart and end menus without the
        // sharing menu.
        Run("load Sc_001_01", "key p");
        Assert.True(Get<Pause_btn>("Pause_btn").PauseOn);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("play", Get<GUITexture>("Pause_btn").texture.name);
        Assert.True(Named("Restart_btn").activeInHierarchy);
        Assert.True(Named("EndMenuRoot").activeInHierarchy);
        Assert.False(Named("SharingMenu").activeInHierarchy);
        // Clicking unpauses to a time scale of 2, not 1.
        Run("click Pause_btn");
        Assert.Equal(2f, Time.timeScale);
        Assert.Equal("pause", Get<GUITexture>("Pause_btn").texture.name);
        Assert.False(Named("Restart_btn").activeInHierarchy);
        Run("touch Pause_btn");
        Assert.Equal(0f, Time.timeScale);
        // On Android a click does not toggle the pause.
        Run("lift", "platform Android", "click Pause_btn");
        Assert.True(Get<Pause_btn>("Pause_btn").PauseOn);
        var finish = Get<Trigger>("FinishLine");
        Run("button StartAgain");
        // StartAgain reloads the track, so the old finish object compares equal to null.
        Assert.True(finish == null);
        Assert.Equal("Sc_001_01", Application.loadedLevelName);
    }

    [Fact]
    public void AfterTheFinishTheEndMenuShows()
    {
        Race("Sc_001_01", 59);
        // After the finish the pause, restart and respawn buttons are hidden while next track and
        // sharing show. Pausing does not bring restart back.
        Assert.False(Get<GUITexture>("Pause_btn").enabled);
        Assert.False(Named("Restart_btn").activeInHierarchy);
        Assert.False(Named("Respawn_btn").activeInHierarchy);
        Assert.True(Named("NextTrack_btn").activeInHierarchy);
        Assert.True(Named("SharingMenu").activeInHierarchy);
        Assert.True(Named("EndMenuRoot").activeInHierarchy);
        Run("key p");
        Assert.False(Named("Restart_btn").activeInHierarchy);
        Assert.True(Named("SharingMenu").activeInHierarchy);
    }

    [Fact]
    public void ACrashRemovesTheBikeAndRespawnBringsItBack()
    {
        PlayerPrefs.SetString("Roost", "Snow");
        // A rider hit of -20 counts as a crash. With Roost set to Snow it spawns the snow
        // explosion at (0, 7, 0).
        var output = Run("load Sc_001_01", "collide Rider Dirt 0 -20");
        Assert.Contains("Sound TheCrash at volume 1", output);
        Assert.Contains("Sound TheOuch at volume 1", output);
        Assert.Null(GameObject.Find("DirtBike(Clone)"));
        Assert.Equal("(0.0, 7.0, 0.0)", GameObject.Find("Explode_Snow(Clone)").transform.position.ToString());
        Assert.True(Named("crashRespawn_btn").activeInHierarchy);
        Assert.True(Named("crashRestart_btn").activeInHierarchy);
        // Respawning while paused returns the bike to the start, removes the explosion and
        // unpauses.
        Run("key p", "click crashRespawn_btn");
        Assert.Equal("(0.0, 5.0, 0.0)", GameObject.Find("DirtBike(Clone)").transform.position.ToString());
        Assert.Null(GameObject.Find("Explode_Snow(Clone)"));
        Assert.False(Get<Pause_btn>("Pause_btn").PauseOn);
        Assert.False(Named("crashRespawn_btn").activeInHierarchy);
        // Respawn also works without a crash.
        GameObject.Find("DirtBike(Clone)").transform.position = new Vector3(300, 0, 0);
        Run("button Respawn");
        Assert.Equal("(0.0, 5.0, 0.0)", GameObject.Find("DirtBike(Clone)").transform.position.ToString());
    }

    [Fact]
    public void RespawnUsesTheStoredCheckpoint()
    {
        // The checkpoint stores (200, 10, 0) as the respawn point.
        Run("load Sc_001_01", "enter Checkpoint DirtBike(Clone)", "collide Rider Dirt 0 -20", "button Respawn");
        var bike = GameObject.Find("DirtBike(Clone)");
        Assert.Equal("(200.0, 10.0, 0.0)", bike.transform.position.ToString());
        bike.transform.position = new Vector3(300, 0, 0);
        Run("button Respawn");
        // Respawn replaces the bike object instead of moving it.
        Assert.True(bike == null);
        Assert.Equal("(200.0, 10.0, 0.0)", GameObject.Find("DirtBike(Clone)").transform.position.ToString());
    }

    [Fact]
    public void ACrashAfterTheFinishKeepsTheCrashButtonsHidden()
    {
        // After the finish, a crash still removes the bike, but the crash buttons stay hidden.
        Race("Sc_001_01", 9);
        Run("collide Rider Dirt 0 -20");
        Assert.Null(GameObject.Find("DirtBike(Clone)"));
        Assert.False(Named("crashRespawn_btn").activeInHierarchy);
        Assert.False(Named("crashRestart_btn").activeInHierarchy);
    }

    [Fact]
    public void RestartReloadsAndNextTrackLoadsTheNextOne()
    {
        Run("load Sc_001_05", "key p");
        var restart = Get<Restart_btn>("Restart_btn");
        Run("click Restart_btn");
        // Restart reloads the same track and destroys the old scene objects.
        Assert.True(restart == null);
        Assert.Equal("Sc_001_05", Application.loadedLevelName);
        Race("Sc_001_09", 9);
        // Track 9 of set 1 leads to track 1 of set 2.
        Run("click NextTrack_btn");
        Assert.Equal("Sc_002_01", Application.loadedLevelName);
    }

    [Fact]
    public void TrackNineOfSetsTwoToFiveGoesOnOnlyWhenBoughtOrUnlocked()
    {
        // Sc_002_09 goes on to set 3 only when Unlock_Rocket is 1. Otherwise it goes to
        // Main_Screen.
        Run("load Sc_002_09", "key p", "click NextTrack_btn");
        Assert.Equal("Main_Screen", Application.loadedLevelName);
        PlayerPrefs.SetInt("Unlock_Rocket", 1);
        Run("load Sc_002_09", "key p", "click NextTrack_btn");
        Assert.Equal("Sc_003_01", Application.loadedLevelName);
        Run("load Sc_003_09", "key p", "click NextTrack_btn");
        Assert.Equal("Main_Screen", Application.loadedLevelName);
        // Sc_003_09 needs Track_Ex_01 set to "YES" to go on to set 4.
        PlayerPrefs.SetString("Track_Ex_01", "YES");
        Run("load Sc_003_09", "key p", "click NextTrack_btn");
        Assert.Equal("Sc_004_01", Application.loadedLevelName);
        // Sc_006_09 goes to Main_Screen, and a touch works here like a click.
        Run("load Sc_006_09", "key p", "touch NextTrack_btn");
        Assert.Equal("Main_Screen", Application.loadedLevelName);
    }

    [Fact]
    public void BeatingSc_005_07LetsSc_005_09GoOnToTheLastSet()
    {
        // 61 frames, about 1.017 seconds, set Unlock_Superstition, which lets Sc_005_09 lead to
        // Sc_006_01.
        Race("Sc_005_07", 60);
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock_Superstition"));
        Run("load Sc_005_09", "key p", "click NextTrack_btn");
        Assert.Equal("Sc_006_01", Application.loadedLevelName);
    }
}
