// The game's scenes, built in C# in place of Unity's scene files: only the objects the scripts find by
// name or are handed in their public fields (as the Inspector would), with blank named placeholders
// for sprites, clips and textures. Objects are created in the order their Starts must run.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Index i holds bike i + 1, which the managers receive as player1 to player7.
    /// </summary>
    static readonly string[] BikeNames = { "DirtBike", "Scooter", "AdventureBike", "Manx", "Blazer", "BlazerTT", "DirtBike_Real" };
    /// <summary>
    /// These are the spelled-out suffixes of the arrow buttons' fields MenuPosOne to
    /// MenuPosFifteen.
    /// </summary>
    static readonly string[] Counting = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen" };
    // The track and best time that unlock each bike, from Trigger's rider unlocks; bike 7 has none.
    static readonly string[] UnlockTracks = { "", "", "Sc_001_02", "Sc_001_07", "Sc_002_03", "Sc_003_06", "Sc_005_01", "" };
    /// <summary>
    /// Both arrays are indexed by bike number, with index 0 unused. Only indexes 2 to 7 are read.
    /// </summary>
    static readonly float[] UnlockTimes = { 0, 0, 13.6f, 31.5f, 46.0f, 61.0f, 39.999f, 0 };
    /// <summary>
    /// Each track scene turns these names into effect prefabs, which the bikes look up by name.
    /// </summary>
    static readonly string[] Effects = { "Explode", "Explode_Red", "Explode_Sand", "Explode_Snow", "HardHit", "HardHitRed", "HardHitSnow", "HardHitSand" };

    public static void Register()
    {
        Engine.AddScene("Main_Screen", MainScreen);
        Engine.AddScene("Levels", Levels);
        Engine.AddScene("Bikes", Bikes);
        Engine.AddScene("Settings", SettingsScene);
        // Six sets of nine tracks give 54 track scenes. With the list order, Main_Screen is level
        // 0, Settings 3, Sc_001_01 4, Sc_006_09 57 and Sandbox 58.
        for (int set = 1; set <= 6; set++)
            for (int track = 1; track <= 9; track++)
            {
                // Loop-local copies let each lambda capture its own set and track. The shared loop
                // variables would otherwise be read after the loops, as 7 and 10.
                int l = set, t = track;
                Engine.AddScene(Track(l, t), () => TrackScene(l, t));
            }
        Engine.AddScene("Sandbox", Sandbox);
    }

    public static string Track(int set, int track)
    {
        // This holds for one-digit sets and tracks, which the loops keep: Track(3, 4) gives
        // "Sc_003_04".
        return "Sc_00" + set + "_0" + track;
    }

    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var g = new GameObject(name);
        g.transform.parent = parent == null ? null : parent.transform;
        // The position is set after parenting, so it is a world position. For a child of an object
        // at the origin it is also the local offset.
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static T Add<T>(string name, float x = 0, float y = 0) where T : Component
    {
        return Obj(name, x, y).AddComponent<T>();
    }

    static GameObject Prefab(GameObject g)
    {
        // The prefab leaves the scene's object list, so it gets no messages and is not found by
        // name. The scripts that hold it can still copy it in.
        Engine.Prefab(g);
        return g;
    }

    // Sets a public field by name, as the Inspector would.
    static void Set(object c, string field, object value)
    {
        // Only public instance fields are found. A misspelled name makes GetField return null, and
        // SetValue then throws.
        c.GetType().GetField(field).SetValue(c, value);
    }

    static void Clips(object c, string prefix, int count)
    {
        // Clips(c, "OOF_", 5) fills OOF_1 to OOF_5, each with a clip of the same name.
        for (int i = 1; i <= count; i++)
            Set(c, prefix + i, new AudioClip { name = prefix + i });
    }

    static GameObject MainCamera()
    {
        var g = Obj("Main Camera");
        g.tag = "MainCamera";
        g.AddComponent<Camera>().orthographicSize = 20;
        return g;
    }

    static T Sprited<T>(string name, float x = 0) where T : Component
    {
        var g = Obj(name, x);
        g.AddComponent<SpriteRenderer>();
        var c = g.AddComponent<T>();
        // For "Bike3" the sprites are named "Bike3_on" and "Bike3_off".
        Set(c, "theActive", new Sprite { name = name + "_on" });
        Set(c, "theInactive", new Sprite { name = name + "_off" });
        return c;
    }

    static T Gui<T>(string name, float x, float y) where T : Component
    {
        var g = Obj(name, x, y);
        // The rect is 100 by 100 pixels from the transform's screen fraction. At (0.45, 0.1) on
        // 1024 by 768 it spans x 460.8 to 560.8 and y 76.8 to 176.8, and a touch lands at its
        // centre (510.8, 126.8).
        g.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
        return g.AddComponent<T>();
    }

    static BuyExpansion Buy(string name, string sku)
    {
        var g = Obj(name);
        g.AddComponent<SpriteRenderer>();
        var b = g.AddComponent<BuyExpansion>();
        b.Sku = sku;
        return b;
    }

    // The strip's slots, each 19.2 left of the one before, reached by the same steps the arrows take.
    static Transform[] Slots()
    {
        var slots = new Transform[15];
        float x = 0;
        // The slots run MenuPos1 at 0, MenuPos2 at -19.2, and so on to MenuPos15 at -268.8.
        for (int i = 0; i < 15; i++, x -= 19.2f)
            slots[i] = Obj("MenuPos" + (i + 1), x).transform;
        return slots;
    }

    static void Strip(object arrow, GameObject mover, Transform[] slots)
    {
        // Both arrows of a strip get the same mover and slots, so they move one shared strip.
        Set(arrow, "UI_mover", mover);
        for (int i = 0; i < 15; i++)
            Set(arrow, "MenuPos" + Counting[i], slots[i]);
    }

    static void MainScreen()
    {
        MainCamera();
        Add<Play_btn>("Play_btn");
        Add<Bikes_btn>("Bikes_btn");
        Add<Settings>("Settings_btn");
        Add<BackToTrack_btn>("BackToTrack_btn");
        Add<BG_Parallax>("Background").ParallaxFactor = 0.5f;
        var menu = Obj("Menu");
        menu.AddComponent<MenuFollow>();
        menu.AddComponent<MenuScaler>();
        Obj("FirstSpawn", 0, 5);
        var manager = Add<Menu_GameManager>("MenuBikes");
        for (int i = 0; i < 7; i++)
            Set(manager, "player" + (i + 1), Prefab(Obj(BikeNames[i])));
    }

    static void Levels()
    {
        MainCamera();
        var mover = Obj("UI_mover");
        var slots = Slots();
        var school = Add<SchoolBack_btn>("SchoolBack_btn");
        // The school button gets the mover and only the first slot.
        school.UI_mover = mover;
        school.MenuPosOne = slots[0];
        Strip(Add<LevelAdvance_btn>("LevelAdvance_btn"), mover, slots);
        Strip(Add<LevelBack_btn>("LevelBack_btn"), mover, slots);
        for (int set = 1; set <= 6; set++)
            for (int track = 1; track <= 9; track++)
                Add<Level_btn>(Track(set, track) + "_btn").TheLevel = Track(set, track);
        Gui<LevelLoader>("Start_btn", 0.45f, 0.1f).TheLevel = "Sc_001_01";
        Buy("BuyTracks", "Track_Ex_01");
        Add<Back_btn>("Back_btn");
    }

    static void Bikes()
    {
        MainCamera();
        var mover = Obj("UI_mover");
        var slots = Slots();
        Strip(Add<CharacterNext_btn>("CharacterNext_btn"), mover, slots);
        Strip(Add<CharacterBack_btn>("CharacterBack_btn"), mover, slots);
        // Both arrays are indexed by bike number, with slot 0 empty. Bike n sits at slot n - 1, so
        // Bike3 is at x -38.4.
        var bikes = new BikeChose[8];
        for (int n = 1; n <= 7; n++)
        {
            bikes[n] = Sprited<BikeChose>("Bike" + n, slots[n - 1].position.x);
            bikes[n].BikeInt = n;
            bikes[n].isBuck = n == 1;
        }
        var locks = new BikeDisable[8];
        // Bike 1 has no lock. Each lock 2 to 7 sits at its bike's x, and that bike's TheMaster is
        // the lock's object.
        for (int n = 2; n <= 7; n++)
        {
            locks[n] = Sprited<BikeDisable>("Lock" + n, slots[n - 1].position.x);
            locks[n].TheLevel = UnlockTracks[n];
            locks[n].TheTimeToBeat = UnlockTimes[n];
            // The IAP set "Bike_0n" is the same string as the SKU of buy button n below.
            locks[n].TheIAPSet = "Bike_0" + n;
            bikes[n].TheMaster = locks[n].gameObject;
        }
        // The buy buttons are made in their own loop, so all six locks are created before any buy
        // button.
        for (int n = 2; n <= 7; n++)
            locks[n].BuyButton = Buy("Buy" + n, "Bike_0" + n).gameObject;
        Add<Back_btn>("Back_btn");
    }

    static void SettingsScene()
    {
        MainCamera();
        Sprited<Lean2Accel_btn>("Lean2Accel_btn");
        Sprited<Lean2Both_btn>("Lean2Both_btn");
        Sprited<Lean2Buttons_btn>("Lean2Buttons_btn");
        var levels = new Transform[5];
        for (int n = 1; n <= 5; n++)
        {
            // The power buttons sit at x 3, 6, 9, 12 and 15.
            var power = Sprited<Power_btn>("Power" + n, 3 * n);
            power.powerLevel = n;
            // For n = 2 this gives 21000 horsepower and torque 0.4. Over n = 1 to 5 the horsepower
            // runs from 18000 to 30000 and the torque from 0.3 to 0.7, since 10f makes the
            // division float.
            power.TheHorsepower = 15000 + 3000 * n;
            power.TheTorque = (n + 2) / 10f;
            levels[n - 1] = power.transform;
        }
        var burst = Add<Burst>("PowerMarker");
        // levelOne to levelFive are Power1 to Power5 in order.
        burst.levelOne = levels[0];
        burst.levelTwo = levels[1];
        burst.levelThree = levels[2];
        burst.levelFour = levels[3];
        burst.levelFive = levels[4];
        Add<GUIAspectRatioScale>("Title");
        Add<Back_btn>("Back_btn").gameObject.AddComponent<ButtonScaler>();
    }

    static void TrackScene(int set, int track)
    {
        var cam = MainCamera();
        var manager = cam.AddComponent<GameManager>();
        cam.AddComponent<CameraFollow2D>();
        // The eight effect prefabs are built once per track scene. The one dictionary is shared by
        // all seven bikes, so the bikes refer to the same prefab objects.
        var fx = Effects.ToDictionary(n => n, n => Prefab(Add<TimedDestroy>(n).gameObject));
        for (int i = 0; i < 7; i++)
            Set(manager, "player" + (i + 1), Bike(BikeNames[i], i == 4, i == 2, fx));

        var ui = Obj("UI Camera");
        ui.AddComponent<Camera>();
        // The UI camera's script is handed the Camera component of the tagged main camera.
        ui.AddComponent<UI_Cam>().TheCam = cam.GetComponent<Camera>();
        Obj("FirstSpawn", 0, 5);
        var hill = Obj("Hill");
        hill.AddComponent<EasyHill2DManager>();
        // The hill's nodes are its children at x -20, 0 and 600, so its minimum x is -20 and its
        // maximum 600.
        foreach (var x in new[] { -20f, 0f, 600f })
            Obj("Node", x, 0, hill);
        var level = Add<InSceneLevelSet>("InSceneLevelSet");
        level.CurrentLevel = set;
        level.CurrentTrack = track;
        foreach (var n in new[] { "GUI_LevelName", "GUI_TimerText", "GUI_LastTime", "GUI_CharLastText" })
            Add<GUIText>(n);

        Control<Gas_btn>("UI_Gas_btn", 0.85f, false);
        Control<Brake_btn>("UI_Brake_btn", 0.7f, false);
        Control<LeanForward_btn>("UI_LeanFor_btn", 0.25f, true);
        Control<LeanBack_btn>("UI_LeanBack_btn", 0.1f, true);
        Control<Spring_btn>("UI_Spring_btn", 0.5f, false);
        // The Pause_btn object also carries the Pauser that owns the pause menu below.
        var pauser = Gui<Pause_btn>("Pause_btn", 0.9f, 0.85f).gameObject.AddComponent<Pauser>();
        pauser.pause = new Texture2D { name = "pause" };
        pauser.play = new Texture2D { name = "play" };
        pauser.Restart = Gui<Restart_btn>("Restart_btn", 0.1f, 0.5f).gameObject;
        pauser.Respawn = Gui<Respawn_btn>("Respawn_btn", 0.25f, 0.5f).gameObject;
        // The pause menu's buttons form a row at y 0.5, from x 0.1 to 0.85 in steps of 0.15.
        pauser.Main = Gui<Main_btn>("Main_btn", 0.4f, 0.5f).gameObject;
        pauser.Settings = Gui<Settings>("Settings_btn", 0.55f, 0.5f).gameObject;
        // The "Tracks" button uses the Play_btn script.
        pauser.Tracks = Gui<Play_btn>("Tracks_btn", 0.7f, 0.5f).gameObject;
        pauser.NextTrack = Gui<NextTrack_btn>("NextTrack_btn", 0.85f, 0.5f).gameObject;
        pauser.EndMenu = Obj("EndMenuRoot");
        pauser.SharingMenu = Add<SocialMedia>("SharingMenu").gameObject;
        // These empty objects exist only to be found by name.
        foreach (var n in new[] { "Unlock_NewBike", "NewRecord", "BuckChili", "Harvard", "TheFenmenix", "JuliusJones", "Higgins", "Overall" })
            Obj(n);
        Gui<Restart_btn>("crashRestart_btn", 0.3f, 0.3f);
        Gui<Respawn_btn>("crashRespawn_btn", 0.5f, 0.3f);

        // The finish line is at x 590, inside the hill's span up to 600.
        Add<Trigger>("FinishLine", 590).gameObject.AddComponent<Collider2D>();
        // The first argument is the name and the second the tag, so Dirt below is tagged "Dust"
        // and Target is untagged.
        Surface("Checkpoint", "Checkpoint", 200, 10);
        Surface("Dirt", "Dust").AddComponent<Add_PhysMat>();
        Surface("Grass", "Grass").AddComponent<Add_PhysMat>();
        Surface("Snow", "Snow").AddComponent<Add_PhysMat>();
        var sand = Surface("SandPit", "Sand");
        sand.AddComponent<Add_PhysMat>();
        sand.AddComponent<Sand>();
        Surface("RedDust", "RedDust");
        var target = Surface("Target", "Untagged");
        target.AddComponent<ParticleSystem>();
        target.AddComponent<TargetHit>();
        Add<GUIText>("Hint").gameObject.AddComponent<GUI_Hider>();
        Add<Renderer>("TouchHint").gameObject.AddComponent<Button_HidOnPC>();
        Add<BG_Parallax>("Background");
        // The kill zone lies far below the track at y -100.
        Surface("KillZone", "Untagged", 0, -100).AddComponent<Destroy>();
    }

    static void Control<T>(string name, float x, bool leaner) where T : Component
    {
        // The two lean buttons pass true, and gas, brake and spring pass false.
        Gui<T>(name, x, 0.05f).gameObject.AddComponent<HideOnFinish>().Leaner = leaner;
    }

    static GameObject Surface(string name, string tag, float x = 0, float y = 0)
    {
        var g = Obj(name, x, y);
        g.tag = tag;
        // Each surface has a collider, but contacts with it reach scripts only through the host's
        // collide and enter commands.
        g.AddComponent<Collider2D>();
        return g;
    }

    static GameObject Body(string name, GameObject parent, float x, float y)
    {
        var g = Obj(name, x, y, parent);
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<Collider2D>();
        g.AddComponent<Renderer>();
        return g;
    }

    static void HardHits(object c, Dictionary<string, GameObject> fx)
    {
        // The dictionary must hold all four keys, or the lookup throws.
        foreach (var n in new[] { "HardHit", "HardHitRed", "HardHitSnow", "HardHitSand" })
            Set(c, n, fx[n]);
    }

    // A bike's root is its chassis; the wheels, rider and swing arm are its children.
    static GameObject Bike(string name, bool fourWheel, bool fenmenix, Dictionary<string, GameObject> fx)
    {
        // The root is at the origin, so the children's world positions below are also their
        // offsets from the chassis.
        var root = Body(name, null, 0, 0);
        root.tag = "Player";
        var chasis = root.AddComponent<ChasisControl>();
        root.AddComponent<CheckpointStore>();
        var bumper = root.AddComponent<BumperOOFS>();
        Clips(bumper, "OOF_", 5);
        Clips(bumper, "Bang", 5);
        HardHits(bumper, fx);
        Clips(root.AddComponent<SuspensionSqueak>(), "Squeak", 5);
        root.AddComponent<SortingLayer>().sortingLayerName = "Bike";

        var rear = Body("RearWheel", root, -2, -1);
        var front = Body("FrontWheel", root, 2, -1);
        chasis.TheWheel = rear;
        var power = rear.AddComponent<WheelPower>();
        power.FrontWheel = front;
        power.Chasis = root;
        power.FourWheel = fourWheel;
        // Both noise scripts are filled by the same Set calls below, so each needs public OOF_1 to
        // OOF_5, Idle, FastStart and Fast fields.
        Component noise = fourWheel ? rear.AddComponent<EngineNoise_4Wheel>() : rear.AddComponent<EngineNoise>();
        Clips(noise, "OOF_", 5);
        foreach (var n in new[] { "Idle", "FastStart", "Fast" })
        {
            var source = Obj(n, -2, -1, rear);
            source.AddComponent<AudioSource>();
            Set(noise, n, source);
        }
        var roost = rear.AddComponent<RoostSwitcher>();
        HardHits(roost, fx);
        foreach (var n in new[] { "Sand", "Dust", "RedDust", "Grass", "Rocks", "Snow" })
        {
            var effect = Obj(n, -2, -1, rear);
            effect.AddComponent<ParticleSystem>();
            effect.AddComponent<Renderer>();
            effect.AddComponent<SetParticleSortingLayer>().sortingLayerName = "Roost";
            Set(roost, n, effect);
        }
        front.AddComponent<Wheelie>().RearWheel = rear;

        var rider = Obj("Rider", 0, 2, root);
        rider.AddComponent<Collider2D>();
        var crash = rider.AddComponent<Crash>();
        crash.RiderPos = rider.transform;
        // Explode and ExplodeDust share the same prefab.
        crash.Explode = crash.ExplodeDust = fx["Explode"];
        crash.ExplodeRed = fx["Explode_Red"];
        crash.ExplodeSand = fx["Explode_Sand"];
        crash.ExplodeSnow = fx["Explode_Snow"];
        crash.TheOuch = new AudioClip { name = "TheOuch" };
        crash.TheCrash = new AudioClip { name = "TheCrash" };
        // Only the AdventureBike rider gets the extra oof sounds.
        if (fenmenix)
            Clips(rider.AddComponent<TheFenmenix_Oofs>(), "OOF_", 5);
        Obj("SwingArm", -1, -0.5f, root).AddComponent<SwingArm>().target = rear.transform;
        // Prefab recurses through the children, so the whole bike, including its sound and
        // particle objects, leaves the scene.
        return Prefab(root);
    }

    static void Sandbox()
    {
        var cam = MainCamera();
        var follow = cam.AddComponent<CameraTest>();
        // The camera follows a ball placed at (10, 0).
        follow.target = Obj("Ball", 10, 0).transform;
        var buttons = Add<Buttons>("GUI");
        buttons.btnTexture = new Texture { name = "ButtonArt" };
        buttons.TheSkin = new GUISkin { name = "Skin" };
        Add<MouseButton>("Clicker");
        Gui<TestButton>("TestButton", 0.1f, 0.1f);
        Gui<TouchButtonTalk>("TalkButton", 0.5f, 0.1f);
        Add<BoxGizmos>("Box", 1, 2).gizmoColor = Color.blue;
        var joints = Obj("Joints");
        joints.AddComponent<DistanceJoint2DGizmo>();
        joints.AddComponent<HingeJoint2DGizmo>();
        joints.AddComponent<SliderJoint2DGizmo>();
        joints.AddComponent<SpringJoint2DGizmo>();
        Add<DeletePrefs>("Eraser");
    }
}
