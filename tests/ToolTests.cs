/*
 * Gives character 1 each tool in turn and presses on its hair, checking strand length, sprite,
 * scale, sorting order and rotation, the foam, the drops and tool objects, and the sounds and ads
 * printed. Salon.Tool picks the character and clicks the tool, and each later Do call returns only
 * what was printed during that call, so the output of every step can be compared on its own.
 * Expected scales are written in terms of the pointer's distance from strand 4's root at (0.15,
 * 1.75), given in the class summary.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Each tool on the hair of character 1. Strand 4's root is at (0.15, 1.75); strand 0's at (-1.05, 1.5).</summary>
public class ToolTests
{
    /// <summary>
    /// Counts whole lines equal to the given text: the text is escaped, so the parentheses in a
    /// line such as "sound: grower (loop)" are matched literally, and ^ and $ with Multiline anchor
    /// each line.
    /// </summary>
    private static int Count(string text, string line) { return Regex.Matches(text, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count; }

    [Fact]
    public void ChoosingAToolSetsItsIdWithAnAdAndASound()
    {
        string output = new Salon().Tool("Thumb3");

        // Tool returns only the tool click's output, because its final Do clears what Pick
        // printed.
        Assert.Equal("ad: FullScreenAd intervalitem\nsound: choose_dye\n", output);
        Assert.Equal(14, Salon.Get<InstrumentController>("Instruments").idInstrument);
    }

    [Fact]
    public void ShampooFoamsTheStrandAndEmptySpaceStopsTheSound()
    {
        Salon salon = new Salon();
        salon.Tool("Shampoo");

        string output = salon.Do("down 0.15 2.5");

        Assert.Contains("sound: shampoo (loop)", output);
        Assert.True(Salon.Find("Foam_0").activeSelf);
        Assert.Equal(0.15f, Salon.Find("Foam_0").transform.position.x, 0.001f);
        // The foam's alpha is written on the 0–255 scale: 150 / 255 ≈ 0.588.
        Assert.Equal(150f / 255f, Salon.Get<SpriteRenderer>("Foam_0").color.a, 0.001f);
        Assert.StartsWith("Soaping", Salon.Get<Animator>("Character_1").state);
        // Moving the held pointer to (5, 3), away from the hair, prints only the stop of the
        // shampoo loop.
        Assert.Equal("sound: stop shampoo\n", salon.Do("hold 5 3"));
    }

    [Fact]
    public void ShowerRinsesTheColumnDropsFallAndStrandsHangWet()
    {
        Salon salon = new Salon();
        salon.Tool("Shampoo");
        salon.Do("down 0.15 2.5", "up 0.15 2.5", "click Shower");

        string output = salon.Do("hold 0.15 3 10");

        Assert.Contains("sound: shower (loop)", output);
        // The first drop has fallen below the pointer's y of 3.
        Assert.True(Salon.Find("Drop_0").transform.position.y < 3f);
        // For a rotation about z, z is sin(angle / 2) and w is cos(angle / 2), so 2·atan2(z, w)
        // gives the angle back; z = 1 and w = 0 give 2·90° = 180°, so the wet strand hangs upside
        // down.
        Assert.Equal(180f, 2f * Mathf.Atan2(Salon.Find("Strand_0").transform.rotation.z, Salon.Find("Strand_0").transform.rotation.w) * Mathf.Rad2Deg, 0.01f);
        Assert.True(Salon.Get<Buble>("Foam_0").clear);
        salon.Do("wait 30");
        Assert.False(Salon.Find("Foam_0").activeSelf);
    }

    [Fact]
    public void ShowerWorksOnlyAboveTwo()
    {
        Salon salon = new Salon();
        salon.Tool("Shower");

        // At y = 1.9 the shower prints nothing, drops nothing and leaves strand 0 unturned.
        Assert.Equal("", salon.Do("hold 0.15 1.9 5"));
        Assert.False(Salon.Find("Drop_0").activeSelf);
        Assert.Equal(0f, Salon.Find("Strand_0").transform.rotation.z);
    }

    [Fact]
    public void TowelStretchesTheStrandWhichEasesBackAfterRelease()
    {
        Salon salon = new Salon();
        salon.Tool("Towel");

        salon.Do("hold 0.15 2.9 3");
        // The pointer is 2.9 − 1.75 = 1.15 above strand 4's root, so the expected scale is 1.15 /
        // 2 + 0.2 = 0.775.
        Assert.Equal(1.15f / 2f + 0.2f, Salon.Look(4).transform.localScale.y, 0.001f);
        Assert.StartsWith("Towel_", Salon.Get<Animator>("Character_1").state);
        Assert.True(Salon.Find("TowelTool").activeSelf);
        Assert.Equal(2.9f, Salon.Find("TowelTool").transform.position.y, 0.001f);

        salon.Do("up 0.15 2.9", "wait 10");
        // After release the scale eases back up toward 1 from below.
        Assert.InRange(Salon.Look(4).transform.localScale.y, 0.98f, 1f);
        // The strand is expected back at its sorting order of 23.
        Assert.Equal(23, Salon.Look(4).sortingOrder);

        // Pulled longer than its length, the strand eases back down as well.
        salon.Do("hold 0.15 2.9 3", "hold 0.15 3.55 3");
        // Here the distance is 3.55 − 1.75 = 1.8, giving 1.8 / 2 + 0.2 = 1.1, longer than the
        // strand's length of 1.
        Assert.Equal(1.8f / 2f + 0.2f, Salon.Look(4).transform.localScale.y, 0.001f);
        salon.Do("up 0.15 3.55", "wait 10");
        Assert.InRange(Salon.Look(4).transform.localScale.y, 1f, 1.02f);
    }

    [Fact]
    public void HairdryerTurnsAndFluttersStrandsBlowsFoamOffAndRestoresTheOrder()
    {
        Salon salon = new Salon();
        salon.Tool("Shampoo");
        salon.Do("down -1.05 2", "up -1.05 2", "click Hairdryer");

        string output = salon.Do("down -1.05 2.5");
        Assert.True(Salon.Get<Buble>("Foam_0").clear);
        Assert.Equal(30f, Salon.Get<ParticleSystem>("AirJet").emissionRate);
        Assert.Contains("sound: hairdryer (loop)", output);
        // Strand 0 stands at layer -3 and sinks by the pointer's distance while the dryer is on it.
        Assert.Equal(-3 - 10, Salon.Look(0).sortingOrder);
        HashSet<float> flips = new HashSet<float>();
        for (int i = 0; i < 40; i++)
        {
            salon.Do("hold -1.05 2.5");
            flips.Add(Salon.Look(0).transform.localScale.x);
        }
        // Over 40 holds the sprite's x scale takes exactly the two values 1 and −1, so the strand
        // flips back and forth.
        Assert.Equal(new HashSet<float> { 1f, -1f }, flips);
        Assert.NotEqual(0f, Salon.Find("Strand_0").transform.rotation.z);
        Assert.False(Salon.Find("Foam_0").activeSelf);

        Assert.Contains("sound: stop hairdryer", salon.Do("up -1.05 2.5"));
        Assert.Equal(-3, Salon.Look(0).sortingOrder);
    }

    [Fact]
    public void CombPullsTheStrandAndItsOrderComesBackOnRelease()
    {
        Salon salon = new Salon();
        salon.Tool("Comb");

        salon.Do("hold 0.15 2.5 3");
        // The comb at y = 2.5 is 0.75 from the root: 0.75 / 2 + 0.2 = 0.575.
        Assert.Equal(0.75f / 2f + 0.2f, Salon.Look(4).transform.localScale.y, 0.001f);
        Assert.Equal(66 + 7, Salon.Look(4).sortingOrder);
        Assert.Equal(2.5f, Salon.Find("CombTool").transform.position.y, 0.001f);

        salon.Do("up 0.15 2.5");
        Assert.Equal(23, Salon.Look(4).sortingOrder);
        Assert.False(Salon.Strand(4).comboLayer);
    }

    [Fact]
    public void ScissorsCutEachPressDownToTheFloor()
    {
        Salon salon = new Salon();
        salon.Tool("Scisors");

        salon.Do("hold 0.15 2 5", "up 0.15 2");
        // One press cuts strand 4 from 1 to 0.97; strand 3 beside it stays at 1.
        Assert.Equal(0.97f, Salon.Strand(4).leng, 0.001f);
        Assert.Equal(0.97f, Salon.Look(4).transform.localScale.y, 0.001f);
        Assert.Equal(1f, Salon.Strand(3).leng);

        for (int i = 0; i < 20; i++)
            salon.Do("down 0.15 2", "up 0.15 2");
        // Twenty more cuts of 0.03 would reach 0.97 − 0.6 = 0.37, but the length stops at 0.65.
        Assert.Equal(0.65f, Salon.Strand(4).leng, 0.001f);
    }

    [Fact]
    public void GrowerLengthensTheHeldStrandUpToTwoWithOneLoopOfItsSound()
    {
        Salon salon = new Salon();
        salon.Tool("HairGrow");

        string output = salon.Do("hold 0.15 2 5");
        // Five steps of holding grow the strand from 1 to 1.1.
        Assert.Equal(1.1f, Salon.Strand(4).leng, 0.001f);

        output += salon.Do("hold 0.15 2 100", "up 0.15 2");
        // A hundred more steps stop the length at about 2, and across all the holds the loop sound
        // starts once and stops once.
        Assert.InRange(Salon.Strand(4).leng, 2f, 2.02f);
        Assert.Equal(1, Count(output, "sound: grower (loop)"));
        Assert.Equal(1, Count(output, "sound: stop grower"));
        Assert.False(Salon.Find("HairGrowTool").activeSelf);
    }

    [Fact]
    public void ShaverCutsFast()
    {
        Salon salon = new Salon();
        salon.Tool("Shaver");

        salon.Do("hold 0.15 2");
        Assert.Equal(0.8f, Salon.Strand(4).leng, 0.001f);
        salon.Do("hold 0.15 2 4");
        // One hold of the shaver gives 0.8, and four more reach the same 0.65 lower limit that the
        // scissors hit.
        Assert.Equal(0.65f, Salon.Strand(4).leng, 0.001f);
    }

    [Fact]
    public void CurlersAndStraightenerGiveTheirStyle()
    {
        Salon salon = new Salon();
        salon.Tool("CurlerSmall");

        salon.Do("hold 0.15 2", "up 0.15 2");
        Assert.Equal("hair1_1", Salon.Look(4).sprite.name);

        salon.Do("click Straitener", "hold 0.15 2", "up 0.15 2");
        Assert.Equal("hair2_1", Salon.Look(4).sprite.name);
        // Only strand 4, under the pointer, changes style; strand 3 keeps its sprite.
        Assert.Equal("hair0_0", Salon.Look(3).sprite.name);
    }

    [Fact]
    public void DyeFollowsThePointerTintedAndColoursTheStrand()
    {
        Salon salon = new Salon();
        salon.Tool("Thumb0");

        salon.Do("hold 0.15 2 3");

        Assert.Equal("hair0_4", Salon.Look(4).sprite.name);
        Assert.Equal(0.15f, Salon.Find("DyeBrush").transform.position.x, 0.001f);
        Assert.Equal(0.9f, Salon.Get<SpriteRenderer>("DyeBrush").color.r, 0.001f);
        // Dye recolours only the strand under the pointer, and the brush follows the pointer's x
        // with a red tint of 0.9.
        Assert.Equal("hair0_0", Salon.Look(3).sprite.name);
    }
}
