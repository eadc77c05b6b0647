/*
 * Checks the menus and the ads layer through GameTest's commands, reading scene changes, sounds,
 * opened links and ad messages from captured console lines or Engine state. Counting lines with
 * Count tells a single event from a repeated one. This matters for the music and the ads handler,
 * which are kept over scene changes, and for the ad loads.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void EveryScene_LoadsAndRunsWithoutAnException()
    {
        // Exceptions show only as console lines, so one check after the loop covers every scene
        // and its 3 s run.
        foreach (var scene in Scenes.BuildList)
        {
            Do("load " + scene, "wait 3");
            Assert.Equal(scene, Engine.SceneName);
        }
        Assert.DoesNotContain("Exception", Out);
    }

    [Fact]
    public void Opening_PlaysKeptMusicOnceAndStartsTweensAndAds()
    {
        Do("wait 0.2");
        // After 0.2 s the play button's x scale has moved off 1, so its tween is running.
        Assert.NotEqual(1f, Obj("play").transform.localScale.x);
        foreach (var line in new[] { "AdMob started in test mode, banner ca-app-pub-0000000000000000/1111111111, interstitial ca-app-pub-0000000000000000/2222222222",
                                     "AdMob banner shown at the bottom", "Chartboost created, app ID chartboost-app-id", "Chartboost interstitial cached at Default",
                                     "Chartboost more apps cached at Default", "AdMob interstitial loaded", "Unity Ads initialized, game ID 1234567, test mode" })
            Assert.Contains(line, Out);
        Do("send MainMenu Play", "wait 1");
        Assert.True(Obj("bg-1").GetComponent<AudioSource>().isPlaying);
        Assert.NotNull(Object.FindObjectOfType<AdsHandler>());
        // Back on MainMenu the music has still played only once, and a single bg-1 and a single
        // AdsHandler exist; MyInteristial loads a second interstitial.
        Do("send SelectionMenu home", "wait 1", "send GamePlay MyInteristial");
        Assert.Equal(1, Count("sound bg-1 plays"));
        Assert.Single(Engine.Live(), g => g.name == "bg-1");
        Assert.Single(Engine.Live(), g => g.name == "AdsHandler");
        Assert.Equal(2, Count("AdMob interstitial loaded"));
    }

    [Fact]
    public void Play_ClicksAndOpensTheLevelSelection()
    {
        Do("send MainMenu Play");
        Assert.Contains("sound btn-sound plays", Out);
        Assert.Equal("selection", Engine.SceneName);
    }

    [Fact]
    public void Privacy_ClicksAndOpensThePrivacyPage()
    {
        Do("send MainMenu privacy");
        // Starting at the first click line shows that the click is followed by the page link and
        // nothing else; a missing click line would make Substring throw.
        Assert.Equal("sound btn-sound plays\nopened http://studio.example/privacy-policy.html\n", Out.Substring(Out.IndexOf("sound btn-sound")));
    }

    [Fact]
    public void More_ClicksAndOpensTheStorePage()
    {
        Do("send MainMenu more");
        Assert.Equal("sound btn-sound plays\nopened https://play.google.com/store/apps/dev?id=DEVELOPER_ID\n", Out.Substring(Out.IndexOf("sound btn-sound")));
    }

    [Fact]
    public void Escape_OnTheMainMenuQuits()
    {
        Do("key Escape");
        Assert.True(Engine.HasQuit);
        Assert.Contains("game quit", Out);
    }

    [Fact]
    public void AdButtons_ActThroughTheScenesAdsHandler()
    {
        // Set before the buttons are pressed, so the banner shows at the top.
        Object.FindObjectOfType<AdsHandler>().bannerPositionTop = true;
        foreach (var button in new[] { "MyBanner", "HideMyBanner", "MyInteristial", "ShowChartBoost", "UnityAds", "LoadUnityAds", "ShowResult", "ShowMoreGames" })
            Do("send GamePlay " + button);
        foreach (var line in new[] { "AdMob banner shown at the top", "AdMob banner removed", "AdMob interstitial shown", "Chartboost interstitial shown at Default",
                                     "Unity Ads video shown", "yes it show.", "Chartboost more apps shown at Default" })
            Assert.Contains(line, Out);
        // The buttons add one initialization and one interstitial load to the ones from startup.
        Assert.Equal(2, Count("Unity Ads initialized, game ID 1234567, test mode"));
        Assert.Equal(2, Count("AdMob interstitial loaded"));
    }

    [Fact]
    public void Selection_ShowsSavedCoinsAndBoughtLevels()
    {
        Coins = 300;
        PlayerPrefs.SetInt("level2", 1);
        PlayerPrefs.SetInt("level3", 1);
        Do("send MainMenu Play", "wait 0.1");
        Assert.Equal("300", Text("s_textcoin"));
        // With levels 2 and 3 bought, pointer-2 sits at y 10, pointer-3 is hidden and pointer-4 is
        // shown.
        Assert.Equal(10f, Y("pointer-2"));
        Assert.False(Obj("pointer-3").activeInHierarchy);
        Assert.True(Obj("pointer-4").activeInHierarchy);
    }

    [Fact]
    public void Level1_StartsSceneOneWithAnInterstitial()
    {
        StartLevel1();
        Assert.Equal("Scene1", Engine.SceneName);
        Assert.Equal("level1", GameManager.Instance.LevelName);
        Assert.Contains("AdMob interstitial shown", Out);
    }

    [Fact]
    public void LockedLevel_IsBoughtWithEnoughCoinsAndNeverWithTooFew()
    {
        Coins = 1200;
        // Level3 is refused and charges nothing; Level2 takes 1200 down to 200 and is saved, and
        // choosing it again after Escape opens Scene1 at no cost.
        Do("send MainMenu Play", "send SelectionMenu Level3");
        Assert.Equal("selection", Engine.SceneName);
        Assert.Equal(1200, Coins);
        Do("send SelectionMenu Level2");
        Assert.Equal(("Scene1", "level2", 200, 1), (Engine.SceneName, GameManager.Instance.LevelName, Coins, PlayerPrefs.GetInt("level2")));
        Do("key Escape", "send SelectionMenu Level2");
        Assert.Equal(("Scene1", 200), (Engine.SceneName, Coins));
    }

    [Fact]
    public void SelectionButtons_GoHomeToSceneOneAndBack()
    {
        Do("send MainMenu Play", "send SelectionMenu home");
        Assert.Equal("MainMenu", Engine.SceneName);
        // The selection's own Play button starts level 1, with its first customer in place after 5
        // s.
        Do("send MainMenu Play", "send SelectionMenu Play", "wait 5");
        Assert.Equal(("Scene1", "1/5"), (Engine.SceneName, Text("textCustomer")));
        Assert.DoesNotContain("Exception", Out);
        Do("load selection", "key Escape");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void Progress_IsSavedOnQuitAndThereAtTheNextStart()
    {
        // PlayerPrefs are kept in a temp file: 1700 less 1000 for level2 and 500 for grill 2
        // leaves 200. After quit, Engine.Reset and reloading the file, the selection and the level
        // show exactly that.
        var file = Path.GetTempFileName();
        PlayerPrefs.Load(file);
        Coins = 1700;
        Do("send MainMenu Play", "send SelectionMenu Level2", "send SceneOne dg2", "send SceneOne p_meatball_2", "quit");
        Engine.Reset();
        PlayerPrefs.Load(file);
        Host.Start();
        Do("send MainMenu Play", "wait 0.1");
        Assert.Equal("200", Text("s_textcoin"));
        Assert.Equal(10f, Y("pointer-2"));
        Do("send SelectionMenu Level2", "wait 0.1");
        Assert.False(Obj("lock-4").activeInHierarchy);
        File.Delete(file);
    }
}
