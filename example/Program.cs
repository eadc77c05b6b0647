// The host's part, as the Unity player does it: loads the build list starting at MainMenu, runs the
// frames and passes typed input (one command a line on standard input) to the scripts. PlayerPrefs are
// loaded from a file at start and saved when the game quits.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // A first argument names the prefs file; without one, PlayerPrefs.txt beside the program
        // is used. Load reads the file only if it exists, and keeps the path so that Quit can save
        // there.
        PlayerPrefs.Load(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
        Host.Start();
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null) Host.Command(line);
        // Input ended without a quit command, so quitting here still saves the prefs. After a quit
        // command the loop stops at once, and any further lines stay unread.
        if (!Engine.HasQuit) Application.Quit();
    }
}

public static class Host
{
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    public static void Start()
    {
        Engine.BuildList = Scenes.BuildList;
        Engine.BuildScene = Scenes.Build;
        // LoadNow builds MainMenu at once. The frame after it runs each new script's Start, so the
        // menu is live before the first command is read.
        Engine.LoadNow("MainMenu");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        // Words are split on spaces with empty ones dropped, so extra spaces between words do not
        // matter, and a blank line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "send" when words.Length >= 3:
                    // Each word after the method name becomes a float. For example, "send SceneOne
                    // Buy 2" looks for a method named Buy that takes one parameter, and passes 2
                    // converted to that parameter's type. When Send finds a method, it runs one
                    // frame itself.
                    if (!Engine.Send(Find(words[1]), words[2], words.Skip(3).Select(Number).ToArray()))
                        Console.WriteLine("error: no script on " + words[1] + " has " + words[2] + " taking " + (words.Length - 3) + " numbers");
                    break;
                case "drag" when words.Length == 4:
                    var item = Find(words[1]);
                    var to = new Vector3(Number(words[2]), Number(words[3]), 0);
                    // A drag takes three frames: a press at the object's own position
                    // (OnMouseDown), a move of the pointer to X Y (OnMouseDrag), then a release
                    // (OnMouseUp).
                    Engine.Pointer = item.transform.position;
                    Engine.Press(item);
                    Engine.Frame();
                    Engine.Pointer = to;
                    Engine.Frame();
                    Engine.Release();
                    Engine.Frame();
                    break;
                case "key" when words.Length == 2 || words.Length == 3:
                    var key = Enum.Parse<KeyCode>(words[1], true);
                    // SECONDS becomes a number of frames to hold, at least one. For example, 0.5
                    // at a step of 1/30 s gives 15 frames. ReleaseKeys comes first so that the
                    // first held frame reads as a fresh press in GetKeyDown.
                    var frames = words.Length == 3 ? Math.Max(1, Math.Round(Number(words[2]) / Engine.Step)) : 1;
                    Engine.ReleaseKeys();
                    for (var i = 0; i < frames; i++)
                    {
                        Engine.HoldKey(key);
                        Engine.Frame();
                    }
                    break;
                case "wait" when words.Length == 2:
                    // Runs round(seconds / step) frames; for example, wait 1 runs 30.
                    Engine.Run(Number(words[1]));
                    break;
                case "load" when words.Length == 2:
                    Engine.LoadNow(words[1]);
                    Engine.Frame();
                    break;
                case "show" when words.Length == 1:
                    // Lists every active text mesh in creation order.
                    foreach (var text in Engine.Live().Where(g => g.activeInHierarchy && g.GetComponent<tk2dTextMesh>() != null))
                        Console.WriteLine(text.name + ": " + text.GetComponent<tk2dTextMesh>().text);
                    break;
                case "show" when words.Length == 2:
                    // Unlike Find, this also reaches inactive objects, and it prints the whole
                    // subtree below the object.
                    Show(Engine.Live().FirstOrDefault(g => g.name == words[1]) ?? throw new ArgumentException("no object " + words[1]), "");
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    Console.WriteLine("error: commands are send OBJECT METHOD [NUMBER...], drag OBJECT X Y, key KEY [SECONDS], wait SECONDS, load SCENE, show [OBJECT], quit");
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException)
        {
            // Unknown objects, unknown key names (Enum.Parse) and malformed numbers print an error
            // line and the game carries on. Any other exception ends the program.
            Console.WriteLine("error: " + e.Message);
        }
    }

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    /// <summary>
    /// With the invariant culture, a dot is the decimal separator whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, Invariant);

    static void Show(GameObject go, string indent)
    {
        var t = go.transform;
        var line = string.Format(Invariant, "{0}{1}: {2}, position {3}, scale {4}", indent, go.name, go.activeInHierarchy ? "active" : "inactive",
            t.position, new Vector3(t.localScale.x, t.localScale.y, 0));
        var sprite = go.GetComponent<tk2dSprite>();
        // Alpha is printed with up to two decimals, for example 0.5 rather than 0.50.
        if (sprite != null) line += string.Format(Invariant, ", sprite {0}, alpha {1:0.##}", sprite.CurrentSprite.name, sprite.color.a);
        var text = go.GetComponent<tk2dTextMesh>();
        if (text != null) line += ", text " + text.text;
        Console.WriteLine(line);
        // Each level of children is indented two more spaces.
        for (var i = 0; i < t.childCount; i++) Show(t.GetChild(i).gameObject, indent + "  ");
    }
}
