using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the example does, at MainMenu, and types the example's commands.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Console.SetOut(output);
        Engine.Reset();
        // A new start: these instances live for the whole run, so each test gets fresh ones.
        foreach (var type in new[] { typeof(GameManager), typeof(AdsHandler), typeof(BgSoundScript) })
            type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Host.Start();
    }

    public void Dispose() => Console.SetOut(console);

    protected string Out => output.ToString();
    protected int Count(string line) => Out.Split('\n').Count(l => l.TrimEnd() == line);
    protected void Do(params string[] commands) { foreach (var c in commands) Host.Command(c); }

    protected static GameObject Obj(string name) => Engine.Live().First(g => g.name == name);
    protected static tk2dSprite Sprite(string name) => Obj(name).GetComponent<tk2dSprite>();
    protected static float Alpha(string name) => Sprite(name).color.a;
    protected static string Text(string name) => Obj(name).GetComponent<tk2dTextMesh>().text;
    protected static float Y(string name) => Obj(name).transform.localPosition.y;
    protected static int Coins { get => PlayerPrefs.GetInt("coins"); set => PlayerPrefs.SetInt("coins", value); }

    protected void StartLevel1() => Do("send MainMenu Play", "send SelectionMenu Level1", "wait 0.1");

    /// <summary>Every dish of slot 1 cooked, plated and combined, glass and cup 1 filled: about 4.5 s.</summary>
    protected void CookEverything() => Do("send SceneOne MeatBallOnGrill", "send SceneOne SandwichOnPlate", "send SceneOne SauseInPane",
        "send SceneOne FriesOnPlate", "send SceneOne HotDogInPane", "send SceneOne HotDogBunOnPlate", "send SceneOne FillGlass",
        "send SceneOne FillCup", "wait 4", "drag mb-1 -4.8 -0.5", "drag cooking-pane-1 -1.2 -0.5", "drag fry-pane-1 2.4 -0.5");

    /// <summary>The number of the first customer at the counter.</summary>
    protected static int Customer() => Enumerable.Range(1, 4).First(i => Obj("character-" + i).transform.position.x > -6);

    protected static tk2dSprite OrderItem(int customer, int k) =>
        Obj("character-" + customer).transform.GetChild(2).GetChild(k).GetComponent<tk2dSprite>();

    /// <summary>The slot-1 item that carries a given order sprite.</summary>
    protected static string ItemFor(string orderSprite) => orderSprite switch
    {
        "sandwich_complete" => "p-sandwich-1", "chips_complete" => "p-fry-1", "hotdog_complete" => "p-hotdog-1", "juice" => "drink-1", _ => "cup-1"
    };

    protected void Serve(string item, int customer) =>
        Do("drag " + item + " " + Obj("character-" + customer).transform.position.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " 1.5");
}
