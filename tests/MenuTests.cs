/*
 * Drives the menu scenes and checks where each button leads and what it saves: scene buttons,
 * hover scaling, level and bike arrows that slide UI_mover between slots, lean-style and power
 * buttons that write PlayerPrefs and swap on and off sprites, art that follows the camera and
 * screen, and the bike on the main screen. Checks read Application.loadedLevelName, PlayerPrefs,
 * transforms and the text that show prints.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        Run("click Play_btn");
        Assert.Equal("Levels", Application.loadedLevelName);
        // Inside a track, p is pressed before Tracks_btn or Main_btn is clicked; both paths are
        // expected to reach a menu scene.
        Run("load Sc_003_04", "key p", "click Tracks_btn");
        Assert.Equal("Levels", Application.loadedLevelName);
        Run("load Sc_003_04", "key p", "click Main_btn", "click Bikes_btn");
        Assert.Equal("Bikes", Application.loadedLevelName);
        Run("click Back_btn", "click Settings_btn");
        Assert.Equal("Settings", Application.loadedLevelName);
        Run("click Back_btn");
        Assert.Equal("Main_Screen", Application.loadedLevelName);
    }

    [Fact]
    public void HoverGrowsAButtonAndLeavingShrinksItBack()
    {
        Run("hover Play_btn");
        Assert.Equal(1.05f, Named("Play_btn").transform.localScale.x, 3);
        Run("click Play_btn", "hover LevelAdvance_btn");
        // show prints the scale with one decimal, so the match is on the text (1.1, 1.1, 1.1);
        // LevelAdvance_btn grows more than Play_btn's 1.05.
        Assert.Contains("scale (1.1, 1.1, 1.1)", Run("show LevelAdvance_btn"));
        Run("leave LevelAdvance_btn");
        Assert.Contains("scale (1.0, 1.0, 1.0)", Run("show LevelAdvance_btn"));
    }

    [Fact]
    public void BackToTrackLoadsTheLastTrackPlayed()
    {
        // With no track loaded yet the button falls back to Sc_001_01; once Sc_002_03 has been
        // loaded it returns there.
        Run("click BackToTrack_btn");
        Assert.Equal("Sc_001_01", Application.loadedLevelName);
        Run("load Sc_002_03", "load Main_Screen", "click BackToTrack_btn");
        Assert.Equal("Sc_002_03", Application.loadedLevelName);
    }

    [Fact]
    public void LevelArrowsSlideTheStripWithinTheSixSets()
    {
        Run("click Play_btn");
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
        Run("click LevelBack_btn");
        Assert.Equal(0f, Named("UI_mover").transform.position.x);
        for (int i = 0; i < 6; i++)
            Run("click LevelAdvance_btn");
        Assert.Equal(6, PlayerPrefs.GetInt("CurrentLevel"));
        // Each set sits 19.2 further left than the one before: set 6 gives -(6-1) × 19.2 = -96,
        // and after one back press set 5 gives -76.8 on reload.
        Assert.Equal(-96f, Named("UI_mover").transform.position.x, 3);
        Run("click LevelBack_btn", "load Levels");
        Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.Equal(-76.8f, Named("UI_mover").transform.position.x, 3);
    }

    [Fact]
    public void TrackButtonsLoadTheirTrackByClickOrTouch()
    {
        Run("click Play_btn", "click Sc_006_09_btn");
        Assert.Equal("Sc_006_09", Application.loadedLevelName);
        Run("load Levels", "touch Start_btn");
        Assert.Equal("Sc_001_01", Application.loadedLevelName);
        Run("lift", "load Levels", "click Start_btn");
        Assert.Equal("Sc_001_01", Application.loadedLevelName);
    }

    [Fact]
    public void BikeArrowsSlideBetweenTheSevenSlots()
    {
        PlayerPrefs.SetInt("CharInt", 3);
        Run("click Bikes_btn");
        var mover = Named("UI_mover").transform;
        Assert.Equal(Named("MenuPos3").transform.position.x, mover.position.x);
        for (int i = 0; i < 6; i++)
            Run("click CharacterNext_btn");
        Assert.Equal(Named("MenuPos7").transform.position.x, mover.position.x);
        for (int i = 0; i < 8; i++)
            Run("click CharacterBack_btn");
        // Eight back presses, more than the six steps from slot 7, leave the strip at x 0.
        Assert.Equal(0f, mover.position.x);
    }

    [Fact]
    public void SchoolBackStepsBackToTheFirstSlot()
    {
        Run("click Play_btn", "click LevelAdvance_btn", "click LevelAdvance_btn", "load Levels");
        // Two advances from set 1 give set 3, which the reload places at -(3-1) × 19.2 = -38.4.
        Assert.Contains("position (-38.4, 0.0, 0.0)", Run("show UI_mover"));
        Run("click SchoolBack_btn", "click SchoolBack_btn", "click SchoolBack_btn");
        // Three presses from set 3 end at 0, the set-1 position, so the steps stop at the first
        // slot.
        Assert.Contains("position (0.0, 0.0, 0.0)", Run("show UI_mover"));
    }

    [Fact]
    public void LeanStyleButtonsSaveTheStyleAndShowTheActiveOne()
    {
        Run("click Settings_btn", "click Lean2Both_btn");
        // Each lean button saves its own word, Both, Button or Accel, and only the chosen button
        // shows its _on sprite.
        Assert.Equal("Both", PlayerPrefs.GetString("LeanStyle"));
        Assert.Equal("Lean2Both_btn_on", Get<SpriteRenderer>("Lean2Both_btn").sprite.name);
        Assert.Equal("Lean2Accel_btn_off", Get<SpriteRenderer>("Lean2Accel_btn").sprite.name);
        Run("click Lean2Buttons_btn");
        Assert.Equal("Button", PlayerPrefs.GetString("LeanStyle"));
        Assert.Equal("Lean2Both_btn_off", Get<SpriteRenderer>("Lean2Both_btn").sprite.name);
        Assert.Equal("Lean2Buttons_btn_on", Get<SpriteRenderer>("Lean2Buttons_btn").sprite.name);
        Run("click Lean2Accel_btn");
        Assert.Equal("Accel", PlayerPrefs.GetString("LeanStyle"));
        Assert.Equal("Lean2Accel_btn_on", Get<SpriteRenderer>("Lean2Accel_btn").sprite.name);
    }

    [Fact]
    public void PowerButtonsSaveThePowerAndTheMarkerFollowsIt()
    {
        Run("click Settings_btn");
        Assert.Equal("Power3_on", Get<SpriteRenderer>("Power3").sprite.name);
        Assert.Equal(Named("Power3").transform.position.x, Named("PowerMarker").transform.position.x);
        Run("click Power5");
        // Power5 writes three values at once; reloading Settings then puts the marker over Power5
        // from what was saved.
        Assert.Equal(30000f, PlayerPrefs.GetFloat("Horsepower"));
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("Torque"));
        Assert.Equal(5, PlayerPrefs.GetInt("PowerLevel"));
        Assert.Equal("Power5_on", Get<SpriteRenderer>("Power5").sprite.name);
        Assert.Equal("Power3_off", Get<SpriteRenderer>("Power3").sprite.name);
        Run("load Settings");
        Assert.Equal(Named("Power5").transform.position.x, Named("PowerMarker").transform.position.x);
    }

    [Fact]
    public void MenuArtFollowsTheCameraAndScreen()
    {
        Named("Main Camera").transform.position = new Vector3(10, 4, 0);
        Run("frames 1");
        // With the camera at (10, 4, 0) the background sits at half of that, (5, 2, 0), while the
        // menu takes the camera's position and a scale of 20.
        Assert.Equal("(5.0, 2.0, 0.0)", Named("Background").transform.position.ToString());
        Assert.Equal("(10.0, 4.0, 0.0)", Named("Menu").transform.position.ToString());
        Assert.Equal(20f, Named("Menu").transform.localScale.x);
        Run("screen 1920 1080", "load Settings");
        // The title's y scale is 0.1 times width over height: 0.1 × 1920 / 1080 ≈ 0.1778.
        Assert.Equal(0.1f * 1920 / 1080, Named("Title").transform.localScale.y, 4);
        Run("load Sc_001_01");
        Camera.main.orthographicSize = 30;
        Run("frames 1");
        // The main camera's size, set to 30, is still above 29 a frame later, and the UI Camera
        // copies it.
        Assert.True(Camera.main.orthographicSize > 29);
        Assert.Equal(Camera.main.orthographicSize, Get<Camera>("UI Camera").orthographicSize);
    }

    [Fact]
    public void MenuBikeIsTheSavedOneAndRespawns()
    {
        // At first the menu shows DirtBike; CharInt 3 gives AdventureBike, and the main screen
        // runs at timeScale 2.
        Assert.NotNull(GameObject.Find("DirtBike(Clone)"));
        PlayerPrefs.SetInt("CharInt", 3);
        Run("load Main_Screen");
        var bike = GameObject.Find("AdventureBike(Clone)");
        Assert.NotNull(bike);
        Assert.Equal(2f, Time.timeScale);
        Run("button Respawn");
        // The old bike compares equal to null because a destroyed object equals null under
        // Object's == operator; Respawn then makes a new clone.
        Assert.True(bike == null);
        Assert.NotNull(GameObject.Find("AdventureBike(Clone)"));
    }
}
