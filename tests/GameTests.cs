/*
 * Drives whole scenes through Salon, which feeds the host its typed commands and returns what the
 * game printed meanwhile. The tests check the start-up, the menu slide, picking a character and
 * its hair layout, the tip arrows, photo mode, going home, quitting, and the head and eyes
 * following a press. Positions, animator states, sprite names and sorting orders are read straight
 * from the live objects through Salon.Find and Salon.Get, which return the first object with that
 * name in the static Engine.Objects list. That list and the console are shared by every test, so
 * Salon.cs turns off parallel test runs.
 */
using UnityEngine;
using Xunit;

/// <summary>The start, the menu, the characters, the photo, home and quit.</summary>
public class GameTests
{
    [Fact]
    public void StartAsksForAdsPrintsTheButtonAndSnapsTheBorders()
    {
        // This test builds the Host itself rather than using Salon, because Salon.Do clears its
        // buffer before each run and would lose what is printed while the host is being built.
        System.IO.StringWriter output = new System.IO.StringWriter();
        // The writer has to be installed before the Host is built, or the ad requests and the
        // button name printed at start-up would go to the real console.
        System.Console.SetOut(output);
        new Host();

        // Console.WriteLine ends lines with the platform's newline, so carriage returns are
        // stripped before comparing with a string that uses only \n.
        Assert.Equal("ad: FullScreenAd intervalmainmenu\nad: BannerAd bannergame\nbutPlay\n", output.ToString().Replace("\r", ""));
        Assert.Equal(-8.89f, Salon.Find("BorderLeft").transform.position.x, 0.01f);
        Assert.Equal(8.89f, Salon.Find("BorderRight").transform.position.x, 0.01f);
        Assert.Equal(-5f, Salon.Find("BorderBottom").transform.position.y, 0.01f);
        // Salon.Started reads the start flag of the object named Mananger; at start-up it is
        // false, and so is every character object.
        Assert.False(Salon.Started);
        Assert.False(Salon.Find("Character_1").activeSelf);
    }

    [Fact]
    public void PlaySlidesTheMenuIn()
    {
        Salon salon = new Salon();

        // Do returns only what the game printed during this call, so the single click sound is the
        // whole output of Play and the slide that follows it.
        Assert.Equal("sound: click\n", salon.Do("click butPlay", "wait 40"));
        Assert.Equal(98.56f, Salon.Find("1").transform.position.x, 0.01f);
        Assert.Equal(101.44f, Salon.Find("4_foto").transform.position.x, 0.01f);
        Assert.Equal(98f, Salon.Find("butQuit").transform.position.x, 0.01f);
        Assert.Equal(-4f, Salon.Find("butQuit").transform.position.y, 0.01f);
        Assert.True(Salon.Find("butQuit").activeSelf);
    }

    [Fact]
    public void InfoOnlyClicks()
    {
        Assert.Equal("sound: click\n", new Salon().Do("click butInfo"));
    }

    [Fact]
    public void ACharacterIsShownWithItsHairAndTheToolsWork()
    {
        Salon salon = new Salon();

        string output = salon.Pick("3");

        // Pick runs four commands in one Do call, so its output also holds the Play click;
        // Contains checks only the part printed for the character button.
        Assert.Contains("ad: FullScreenAd intervalcharacter\nsound: click\nsound: choose_player\n", output);
        Assert.True(Salon.Find("Character_3").activeSelf);
        Assert.Equal("FaseScrollLeft", Salon.Get<Animator>("Character_3").state);
        Assert.Equal("ScrollLeft", Salon.Get<Animator>("ToolPanel").state);
        // Laid out from hairInfo.txt; character 3 wears style 0 in colour 6.
        Assert.Equal(-0.75f, Salon.Find("Strand_1").transform.localPosition.x, 0.001f);
        Assert.Equal(0.1f, Salon.Find("Strand_1").transform.localPosition.y, 0.001f);
        Assert.Equal("hair0_21", Salon.Look(0).sprite.name);
        Assert.Equal("hair0_22", Salon.Look(1).sprite.name);
        Assert.Equal(21, Salon.Look(1).sortingOrder);
        // The menu is out, Back and Foto are in.
        Assert.Equal(93.9f, Salon.Find("1").transform.position.x, 0.01f);
        // Compared with the positions after Play alone, the first button has moved left from 98.56
        // to 93.9 and the photo button right from 101.44 to 106.1.
        Assert.Equal(106.1f, Salon.Find("4_foto").transform.position.x, 0.01f);
        Assert.Equal(98f, Salon.Find("butBack").transform.position.x, 0.01f);
        Assert.Equal(102f, Salon.Find("butFoto").transform.position.x, 0.01f);
        Assert.True(Salon.Started);
    }

    [Fact]
    public void CharacterZeroGoesThroughTheScreenPhotoMode()
    {
        Salon salon = new Salon();

        salon.Pick("4_foto");

        Assert.True(Salon.Find("Character_0").activeSelf);
        Assert.True(Salon.Find("btCamera").activeSelf);
        Assert.Equal(-3.4f, Salon.Find("btCamera").transform.position.y, 0.01f);
        Assert.Equal(6.1f, Salon.Find("4_foto").transform.localPosition.x, 0.001f);
        // In photo mode the character is shown but the game has not started; only the camera click
        // sets the flag.
        Assert.False(Salon.Started);

        Assert.Equal("sound: camera\n", salon.Do("click btCamera", "wait 40"));
        Assert.True(Salon.Started);
        Assert.False(Salon.Find("btCamera").activeSelf);
        Assert.True(Salon.Find("butBack").activeSelf);
        Assert.True(Salon.Find("butFoto").activeSelf);
    }

    [Fact]
    public void ATipScrollsThePageAndShowsOnlyTheOtherArrow()
    {
        Salon salon = new Salon();
        salon.Pick("1");

        salon.Do("click TipLeft");
        Assert.False(Salon.Get<SpriteRenderer>("TipLeft").enabled);
        Assert.False(Salon.Get<BoxCollider2D>("TipLeft").enabled);
        Assert.True(Salon.Get<BoxCollider2D>("TipRight").enabled);
        // The hidden arrow's collider is off, so a second click finds nothing and the host reports
        // it rather than scrolling again.
        Assert.Equal("nothing to click named TipLeft\n", salon.Do("click TipLeft"));

        salon.Do("click TipRight");
        Assert.Equal("ScrollRight", Salon.Get<Animator>("ToolPanel").state);
        Assert.Equal("FaseScrollRight", Salon.Get<Animator>("Character_1").state);
        Assert.True(Salon.Get<SpriteRenderer>("TipLeft").enabled);
        Assert.False(Salon.Get<SpriteRenderer>("TipRight").enabled);
    }

    [Fact]
    public void PhotoPutsTheCharacterOnAnAnimatedBackdropAndStopsTheTools()
    {
        Salon salon = new Salon();
        salon.Pick("4_foto");
        salon.Do("click btCamera", "wait 40");

        string output = salon.Do("click butFoto", "wait 31");

        Assert.Equal("ad: FullScreenAd intervalcamera\nsound: camera\nsound: photo\n", output);
        // Character 0 stands on backdrop 1, and that backdrop is the one animated.
        Assert.Equal("Fon_1", Salon.Find("Character_0").transform.parent.name);
        Assert.Equal("Photo_1", Salon.Get<Animator>("Fon_1").state);
        Assert.Equal(-2.3f, Salon.Find("Character_0").transform.localPosition.y, 0.001f);
        Assert.False(Salon.Find("ToolPanel").activeSelf);
        Assert.False(Salon.Started);
        // After a photo the chosen tool id is expected to be 1000.
        Assert.Equal(1000, Salon.Get<InstrumentController>("Instruments").idInstrument);
    }

    [Fact]
    public void HomeAfterAPhotoLetsASecondCharacterPlay()
    {
        Salon salon = new Salon();
        salon.Pick("2");
        salon.Do("click butFoto", "wait 40");

        // After a photo, going home is expected to put the character back under the object named
        // Player, hide it and backdrop 0, and slide the menu back to the positions it had after
        // Play.
        salon.Do("click butBack", "wait 40");
        Assert.False(Salon.Find("Character_2").activeSelf);
        Assert.Equal("Player", Salon.Find("Character_2").transform.parent.name);
        Assert.False(Salon.Find("Fon_0").activeSelf);
        Assert.Equal(98.56f, Salon.Find("1").transform.position.x, 0.01f);
        Assert.False(Salon.Started);

        salon.Do("click 5", "wait 40");
        Assert.True(Salon.Find("Character_5").activeSelf);
        Assert.True(Salon.Find("ToolPanel").activeSelf);
        // The strands are expected to take character 5's hair, shown by the sprite of strand 0.
        Assert.Equal("hair2_21", Salon.Look(0).sprite.name);
        Assert.True(Salon.Started);
    }

    [Fact]
    public void QuitAsksForTheExitAdAndEndsTheProgram()
    {
        Salon salon = new Salon();
        salon.Do("click butPlay", "wait 40");

        // Quitting prints only the exit ad request and sets Host.Quit.
        Assert.Equal("ad: FullScreenAd intervalexit\n", salon.Do("click butQuit", "show"));
        Assert.True(salon.Host.Quit);
    }

    [Fact]
    public void HeadAndEyesFollowAPressAboveMinusTwoAndTipsSway()
    {
        Salon salon = new Salon();
        salon.Pick("1");
        // The parent filter picks the Head object whose parent is named Character_1.
        Transform head = Salon.Find("Head", "Character_1").transform;
        Transform eyes = null;
        // The loop keeps the last object in Engine.Objects whose parent is the head.
        foreach (GameObject gameObject in Engine.Objects)
            eyes = gameObject.transform.parent == head ? gameObject.transform : eyes;

        salon.Do("hold 4 2 20");
        // A press above y = -2 gives the head's rotation a positive z part, and the eyes move to
        // (0.1, -0.2).
        Assert.True(head.localRotation.z > 0.01f);
        Assert.Equal(0.1f, eyes.localPosition.x, 0.001f);
        Assert.Equal(-0.2f, eyes.localPosition.y, 0.001f);

        // After release and a wait, the head's rotation and the eyes' x are back at 0.
        salon.Do("up 4 2", "wait 100");
        Assert.Equal(0f, head.localRotation.z, 0.001f);
        Assert.Equal(0f, eyes.localPosition.x);

        // A press at y = -3 is below the limit, so the head does not turn.
        salon.Do("hold 4 -3 20");
        Assert.Equal(0f, head.localRotation.z, 0.001f);

        // The start values lie outside the expected ranges, so the asserted minimum and maximum
        // come from the 100 samples taken one wait at a time; the tip's x sways between about
        // -8.25 and -7.75.
        float left = 0f, right = -100f;
        for (int i = 0; i < 100; i++)
        {
            salon.Do("wait 1");
            left = System.Math.Min(left, Salon.Find("TipLeft").transform.localPosition.x);
            right = System.Math.Max(right, Salon.Find("TipLeft").transform.localPosition.x);
        }
        Assert.InRange(left, -8.3f, -8.2f);
        Assert.InRange(right, -7.8f, -7.7f);
    }
}
