/*
 * Checks that touch buttons stay on only while a touch holds them, in the game scene and in the
 * Sandbox.
 */
using UnityEngine;
using Xunit;

public class TouchTests : Play
{
    [Fact]
    public void GasIsOnWhileATouchStaysOnItsButton()
    {
        Run("load Sc_001_01", "touch UI_Gas_btn", "frames 3");
        var gas = Get<Gas_btn>("UI_Gas_btn");
        Assert.True(gas.GasOn);
        Run("lift");
        Assert.False(gas.GasOn);
        // Touching another button leaves gas off.
        Run("touch UI_Brake_btn");
        Assert.False(gas.GasOn);
        Run("lift", "touch UI_Gas_btn");
        // With disableTouches set, a lift no longer clears GasOn.
        gas.disableTouches = true;
        Run("lift");
        Assert.True(gas.GasOn);
    }

    [Fact]
    public void TalkButtonTurnsTheBackgroundBlackWhilePressed()
    {
        // The talk button turns the background black while held and blue after the lift.
        Run("load Sandbox", "touch TalkButton");
        Assert.Equal(Color.black, Camera.main.backgroundColor);
        Run("lift");
        Assert.Equal(Color.blue, Camera.main.backgroundColor);
    }
}
