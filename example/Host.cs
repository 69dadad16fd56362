// The host's part: plays Unity's role for the game. It loads the scene, runs the frames and passes
// typed mouse input to the game, one command a line.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Host
{
    /// <summary>
    /// Seconds of game time per frame: 50 frames make one second, so "wait 50" or "hold X Y 50"
    /// advances the game by one second.
    /// </summary>
    public const float FrameTime = 0.02f;
    /// <summary>
    /// The pointer's world point and button state last between commands, so a "wait" after "hold 1
    /// 2" keeps the button down at (1, 2).
    /// </summary>
    private Vector3 _pointer;
    private bool _held;

    /// <summary>Loads the salon scene afresh and runs its first frame, where the game starts.</summary>
    public Host()
    {
        Engine.Unload();
        // As at a fresh start of the player, the game's static fields start from their defaults.
        foreach (Type type in typeof(Mananger).Assembly.GetTypes())
        {
            if (!type.IsSubclassOf(typeof(MonoBehaviour)))
                continue;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                field.SetValue(null, null);
        }
        SalonScene.Build();
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Application.Quit sets this flag. Run and Frames both stop on it, so a quit inside a
    /// many-frame command ends the program after that frame.
    /// </summary>
    public bool Quit { get { return Application.quitRequested; } }

    /// <summary>Runs commands until the input ends or the game quits.</summary>
    public void Run(TextReader input)
    {
        string line;
        // The flag is tested before each read, so no line is consumed once the game quits. End of
        // input, where ReadLine returns null, also ends the loop.
        while (!Quit && (line = input.ReadLine()) != null)
            Execute(line);
    }

    public void Execute(string line)
    {
        // Empty entries are dropped, so runs of spaces act as one separator. A blank line, or one
        // whose first word starts with #, is skipped without output.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        float x = 0f, y = 0f;
        int frames = 1;
        // Both coordinates must parse: "hold 1.5 -2 10" gives x 1.5 and y -2, while "hold a 2"
        // leaves pointed false and ends as an unknown command.
        bool pointed = words.Length >= 3 && Number(words[1], out x) && Number(words[2], out y);
        // && binds tighter than ||, so the count comes from word 1 of a two-word line ("wait 30")
        // or word 3 of a four-word line ("hold 0 0 30"). Three-word lines keep frames at 1.
        bool counted = words.Length == 2 && int.TryParse(words[1], out frames) || words.Length == 4 && int.TryParse(words[3], out frames);
        // Every case's guard checks the word count, so a malformed command such as "wait" alone or
        // "down 1" falls out of the switch to the unknown-command message.
        switch (words[0])
        {
            case "click" when words.Length == 2:
                Click(words[1]);
                return;
            case "down" when pointed && words.Length == 3:
            case "up" when pointed && words.Length == 3:
            case "hold" when pointed && (words.Length == 3 || counted):
                _pointer = new Vector3(x, y, 0f);
                // down and hold press the button and up releases it. Since down and up run one
                // frame, the game sees the press or release edge in that frame.
                _held = words[0] != "up";
                Frames(frames);
                return;
            case "wait" when counted:
                Frames(frames);
                return;
            case "show" when words.Length == 1:
                Console.Write(Show());
                return;
        }
        Console.WriteLine("unknown command: " + line.Trim());
    }

    private static bool Number(string word, out float value)
    {
        // Invariant culture parses "1.5" the same on every system locale.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>The click Unity sends to the object's OnMouseDown, then one frame.</summary>
    private void Click(string name)
    {
        foreach (GameObject gameObject in Engine.Objects)
        {
            BoxCollider2D box = gameObject.GetComponent<BoxCollider2D>();
            Button button = gameObject.GetComponent<Button>();
            // The first object in Engine.Objects that is named exactly, active, has an enabled
            // Button and has no box or an enabled one is clicked. Later objects of the same name
            // are ignored.
            if (gameObject.name == name && button != null && button.enabled && gameObject.activeInHierarchy && (box == null || box.enabled))
            {
                Engine.Call(button, "OnMouseDown");
                // One frame runs so the game reacts before the next command. When nothing matches,
                // no frame runs.
                Frames(1);
                return;
            }
        }
        Console.WriteLine("nothing to click named " + name);
    }

    private void Frames(int count)
    {
        for (int i = 0; i < count && !Quit; i++)
        {
            // The world point passes through the main camera's screen mapping each frame. With the
            // camera at the origin on a 1280×720 screen, world (1, 0) becomes screen (712, 360).
            Input.SetMouse(Camera.main.WorldToScreenPoint(_pointer), _held);
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>One line per active object: its path and position, then what it has of rotation, scale, sprite, animator and particles.</summary>
    public static string Show()
    {
        StringBuilder text = new StringBuilder();
        foreach (GameObject gameObject in Engine.Objects)
        {
            if (!gameObject.activeInHierarchy)
                continue;
            Transform transform = gameObject.transform;
            string path = gameObject.name;
            // Parents are prefixed one by one, giving paths such as
            // Player/mh_trans/Strand_0/Sprite.
            for (Transform parent = transform.parent; parent != null; parent = parent.parent)
                path = parent.name + "/" + path;
            text.Append(path).Append(' ').Append(Pair(transform.position.x, transform.position.y));
            Quaternion q = transform.rotation;
            // For a turn about z only, 2·atan2(z, w) is the angle, so q = (0, 0, 0.7071, 0.7071)
            // gives 90.00. Angles that round to zero are left out.
            string angle = F(2f * Mathf.Atan2(q.z, q.w) * Mathf.Rad2Deg);
            if (angle != "0.00" && angle != "-0.00")
                text.Append(" rot ").Append(angle);
            if (transform.localScale.x != 1f || transform.localScale.y != 1f)
                text.Append(" scale ").Append(Pair(transform.localScale.x, transform.localScale.y));
            SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
            if (sprite != null)
                text.Append(sprite.enabled ? " sprite " + (sprite.sprite == null ? "blank" : sprite.sprite.name) + " order " + sprite.sortingOrder : " sprite off");
            Animator animator = gameObject.GetComponent<Animator>();
            if (animator != null && animator.state != "")
                text.Append(" anim ").Append(animator.state);
            ParticleSystem particles = gameObject.GetComponent<ParticleSystem>();
            if (particles != null)
                text.Append(" emission ").Append(F(particles.emissionRate));
            text.Append('\n');
        }
        return text.ToString();
    }

    private static string Pair(float x, float y) { return "(" + F(x) + ", " + F(y) + ")"; }

    private static string F(float value) { return value.ToString("0.00", CultureInfo.InvariantCulture); }
}
