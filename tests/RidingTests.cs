/*
 * Checks how the bike rides on the first track. Each test sends text commands through Play's Run,
 * then reads physics bodies, audio sources, renderers and saved preferences straight from the
 * scene. Play's constructor restarts the host, so each test begins fresh, and most tests load a
 * scene before fetching components. PlayerPrefs values set before a load are what the loaded scene
 * reads. Spin readings are turned into per-second rates with Step, and Torque does this for the
 * chassis.
 */
using UnityEngine;
using Xunit;

public class RidingTests : Play
{
    /// <summary>
    /// Seconds of physics per frame assumed by the rate conversions. With this value the factor (1
    /// + 0.05 * Step) is 1.002.
    /// </summary>
    const float Step = 0.04f;

    // The torque the chassis took in one frame, from its spin.
    float Torque(params string[] commands)
    {
        // The chassis is found by its spawned name, so a scene must already be loaded.
        var body = Get<Rigidbody2D>("DirtBike(Clone)");
        // Zeroing the spin first means the reading after the commands comes only from what they
        // applied.
        body.angularVelocity = 0;
        Run(commands);
        // The formula treats the spin as damped once by 1 + 0.05 * Step and divides by Step to get
        // a rate per second. A result of 300 means the spin read 300 * 0.04 / 1.002, about 11.98.
        return body.angularVelocity * (1 + 0.05f * Step) / Step;
    }

    [Fact]
    public void GasDrivesAndBrakeLocksTheRearWheel()
    {
        Run("load Sc_001_01");
        var rear = Get<Rigidbody2D>("RearWheel");
        var front = Get<Rigidbody2D>("FrontWheel");
        // An axis command advances a frame, as the nonzero spin read right after it shows.
        Run("axis Horizontal 1");
        // With default preferences the rear wheel takes -13000 per second under gas, and the front
        // wheel gets none.
        Assert.Equal(-13000f, rear.angularVelocity * (1 + 0.05f * Step) / Step, 0);
        Assert.Equal(0f, front.angularVelocity);
        // Reversing the axis brakes: the rear spin becomes exactly zero and the front wheel's
        // angular drag goes to 1000000.
        Run("axis Horizontal -1");
        Assert.Equal(0f, rear.angularVelocity);
        Assert.Equal(1000000f, front.angularDrag);
        Run("axis Horizontal 0");
        // Releasing the axis puts the rear wheel's drag back to 0.05.
        Assert.Equal(0.05f, rear.angularDrag);
        // These preferences are read on the next load and change the same one-frame reading to
        // -22500.
        PlayerPrefs.SetFloat("Horsepower", 30000);
        PlayerPrefs.SetFloat("Torque", 0.7f);
        Run("load Sc_001_01", "touch UI_Gas_btn", "frames 1");
        Assert.Equal(-22500f, Get<Rigidbody2D>("RearWheel").angularVelocity * (1 + 0.05f * Step) / Step, 0);
    }

    [Fact]
    public void TheFourWheelerDrivesAndBrakesBothWheels()
    {
        // CharInt 5 spawns another vehicle (Blazer(Clone) in the track tests), which drives its
        // front wheel too.
        PlayerPrefs.SetInt("CharInt", 5);
        Run("load Sc_001_01", "axis Horizontal 1");
        Assert.True(Get<Rigidbody2D>("FrontWheel").angularVelocity < 0);
        // Zeroing the rear spin lets the sign after braking show what the brake did: this vehicle
        // spins the rear wheel the other way instead of locking it, and its drag stays at 0.05.
        Get<Rigidbody2D>("RearWheel").angularVelocity = 0;
        Run("axis Horizontal -1");
        Assert.True(Get<Rigidbody2D>("RearWheel").angularVelocity > 0);
        Assert.Equal(0.05f, Get<Rigidbody2D>("RearWheel").angularDrag);
    }

    [Fact]
    public void TheChassisBalancesAndLeansByAxisOrButtons()
    {
        Run("load Sc_001_01");
        // Even with no input, the chassis takes a balancing torque of 300.
        Assert.Equal(300f, Torque("frames 1"), 0);
        // Leaning back (-1) gives 2840 and leaning forward (+1) gives -2100, so the two directions
        // differ in size.
        Assert.Equal(2840f, Torque("axis Lean -1"), 0);
        Assert.Equal(-2100f, Torque("axis Lean 1"), 0);
        // The lean-back button gives the same 2840 as axis -1 while it stays touched.
        Run("axis Lean 0", "touch UI_LeanBack_btn");
        Assert.Equal(2840f, Torque("frames 1"), 0);
        // Off the phone platforms a tilt adds nothing to the 300.
        Run("lift");
        Assert.Equal(300f, Torque("tilt 0.5"), 0);
    }

    [Fact]
    public void OnIPhoneTheLeanStyleChoosesTiltButtonsOrBoth()
    {
        Run("platform IPhonePlayer");
        PlayerPrefs.SetString("LeanStyle", "Accel");
        Run("load Sc_001_01");
        // On IPhonePlayer with the "Accel" style, tilt 0.5 gives -1200, and a lean axis of -1
        // leaves that value unchanged.
        Assert.Equal(-1200f, Torque("tilt 0.5"), 0);
        Assert.Equal(-1200f, Torque("axis Lean -1"), 0);
        PlayerPrefs.SetString("LeanStyle", "Both");
        // The style is read at load, and these frames send no new input. "Both" gives 1340, and
        // "Button" gives the 2840 of a back lean.
        Run("load Sc_001_01");
        Assert.Equal(1340f, Torque("frames 1"), 0);
        PlayerPrefs.SetString("LeanStyle", "Button");
        Run("load Sc_001_01");
        Assert.Equal(2840f, Torque("frames 1"), 0);
    }

    [Fact]
    public void JumpAndSpringNeedTheGroundAndSpaceDropsTheBike()
    {
        // Without ground contact the jump key does nothing.
        Run("load Sc_001_01", "key x");
        var body = Get<Rigidbody2D>("DirtBike(Clone)");
        Assert.Equal(0f, body.velocity.y);
        // Once the rear wheel touches Dirt, a jump adds 30000 * Step = 1200 to the chassis's
        // vertical speed.
        Run("collide RearWheel Dirt 0 0", "key x");
        Assert.Equal(30000 * Step, body.velocity.y, 1);
        body.velocity = new Vector2(0, 0);
        // Space pushes down by -5000 * Step = -200. The speed is zeroed just before, so only this
        // press counts.
        Run("key space");
        Assert.Equal(-5000 * Step, body.velocity.y, 1);
        // The phone's Spring button gives the same 1200 jump, still read as 1200 after three
        // frames.
        Run("platform IPhonePlayer", "load Sc_001_01", "collide RearWheel Dirt 0 0", "touch UI_Spring_btn", "frames 3");
        Assert.Equal(30000 * Step, Get<Rigidbody2D>("DirtBike(Clone)").velocity.y, 1);
    }

    [Fact]
    public void TouchControlsAreOnWhileHeldAndSpringOnlyAtFirst()
    {
        // Each button is on only while touched, and "lift" clears it.
        Run("load Sc_001_01", "touch UI_Brake_btn");
        Assert.True(Get<Brake_btn>("UI_Brake_btn").BrakeOn);
        Run("lift", "touch UI_LeanFor_btn");
        Assert.False(Get<Brake_btn>("UI_Brake_btn").BrakeOn);
        Assert.True(Get<LeanForward_btn>("UI_LeanFor_btn").LeanForwardOn);
        Run("lift", "touch UI_LeanBack_btn", "frames 2");
        Assert.False(Get<LeanForward_btn>("UI_LeanFor_btn").LeanForwardOn);
        Assert.True(Get<LeanBack_btn>("UI_LeanBack_btn").LeanBackOn);
        // Spring is true on the frame of the touch and false one frame later, even with the touch
        // still held.
        Run("lift", "touch UI_Spring_btn");
        Assert.True(Get<Spring_btn>("UI_Spring_btn").SpringOn);
        Run("frames 1");
        Assert.False(Get<Spring_btn>("UI_Spring_btn").SpringOn);
    }

    [Fact]
    public void TouchControlsShowOnPhonesOnly()
    {
        Run("load Sc_001_01");
        // Off the phone platforms the touch buttons and TouchHint are hidden.
        Assert.False(Get<GUITexture>("UI_Gas_btn").enabled);
        Assert.False(Get<Renderer>("TouchHint").enabled);
        Run("platform IPhonePlayer", "load Sc_001_01");
        Assert.True(Get<GUITexture>("UI_Gas_btn").enabled);
        Assert.True(Get<Renderer>("TouchHint").enabled);
        // Pausing hides the gas button.
        Run("key p", "frames 1");
        Assert.False(Get<GUITexture>("UI_Gas_btn").enabled);
        PlayerPrefs.SetString("LeanStyle", "Accel");
        // On Android with "Accel" the hint is hidden, and the lean buttons stay hidden while gas
        // shows.
        Run("platform Android", "load Sc_001_01");
        Assert.False(Get<Renderer>("TouchHint").enabled);
        Assert.True(Get<GUITexture>("UI_Gas_btn").enabled);
        Assert.False(Get<GUITexture>("UI_LeanFor_btn").enabled);
        // Pausing and unpausing brings the gas button back but keeps the lean button hidden.
        Run("key p", "key p", "frames 1");
        Assert.True(Get<GUITexture>("UI_Gas_btn").enabled);
        Assert.False(Get<GUITexture>("UI_LeanFor_btn").enabled);
    }

    [Fact]
    public void TheCameraFollowsZoomsOutAtSpeedAndStaysOverTheHill()
    {
        Run("load Sc_001_01", "frames 5");
        var cam = Named("Main Camera").transform;
        // This is the half width of an orthographic view of size 20 on a 1024 by 768 screen: 20 *
        // 1024 / 768 ≈ 26.67. So after five frames the centre is about 6.67 and the left edge is
        // at -20.
        float half = 20 * 1024f / 768;
        Assert.Equal(-20 + half, cam.position.x, 2);
        // A speed of 40 for 100 frames widens the view past 25 and carries the camera to between
        // 100 and 200.
        Run("push DirtBike(Clone) 40 0", "frames 100");
        Assert.True(Camera.main.orthographicSize > 25);
        Assert.InRange(cam.position.x, 100f, 200f);
        float wide = Camera.main.orthographicSize;
        // Stopping the bike shrinks the view again.
        Run("push DirtBike(Clone) 0 0", "frames 10");
        Assert.True(Camera.main.orthographicSize < wide);
        // With the bike far off at x = 1000, the camera stops where its right edge is at x = 600,
        // whatever the zoom is then.
        GameObject.Find("DirtBike(Clone)").transform.position = new Vector3(1000, 5, 0);
        Run("frames 300");
        Assert.Equal(600 - Camera.main.orthographicSize * 1024f / 768, cam.position.x, 2);
    }

    [Fact]
    public void EngineNoiseFollowsSpinThrottleAndGround()
    {
        Run("load Sc_001_01", "frames 1");
        var idle = Get<AudioSource>("Idle");
        var fast = Get<AudioSource>("Fast");
        // At idle, the idle source plays at volume 0.4 and pitch 0.8, and the fast source is
        // silent.
        Assert.Equal(0.4f, idle.volume);
        Assert.Equal(0f, fast.volume);
        Assert.Equal(0.8f, idle.pitch);
        // Gas swaps the sources. In the air the fast source's pitch is a flat 1.2.
        Run("axis Horizontal 1");
        Assert.Equal(1.2f, fast.pitch);
        Assert.Equal(1f, fast.volume);
        Assert.Equal(0f, idle.volume);
        float spin = Get<Rigidbody2D>("RearWheel").angularVelocity;
        // On the ground the pitch follows the rear spin as -spin / 4500 + 0.2. A spin of -519
        // gives about 0.315.
        Run("collide RearWheel Dirt 0 0");
        Assert.Equal(-spin / 4500 + 0.2f, fast.pitch, 4);
        // A hard landing while the wheel already touches Dirt plays no OOF. After "part" ends the
        // contact, the same -150 impact plays OOF_4 or OOF_5 at full volume.
        Assert.DoesNotContain("OOF", Run("collide RearWheel Dirt 0 -150"));
        Assert.Matches("Sound OOF_[45] at volume 1", Run("part RearWheel Dirt", "collide RearWheel Dirt 0 -150"));
    }

    [Fact]
    public void TheFourWheelersNoiseLetsTheBrakeWin()
    {
        PlayerPrefs.SetInt("CharInt", 5);
        Run("load Sc_001_01", "axis Horizontal 1");
        var fast = Get<AudioSource>("Fast");
        // In the air this vehicle's gas pitch is 1.05.
        Assert.Equal(1.05f, fast.pitch);
        // With gas and brake both held on the ground, the offset is 0.01 rather than the dirt
        // bike's 0.2. The spin is read before the frame that sets the pitch.
        Run("axis Horizontal 0", "collide RearWheel Dirt 0 0", "touch UI_Gas_btn", "touch UI_Brake_btn");
        float spin = Get<Rigidbody2D>("RearWheel").angularVelocity;
        Run("frames 1");
        Assert.Equal(-spin / 4500 + 0.01f, fast.pitch, 4);
    }

    [Fact]
    public void HardImpactsSpawnTheSurfaceHitAndPlayOofs()
    {
        // A chassis impact of -150 on Dirt plays an OOF and a Bang and spawns HardHit.
        var output = Run("load Sc_001_01", "collide DirtBike(Clone) Dirt 0 -150");
        Assert.Matches("Sound OOF_[45] at volume 1", output);
        Assert.Matches("Sound Bang[45] at volume 1", output);
        Assert.NotNull(GameObject.Find("HardHit(Clone)"));
        // In the sand pit, -80 spawns the sand hit without an OOF, and -70 plays neither OOF nor
        // Bang.
        Run("enter SandPit DirtBike(Clone)");
        Assert.DoesNotMatch("OOF_[45]", Run("collide DirtBike(Clone) Dirt 0 -80"));
        Assert.NotNull(GameObject.Find("HardHitSand(Clone)"));
        Assert.DoesNotMatch("OOF|Bang", Run("collide DirtBike(Clone) Dirt 0 -70"));
        // A single -60 hit need not squeak, so thirty hits are gathered and a Squeak1 to Squeak5
        // must appear among them.
        var squeaks = "";
        for (int i = 0; i < 30; i++)
            squeaks += Run("collide DirtBike(Clone) Dirt 0 -60");
        Assert.Matches("Sound Squeak[1-5] at volume 1", squeaks);
        // With CharInt 3, the OOF from a rider hit plays at half volume.
        PlayerPrefs.SetInt("CharInt", 3);
        Assert.Matches("Sound OOF_[45] at volume 0.5", Run("load Sc_001_01", "collide Rider Dirt 0 -140"));
    }

    [Fact]
    public void TheRoostFollowsTheSurfaceAndHardLandingsSpawnItsHit()
    {
        Run("load Sc_001_01");
        var roost = Get<RoostSwitcher>("RearWheel");
        Assert.True(roost.Dust.activeInHierarchy);
        // Entering Snow leaves only the snow roost active and saves "Snow" under Roost.
        Run("enter Snow RearWheel");
        Assert.True(roost.Snow.activeInHierarchy);
        Assert.False(roost.Dust.activeInHierarchy);
        Assert.False(roost.Rocks.activeInHierarchy);
        Assert.Equal("Snow", PlayerPrefs.GetString("Roost"));
        // -75 spawns no snow hit. After parting the contact, -80 does, so the threshold lies
        // between the two and a fresh contact is needed.
        Run("collide RearWheel Dirt 0 -75");
        Assert.Null(GameObject.Find("HardHitSnow(Clone)"));
        Run("part RearWheel Dirt", "collide RearWheel Dirt 0 -80");
        Assert.NotNull(GameObject.Find("HardHitSnow(Clone)"));
        // The saved Roost brings snow back after a reload.
        Run("load Sc_001_01");
        Assert.True(Get<RoostSwitcher>("RearWheel").Snow.activeInHierarchy);
        Assert.False(Get<RoostSwitcher>("RearWheel").Dust.activeInHierarchy);
    }

    [Fact]
    public void SurfacesGetTheirPhysicsMaterials()
    {
        Run("load Sc_001_01");
        Assert.Equal("Dirt", Get<Collider2D>("Dirt").sharedMaterial.name);
        Assert.Equal("Grass", Get<Collider2D>("Grass").sharedMaterial.name);
        Assert.Equal("Sand", Get<Collider2D>("SandPit").sharedMaterial.name);
        Assert.Equal("Snow", Get<Collider2D>("Snow").sharedMaterial.name);
    }

    [Fact]
    public void SandDragsSlowBikes()
    {
        // Entering sand at speed 10 sets drag 15, leaving restores 0.1, and entering at 80 sets
        // only 2.
        Run("load Sc_001_01", "push DirtBike(Clone) 10 0", "enter SandPit DirtBike(Clone)");
        var body = Get<Rigidbody2D>("DirtBike(Clone)");
        Assert.Equal(15f, body.drag);
        Run("exit SandPit DirtBike(Clone)");
        Assert.Equal(0.1f, body.drag);
        Run("push DirtBike(Clone) 80 0", "enter SandPit DirtBike(Clone)");
        Assert.Equal(2f, body.drag);
    }

    [Fact]
    public void SmallEffectsFollowTheirTriggers()
    {
        Run("load Sc_001_01");
        // The front wheel's renderer shows only while it touches the ground.
        var front = Get<Renderer>("FrontWheel");
        Assert.False(front.enabled);
        Run("collide FrontWheel Dirt 0 0");
        Assert.True(front.enabled);
        Run("part FrontWheel Dirt");
        Assert.False(front.enabled);
        var target = Get<ParticleSystem>("Target");
        Assert.False(target.isPlaying);
        Run("enter Target DirtBike(Clone)");
        Assert.True(target.isPlaying);
        Run("exit Target DirtBike(Clone)");
        Assert.False(target.isPlaying);
        var arm = Named("SwingArm").transform;
        // A zero cross product puts the arm's local -x axis on the line to the rear wheel. A
        // positive dot product means it points toward the wheel, not away from it.
        var toWheel = Named("RearWheel").transform.position - arm.position;
        var along = arm.rotation * new Vector3(-1, 0, 0);
        Assert.Equal(0f, along.x * toWheel.y - along.y * toWheel.x, 4);
        Assert.True(along.x * toWheel.x + along.y * toWheel.y > 0);
        Assert.Equal("Bike", Get<Renderer>("DirtBike(Clone)").sortingLayerName);
        Assert.Equal("Roost", Get<RoostSwitcher>("RearWheel").Dust.renderer.sortingLayerName);
        // The Hint stays shown until the gas has been pressed and released.
        Assert.True(Named("Hint").activeInHierarchy);
        Run("axis Horizontal 1", "axis Horizontal 0");
        Assert.False(Named("Hint").activeInHierarchy);
        Assert.Contains("Dead", Run("enter KillZone DirtBike(Clone)"));
        // The crash explosion still exists after 240 frames and is gone within 20 more.
        Run("collide Rider Dirt 0 -20", "frames 240");
        Assert.NotNull(GameObject.Find("Explode(Clone)"));
        Run("frames 20");
        Assert.Null(GameObject.Find("Explode(Clone)"));
    }
}
