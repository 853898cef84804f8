/*
 * Loads the Sandbox scene and checks that its scripts react to GUI clicks, object clicks, touches,
 * frames and gizmo drawing.
 */
using UnityEngine;
using Xunit;

public class SandboxTests : Play
{
    [Fact]
    public void DeveloperScriptsRunInTheSandbox()
    {
        PlayerPrefs.SetInt("CharInt", 2);
        Run("load Sandbox");
        // Loading Sandbox removes the CharInt key set just before.
        Assert.False(PlayerPrefs.HasKey("CharInt"));
        // 512, 384 is the middle of a 1024 by 768 screen, where the image button sits. A plain
        // frame afterwards clicks nothing.
        Assert.Contains("Clicked the button with an image", Run("guiclick 512 384"));
        Assert.Contains("Clicked the button with text", Run("guiclick 20 80"));
        Assert.DoesNotContain("Clicked", Run("frames 1"));
        Assert.Equal("Skin", GUI.skin.name);
        Assert.Contains("DownClicker", Run("click Clicker"));
        Assert.Contains("HELLO FROM TEST BUTTON!", Run("touch TestButton"));
        Assert.DoesNotContain("Ack!", Run("lift"));
        Assert.Contains("Ack!", Run("touch TalkButton", "lift"));
        Run("frames 100");
        Assert.Equal("(10.0, 5.0, -10.0)", Named("Main Camera").transform.position.ToString());
        // The gizmo pass prints exactly one blue cube.
        Assert.Equal("Cube at (1.0, 2.0, 0.0) size (1.0, 1.0, 1.0) RGBA(0.000, 0.000, 1.000, 1.000)", Run("gizmos").Trim());
        var joints = Named("Joints");
        Assert.NotNull(joints.GetComponent<DistanceJoint2D>());
        Assert.NotNull(joints.GetComponent<HingeJoint2D>());
        Assert.NotNull(joints.GetComponent<SliderJoint2D>());
        Assert.NotNull(joints.GetComponent<SpringJoint2D>());
    }
}
