// The host's part: builds the salon scene as the game's Unity scene file would, with blank
// placeholder sprites and named sound clips. Serialized private fields are set by reflection, as
// Unity's loader does. Nothing of the game's logic lives here.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class SalonScene
{
    /// <summary>
    /// StrandLayers and the strand and Hair arrays are all indexed 0 to 7 by this count.
    /// </summary>
    private const int StrandCount = 8;
    // The strands' draw orders as the scene holds them; hairInfo.txt lays them out with the same.
    private static readonly int[] StrandLayers = { -3, 21, 22, 23, 23, 22, 21, -3 };
    /// <summary>
    /// Each entry becomes a panel button whose object name and nameButton are both the entry, so
    /// "click Comb" reaches it. The 21 entries sit 0.6 apart, from x -6 to 6.
    /// </summary>
    private static readonly string[] ToolNames =
    {
        "Shampoo", "Shower", "Towel", "Hairdryer", "Comb", "Scisors", "HairGrow", "Shaver",
        "CurlerBig", "CurlerSmall", "Straitener",
        "Thumb0", "Thumb1", "Thumb2", "Thumb3", "Thumb4", "Thumb5", "Thumb6", "Thumb7", "Thumb8", "Thumb9",
    };

    public static void Build()
    {
        GameObject camera = Make("Main Camera", null, 0f, 0f);
        // Camera.main returns only an enabled camera on an active object tagged MainCamera.
        // Without the tag, the host's pointer mapping finds no camera.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();

        // Mananger's Start reads all five of its serialized fields, so they are set further down,
        // before the host runs the first frame.
        Mananger mananger = Make("Mananger", null, 0f, 0f).AddComponent<Mananger>();
        UIController ui = Make("UIController", null, 0f, 0f).AddComponent<UIController>();
        SaundController saund = BuildSounds();
        CameraScroll cameraScroll = Make("CameraScroll", null, 0f, 0f).AddComponent<CameraScroll>();
        HairController hairController = Make("HairController", null, 0f, 0f).AddComponent<HairController>();
        // HairTest shares the HairController's object and reaches the controller through
        // _hairTest.
        HairTest hairTest = hairController.gameObject.AddComponent<HairTest>();

        // The salon: six characters, the hair strands, backdrops, tool panel, tip arrows and decor.
        PlayerController player = Make("Player", null, 0f, 0f).AddComponent<PlayerController>();
        // Six characters each get a head and eyes, but only characters 1 to 5 get an Animator,
        // stored at faces[i - 1]. Character 3's goes to faces[2], and character 0 has none.
        GameObject[] characters = new GameObject[6];
        HeadMover[] heads = new HeadMover[6];
        Animator[] faces = new Animator[5];
        for (int i = 0; i < 6; i++)
        {
            characters[i] = Make("Character_" + i, player.transform, 0f, 0f);
            heads[i] = Make("Head", characters[i].transform, 0f, 1f).AddComponent<HeadMover>();
            Set(heads[i], "_eyes", Make("Eyes", heads[i].transform, 0f, -0.22f).transform);
            if (i > 0)
                faces[i - 1] = characters[i].AddComponent<Animator>();
        }

        GameObject mhTrans = Make("mh_trans", player.transform, 0f, 1.5f);
        GameObject[] strands = new GameObject[StrandCount];
        Hair[] hair = new Hair[StrandCount];
        for (int i = 0; i < StrandCount; i++)
        {
            // Strands sit 0.3 apart, from x -1.05 to 1.05, centred on mh_trans. With 0.28-wide
            // boxes a 0.02 gap stays between neighbours, so a point query meets at most one
            // strand.
            strands[i] = Make("Strand_" + i, mhTrans.transform, -1.05f + 0.3f * i, 0f);
            // Thumb dyes only what its point query hits with this tag.
            strands[i].tag = "Hair";
            // The box is 2 tall, so with the player at the origin a strand spans world y 0.5 to
            // 2.5.
            strands[i].AddComponent<BoxCollider2D>().size = new Vector2(0.28f, 2f);
            hair[i] = strands[i].AddComponent<Hair>();
            hair[i].layer = StrandLayers[i];
            GameObject look = Make("Sprite", strands[i].transform, 0f, 0f);
            Set(hair[i], "_hair", look);
            Set(hair[i], "_sprietRendereHair", look.AddComponent<SpriteRenderer>());
            for (int style = 0; style < 3; style++)
            {
                // Each strand gets its own arrays: three styles of 24 sprites named
                // hair{style}_{index}. For example, style 1, frame 5 is "hair1_5", the name show
                // prints.
                Sprite[] sprites = new Sprite[24];
                for (int s = 0; s < sprites.Length; s++)
                    sprites[s] = new Sprite("hair" + style + "_" + s);
                Set(hair[i], "_spriteHair_" + style, sprites);
            }
        }
        Set(hairController, "_hair", hair);
        Set(hairController, "_hairTest", hairTest);
        hairTest.hair = strands;
        // The resource must be embedded under exactly this name. Otherwise the stream is null,
        // StreamReader's constructor throws and Build fails.
        using (StreamReader reader = new StreamReader(typeof(SalonScene).Assembly.GetManifestResourceStream("hairInfo.txt")))
            hairTest.hairInfo = new TextAsset(reader.ReadToEnd());

        GameObject[] backdrops = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            backdrops[i] = Make("Fon_" + i, player.transform, 0f, 0f);
            backdrops[i].AddComponent<Animator>();
        }

        // The panel sits 3.5 below the player, and its Animator later becomes the player's _anim.
        GameObject panel = Make("ToolPanel", player.transform, 0f, -3.5f);
        for (int i = 0; i < ToolNames.Length; i++)
            MakeButton(ToolNames[i], ToolNames[i], panel.transform, -6f + 0.6f * i, 0f);
        TipMover tipLeft = MakeTip("TipLeft", player.transform, -8f);
        TipMover tipRight = MakeTip("TipRight", player.transform, 8f);

        // Each name here must match a PlayerController field exactly, because Set finds fields by
        // name.
        Set(player, "_player", characters);
        Set(player, "mh_trans", mhTrans.transform);
        Set(player, "_haierController", hairController);
        player._anim = panel.AddComponent<Animator>();
        Set(player, "_fon", backdrops);
        Set(player, "_moveInstrument", faces);
        Set(player, "_instrument", panel);
        Set(player, "_headMover", heads);
        // The left tip comes first, then the right.
        Set(player, "_scroll", new[] { tipLeft.gameObject, tipRight.gameObject });
        Set(player, "_decor", Make("Decor", player.transform, 0f, -1f));
        Set(player, "_saund", saund);

        // The instruments are built after the player and sounds exist, since both are stored in
        // them.
        InstrumentController instruments = BuildInstruments(mananger, strands, hair, player, saund);

        // The side menu and the buttons of the start screen.
        C_ButtonMoving menu = Make("Menu", null, 100f, 0f).AddComponent<C_ButtonMoving>();
        string[] sides = { "m_butLeft_0", "m_butLeft_1", "m_butLeft_2", "m_butRigth_0", "m_butRigth_1", "m_butRigth_2" };
        string[] characterButtons = { "1", "2", "3", "4", "5", "4_foto" };
        // Buttons 0 to 2 go left at x -6.1 and 3 to 5 right at 6.1, at y 2, 0 and -2 by i % 3. For
        // example, i = 3 makes button "4", with nameButton Player_4, at (6.1, 2). The last,
        // "4_foto", carries Player_0.
        for (int i = 0; i < 6; i++)
        {
            string nameButton = i == 5 ? "Player_0" : "Player_" + (i + 1);
            Set(menu, sides[i], MakeButton(characterButtons[i], nameButton, menu.transform, i < 3 ? -6.1f : 6.1f, 2f - 2f * (i % 3)).transform);
        }
        // These start inactive, so the host's click skips them until something activates them.
        // butRate has no Button at all and never answers a click.
        Set(menu, "m_butLeft_Quit", Hidden(MakeButton("butQuit", "Quit", menu.transform, -2f, -4f)).transform);
        Set(menu, "m_butRigth_Rate", Hidden(Make("butRate", menu.transform, 2f, -4f)).transform);
        Set(menu, "m_butLeft_Back", Hidden(MakeButton("butBack", "Home", menu.transform, -2f, 4f)).transform);
        Set(menu, "m_butRigth_Foto", Hidden(MakeButton("butFoto", "Photo", menu.transform, 2f, 4f)).transform);
        Set(menu, "m_butScreenFoto", Hidden(MakeButton("btCamera", "btCamera", menu.transform, 0f, -8f)).transform);
        // Four curves fall from 1 at time 0 to 0 at time 1 and hold their end values outside that
        // range.
        for (int i = 0; i < 4; i++)
            Set(menu, "mac_show_" + i, AnimationCurve.Linear(0f, 1f, 1f, 0f));
        // Play and Info sit at the root, outside the menu. Only Play also gets a ButtonMove.
        MakeButton("butPlay", "Play", null, 0f, -1f).AddComponent<ButtonMove>();
        MakeButton("butInfo", "Info", null, 0f, -2.5f);

        TextAnchor[] edges = { TextAnchor.MiddleLeft, TextAnchor.MiddleRight, TextAnchor.LowerCenter };
        string[] borders = { "BorderLeft", "BorderRight", "BorderBottom" };
        // edges and borders pair by index: BorderLeft gets MiddleLeft, BorderRight gets
        // MiddleRight and BorderBottom gets LowerCenter. Each also gets the main camera.
        for (int i = 0; i < 3; i++)
        {
            C_BorderAuto border = Make(borders[i], null, 0f, 0f).AddComponent<C_BorderAuto>();
            border._camera = camera.GetComponent<Camera>();
            border.me_position = edges[i];
        }

        // Cross-links come last, once every object they point to exists. Mananger and UIController
        // hold each other.
        Set(mananger, "_player", player);
        Set(mananger, "_instrument", instruments);
        Set(mananger, "_ui", ui);
        Set(mananger, "_buttonMoving", menu);
        Set(mananger, "_hair", hair);
        Set(ui, "_mananger", mananger);
        Set(ui, "_player", player);
        Set(ui, "_saund", saund);
        Set(ui, "_cameraScroll", cameraScroll);
        Set(cameraScroll, "_player", player);
        Set(cameraScroll, "_tipLeft", tipLeft);
        Set(cameraScroll, "_tipRight", tipRight);
    }

    private static SaundController BuildSounds()
    {
        // One-shots and the looping tool sound use separate sources, so a one-shot never replaces
        // the loop's clip. The clip names given here are what the "sound:" lines print.
        SaundController saund = Make("SaundController", null, 0f, 0f).AddComponent<SaundController>();
        Set(saund, "_effects", Make("Effects", saund.transform, 0f, 0f).AddComponent<AudioSource>());
        AudioSource loop = Make("ToolLoop", saund.transform, 0f, 0f).AddComponent<AudioSource>();
        // With loop on, Play prints "(loop)" after the clip name.
        loop.loop = true;
        Set(saund, "_instrumentLoop", loop);
        Set(saund, "_buttonClick", new AudioClip("click"));
        Set(saund, "_camera", new AudioClip("camera"));
        Set(saund, "_choesPlayer", new AudioClip("choose_player"));
        Set(saund, "_photoDone", new AudioClip("photo"));
        Set(saund, "_suprisedPlayer", new AudioClip("surprised"));
        // Eleven clips, in this order, for the ids 0 to 10.
        Set(saund, "_choeseInstrument", Clips("choose_shampoo", "choose_shower", "choose_towel", "choose_hairdryer", "choose_comb",
            "choose_scissors", "choose_grower", "choose_curler_big", "choose_curler_small", "choose_straightener", "choose_dye"));
        // HappyPlayer subtracts 3, so id 5 plays happy_5, and valid ids run 3 to 6.
        Set(saund, "_happyPlayer", Clips("happy_3", "happy_4", "happy_5", "happy_6"));
        // Seven clips for tool ids 0 to 6. BubleStop stops id 0, "shampoo".
        Set(saund, "_workInstrument", Clips("shampoo", "shower", "towel", "hairdryer", "comb", "scissors", "grower"));
        return saund;
    }

    private static InstrumentController BuildInstruments(Mananger mananger, GameObject[] strands, Hair[] hair, PlayerController player, SaundController saund)
    {
        InstrumentController instruments = Make("Instruments", null, 0f, 0f).AddComponent<InstrumentController>();
        Transform at = instruments.transform;
        Set(instruments, "_mananger", mananger);
        Set(instruments, "_hair", strands);
        Set(instruments, "_hairClass", hair);
        Set(instruments, "_comb", Make("CombTool", at, 0f, 0f));
        Set(instruments, "_scisors", Make("ScisorsTool", at, 0f, 0f));
        Set(instruments, "_hairGrow", Make("HairGrowTool", at, 0f, 0f));
        Set(instruments, "_shaver", Make("ShaverTool", at, 0f, 0f));
        // The curler slots are big, then small, then straightener.
        Set(instruments, "_curlet", new[] { Make("CurlerBigTool", at, 0f, 0f), Make("CurlerSmallTool", at, 0f, 0f), Make("StraitenerTool", at, 0f, 0f) });
        GameObject dye = Make("DyeBrush", at, 0f, 0f);
        // Thumb's Update sets this renderer's colour on every frame the button is held, so the
        // renderer must exist.
        dye.AddComponent<SpriteRenderer>();
        dye.AddComponent<Thumb>();
        Set(instruments, "_thump", dye);
        Set(instruments, "_towel", Make("TowelTool", at, 0f, 0f));
        Set(instruments, "_color", new[]
        {
            new Color(0.9f, 0.2f, 0.2f, 1f), new Color(0.2f, 0.4f, 0.9f, 1f), new Color(0.95f, 0.85f, 0.3f, 1f), new Color(0.3f, 0.8f, 0.3f, 1f),
            new Color(0.6f, 0.3f, 0.8f, 1f), new Color(1f, 0.5f, 0.7f, 1f), new Color(1f, 0.6f, 0.2f, 1f), new Color(0.2f, 0.2f, 0.2f, 1f),
        });
        List<GameObject> foam = new List<GameObject>();
        Buble[] bubles = new Buble[5];
        BoxCollider2D[] foamColliders = new BoxCollider2D[5];
        // Five hidden foams, each with the renderer Buble fades and a collider. Index i matches
        // across foam, bubles and foamColliders.
        for (int i = 0; i < 5; i++)
        {
            foam.Add(Hidden(Make("Foam_" + i, at, 0f, 0f)));
            foam[i].AddComponent<SpriteRenderer>();
            foamColliders[i] = foam[i].AddComponent<BoxCollider2D>();
            bubles[i] = foam[i].AddComponent<Buble>();
        }
        Set(instruments, "_shampooAll", foam);
        Set(instruments, "_shampoo", Make("ShampooTool", at, 0f, 0f));
        Set(instruments, "_buble", bubles);
        Set(instruments, "_bubleCollider", foamColliders);
        List<GameObject> drops = new List<GameObject>();
        // Four hidden drops. A ShowerMover falls 10 units per second, which is 0.2 per 0.02-second
        // frame, and hides below y -2.
        for (int i = 0; i < 4; i++)
        {
            drops.Add(Hidden(Make("Drop_" + i, at, 0f, 0f)));
            drops[i].AddComponent<ShowerMover>();
        }
        Set(instruments, "_showerAll", drops);
        GameObject showerCollider = Make("ShowerCollider", at, 0f, 0f);
        showerCollider.AddComponent<BoxCollider2D>();
        Set(instruments, "_shaverCollider", showerCollider);
        // Air sits 1.5 above the instruments, with three particle systems as children.
        ParticleObj air = Make("Air", at, 0f, 1.5f).AddComponent<ParticleObj>();
        Set(air, "_particleS", Make("AirLeft", air.transform, 0f, 0f).AddComponent<ParticleSystem>());
        Set(air, "_particleSs", Make("AirRight", air.transform, 0f, 0f).AddComponent<ParticleSystem>());
        Set(air, "_particle", Make("AirJet", air.transform, 0f, 0f).AddComponent<ParticleSystem>());
        Set(instruments, "_particle", air);
        Set(instruments, "_player", player);
        Set(instruments, "_saund", saund);
        return instruments;
    }

    private static GameObject Make(string name, Transform parent, float x, float y)
    {
        GameObject gameObject = new GameObject(name);
        // The parent is set before localPosition, so x and y are relative to the parent. With a
        // null parent, they are world coordinates.
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = new Vector3(x, y, 0f);
        return gameObject;
    }

    private static GameObject MakeButton(string name, string nameButton, Transform parent, float x, float y)
    {
        // name is what the host's click matches, and nameButton is what the Button carries.
        GameObject gameObject = Make(name, parent, x, y);
        gameObject.AddComponent<Button>().nameButton = nameButton;
        return gameObject;
    }

    private static TipMover MakeTip(string name, Transform parent, float x)
    {
        GameObject tip = MakeButton(name, name, parent, x, -3.5f);
        tip.AddComponent<SpriteRenderer>();
        tip.AddComponent<BoxCollider2D>();
        TipMover mover = tip.AddComponent<TipMover>();
        Set(mover, "_tip", tip.AddComponent<Tip>());
        // The two points lie 0.3 either side of x on the -3.5 row. For TipLeft, they are (-7.7,
        // -3.5) and (-8.3, -3.5).
        mover.pos = new[] { new Vector2(x + 0.3f, -3.5f), new Vector2(x - 0.3f, -3.5f) };
        return mover;
    }

    private static GameObject Hidden(GameObject gameObject)
    {
        // The same object is returned, so a Make call can be wrapped inline.
        gameObject.SetActive(false);
        return gameObject;
    }

    private static AudioClip[] Clips(params string[] names)
    {
        // One clip per name, in the same order.
        AudioClip[] clips = new AudioClip[names.Length];
        for (int i = 0; i < names.Length; i++)
            clips[i] = new AudioClip(names[i]);
        return clips;
    }

    /// <summary>Sets a serialized field, private or not, as Unity's scene loader does.</summary>
    private static void Set(object target, string field, object value)
    {
        // Only instance fields of the runtime type, of any access, are found. A wrong name makes
        // GetField return null, so the call throws NullReferenceException, and a value of the
        // wrong type makes SetValue throw ArgumentException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}
