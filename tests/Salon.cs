using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The scene that the example builds, driven by the example's own typed commands.</summary>
public class Salon
{
    private readonly StringWriter _output = new StringWriter();
    public readonly Host Host;

    public Salon()
    {
        Console.SetOut(_output);
        Host = new Host();
    }

    /// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
    public string Do(params string[] commands)
    {
        _output.GetStringBuilder().Clear();
        Host.Run(new StringReader(string.Join("\n", commands)));
        return _output.ToString();
    }

    /// <summary>Play, then a character's button, each slide of the menu played out.</summary>
    public string Pick(string button)
    {
        return Do("click butPlay", "wait 40", "click " + button, "wait 40");
    }

    /// <summary>Character 1 with the tool chosen.</summary>
    public string Tool(string tool)
    {
        Pick("1");
        return Do("click " + tool);
    }

    public static GameObject Find(string name, string parent = null)
    {
        foreach (GameObject gameObject in Engine.Objects)
        {
            if (gameObject.name == name && (parent == null || gameObject.transform.parent.name == parent))
                return gameObject;
        }
        throw new ArgumentException(name);
    }

    public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

    public static Hair Strand(int i) { return Get<Hair>("Strand_" + i); }

    /// <summary>The strand's drawn part: its scale is the hair's length, its sprite the style and colour.</summary>
    public static SpriteRenderer Look(int i) { return Find("Sprite", "Strand_" + i).GetComponent<SpriteRenderer>(); }

    public static bool Started { get { return Get<Mananger>("Mananger").start; } }
}
