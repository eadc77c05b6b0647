/*
 * Plays level 1 through GameTest's text commands and checks the scene by object name: sprite
 * alpha, positions, scales, texts, coins and saved PlayerPrefs. Tests that need owned stations or
 * coins set them before StartLevel1. Waits advance the game clock, so each assertion depends on
 * the seconds typed before it. Refused actions are checked as closely as accepted ones.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so GameTest's constructor resets Engine and the
/// singleton fields before each one.
/// </summary>
public class DayTests : GameTest
{
    [Fact]
    public void Opening_ShowsCoinsHidesBoughtLocksCountsTimeAndBobsHints()
    {
        Coins = 700;
        PlayerPrefs.SetInt("cookingPane2", 1);
        StartLevel1();
        // Read right after the start so that the later NotEqual proves the hint has moved.
        var hint = Obj("ind0").transform.position.y;
        Do("wait 3.2");
        Assert.Equal(("700", "2"), (Text("textcoin"), Text("textTime")));
        // With cookingPane2 set, lock-0 is hidden, while lock-1, whose key is not set, stays
        // shown.
        Assert.False(Obj("lock-0").activeInHierarchy);
        Assert.True(Obj("lock-1").activeInHierarchy);
        Assert.NotEqual(hint, Obj("ind0").transform.position.y);
    }

    [Fact]
    public void Customers_ArriveOrderGrowSadLeaveAndEndTheDay()
    {
        StartLevel1();
        Do("wait 4");
        // Taken once, so the later waits keep following this customer even after it has left.
        var c = Customer();
        Assert.Equal("1/5", Text("textCustomer"));
        Assert.Equal(1f, Obj("character-" + c).transform.GetChild(2).localScale.x);
        Assert.Equal("sandwich_complete", OrderItem(c, 0).CurrentSprite.name);
        // Either of two sprites is accepted, since the order may hold either one.
        Assert.Contains(OrderItem(c, 1).CurrentSprite.name, new[] { "chips_complete", "hotdog_complete" });
        Assert.Contains(OrderItem(c, 2).CurrentSprite.name, new[] { "juice", "fill_cup" });
        // Nothing is served here: the face ends in -sad after 20 s more, and after another 20 s
        // the character is at x -7 with its coin at alpha 0.
        Do("wait 20");
        Assert.EndsWith("-sad", Sprite("face-" + c).CurrentSprite.name);
        Do("wait 20");
        Assert.Equal(-7f, Obj("character-" + c).transform.position.x);
        Assert.Equal(0f, Alpha("coin-" + c));
        // The last 115 s run the day out, about 159 s after the start, and leave timeScale at 0.
        Do("wait 115");
        Assert.Equal(0f, Y("DailogeBox"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void Cooking_FillsTheFirstFreeOwnedSlotAndIsReadyAfterAbout3_5Seconds()
    {
        // Only grill 3 is set, so the three sends fill mb-1 and mb-3 but not mb-2; of the two
        // SauseInPane sends only cp-1 fills.
        PlayerPrefs.SetInt("meatBallOnGrill3", 1);
        StartLevel1();
        Do("send SceneOne MeatBallOnGrill", "send SceneOne MeatBallOnGrill", "send SceneOne MeatBallOnGrill", "send SceneOne SauseInPane", "send SceneOne SauseInPane");
        Assert.Equal((1f, 0f, 1f), (Alpha("mb-1"), Alpha("mb-2"), Alpha("mb-3")));
        Assert.Equal((1f, 0f), (Alpha("cp-1"), Alpha("cp-2")));
        var grill = Obj("mb-1").transform.position;
        // At 3 s mb-1 still refuses the drag; at 3.5 s its collider is on, while the empty mb-2
        // keeps its collider off.
        Do("wait 3", "drag mb-1 6 3");
        Assert.Equal(grill, Obj("mb-1").transform.position);
        Do("wait 0.5");
        Assert.True(Obj("mb-1").GetComponent<BoxCollider>().enabled);
        Assert.False(Obj("mb-2").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void PlatesAndDrinks_AreSetOutInOwnedSlotsAndFill()
    {
        // Three fry sends fill only backs 1 and 2, and two bun sends fill only back 1; one
        // FillGlass shows drink-1-0 alone, while cup-2-0 reads 1 as well.
        PlayerPrefs.SetInt("fryOnPlat2", 1);
        PlayerPrefs.SetInt("cup2", 1);
        StartLevel1();
        Do("send SceneOne FriesOnPlate", "send SceneOne FriesOnPlate", "send SceneOne FriesOnPlate", "send SceneOne HotDogBunOnPlate", "send SceneOne HotDogBunOnPlate",
           "send SceneOne FillGlass", "send SceneOne FillCup", "wait 2.4");
        Assert.Equal((1f, 1f, 0f), (Alpha("fryback-1"), Alpha("fryback-2"), Alpha("fryback-3")));
        Assert.Equal((1f, 0f), (Alpha("hdback-1"), Alpha("hdback-2")));
        Assert.NotNull(Obj("p-fry-2").GetComponent<Drag>());
        Assert.Equal((1f, 0f, 1f, 1f), (Alpha("drink-1-0"), Alpha("drink-2-0"), Alpha("cup-1-0"), Alpha("cup-2-0")));
    }

    [Fact]
    public void Combining_CookedFoodOnItsPlateMakesTheDishAndEmptiesThePan()
    {
        StartLevel1();
        // Each cooked item dropped on its slot-1 plate shows the dish and sets the plate back and
        // the pan item to alpha 0.
        CookEverything();
        Assert.Equal((1f, 0f, 0f), (Alpha("sandc-1"), Alpha("sandback-1"), Alpha("mb-1")));
        Assert.Equal((1f, 0f, 0f), (Alpha("fry-1"), Alpha("fryback-1"), Alpha("cp-1")));
        Assert.Equal((1f, 0f, 0f), (Alpha("hdc-1"), Alpha("hdback-1"), Alpha("hd-1")));
    }

    [Fact]
    public void Bin_EmptiesAFinishedPlateAndNothingElse()
    {
        StartLevel1();
        // A plate holding only bread survives the bin drop, and no bin sound plays; the fry plate,
        // filled by the drag after 4 s, is emptied.
        Do("send SceneOne FriesOnPlate", "send SceneOne SandwichOnPlate", "drag p-sandwich-1 1.2 -3.1");
        Assert.Equal(1f, Alpha("sandback-1"));
        Assert.DoesNotContain("sound sound_bin plays", Out);
        Do("send SceneOne SauseInPane", "wait 4", "drag cooking-pane-1 -1.2 -0.5", "drag p-fry-1 1.2 -3.1");
        Assert.Equal(0f, Alpha("fry-1"));
        Assert.Contains("sound sound_bin plays", Out);
    }

    [Fact]
    public void Serving_ClearsOnlyOrderedItemsAndTheItemGoesBack()
    {
        StartLevel1();
        CookEverything();
        var c = Customer();
        var place = Obj("p-sandwich-1").transform.position;
        // Picks whichever of the fry and hot dog plates this customer did not order.
        var unordered = OrderItem(c, 1).CurrentSprite.name == "chips_complete" ? "p-hotdog-1" : "p-fry-1";
        Serve(unordered, c);
        Assert.Equal(1f, Alpha(Obj(unordered).transform.GetChild(0).gameObject.name));
        Serve("p-sandwich-1", c);
        // Only order item 0 clears, and the sandwich plate goes back to its place.
        Assert.Equal((0f, 1f, 1f), (OrderItem(c, 0).color.a, OrderItem(c, 1).color.a, OrderItem(c, 2).color.a));
        Assert.Equal(0f, Alpha("sandc-1"));
        Assert.Equal(place, Obj("p-sandwich-1").transform.position);
    }

    [Fact]
    public void Coins_AFullyServedCustomerLeavesACoinWorth100()
    {
        Coins = 50;
        StartLevel1();
        CookEverything();
        var c = Customer();
        for (var k = 0; k < 3; k++) Serve(ItemFor(OrderItem(c, k).CurrentSprite.name), c);
        Do("wait 4.5");
        Assert.Equal(-7f, Obj("character-" + c).transform.position.x);
        Assert.Equal(1f, Alpha("coin-" + c));
        Do("wait 2");
        Assert.Equal(1f, Obj("patience-" + c).transform.localScale.y);
        // Two taps raise 50 to 150, not 250, so only the first tap pays the 100.
        Do("send SceneOne coin_" + c, "send SceneOne coin_" + c);
        Assert.Equal(150, Coins);
        Assert.Equal("150", Text("textcoin"));
    }

    [Fact]
    public void BuyingStations_TakesThePriceSavesHidesTheLockAndClosesTheDialog()
    {
        Coins = 2000;
        StartLevel1();
        Do("send SceneOne dg3");
        Assert.Equal(0f, Y("d_grill3"));
        // Buying takes 2000 down to 1000, saves the key and hides lock-5; pressing dg3 again
        // leaves the dialog at 15.
        Do("send SceneOne p_meatball_3", "send SceneOne dg3");
        Assert.Equal((1000, 1, false, 15f), (Coins, PlayerPrefs.GetInt("meatBallOnGrill3"), Obj("lock-5").activeInHierarchy, Y("d_grill3")));
        Do("send SceneOne ds2", "send SceneOne cs2");
        Assert.Equal(10f, Y("d_sand2"));
        // The two purchases together take the remaining 1000, leaving 0.
        Do("send SceneOne p_sandwich_2", "send SceneOne p_fry_2");
        Assert.Equal((0, 1, 1), (Coins, PlayerPrefs.GetInt("sandwichOnPlat2"), PlayerPrefs.GetInt("fryOnPlat2")));
    }

    [Fact]
    public void BuyingWithTooFewCoins_TakesNothingAndOnlyClosesTheDialog()
    {
        Coins = 900;
        StartLevel1();
        // 900 buys none of the three, so coins and keys stay as they were, the dialog ends at 15
        // and lock-7 stays shown.
        Do("send SceneOne dd2", "send SceneOne glass_2", "send SceneOne p_sandwich_3", "send SceneOne cup_2");
        Assert.Equal((900, 0, 0, 0), (Coins, PlayerPrefs.GetInt("glass2"), PlayerPrefs.GetInt("sandwichOnPlat3"), PlayerPrefs.GetInt("cup2")));
        Assert.Equal(15f, Y("d_glass_2"));
        Assert.True(Obj("lock-7").activeInHierarchy);
    }

    [Fact]
    public void ThirdStations_OnceBoughtCookCombineAndServe()
    {
        foreach (var key in new[] { "sandwichOnPlat2", "sandwichOnPlat3", "meatBallOnGrill2", "meatBallOnGrill3" }) PlayerPrefs.SetInt(key, 1);
        StartLevel1();
        Do("send SceneOne SandwichOnPlate", "send SceneOne SandwichOnPlate", "send SceneOne SandwichOnPlate", "drag p-sandwich-1 6 3",
           "send SceneOne MeatBallOnGrill", "send SceneOne MeatBallOnGrill", "send SceneOne MeatBallOnGrill", "wait 4", "drag mb-3 -2.4 -0.5", "drag p-sandwich-3 6 3");
        Assert.DoesNotContain("Exception", Out);
        Assert.NotNull(Obj("p-sandwich-3").GetComponent<Drag>());
        Assert.Equal(1f, Alpha("sandc-3"));
        Assert.Equal(4, Sprite("p-sandwich-3").SortingOrder);
        // Pressing and one frame lift the plate from order 4 to 16, with its dish one above at 17.
        Engine.Press(Obj("p-sandwich-3"));
        Engine.Frame();
        Assert.Equal((16, 17), (Sprite("p-sandwich-3").SortingOrder, Sprite("sandc-3").SortingOrder));
    }

    [Fact]
    public void VideoForCoins_PaysOnlyAWatchedVideo()
    {
        StartLevel1();
        // Skipped covers only the first send: coins stay 0, and then a Finished viewing adds 200.
        Advertisement.ViewerResult = ShowResult.Skipped;
        Do("send SceneOne videoAds");
        Advertisement.ViewerResult = ShowResult.Finished;
        Assert.Equal(0, Coins);
        Do("send SceneOne videoAds");
        Assert.Equal(200, Coins);
    }

    [Fact]
    public void EndOfDayButtons_LeaveAndLetTimeRunAgain()
    {
        PlayerPrefs.SetInt("level2", 1);
        StartLevel1();
        // The first nextLevel goes to the bought level2, which every later press keeps; each press
        // must restart time, and Scene1 is reloaded only when another scene is open.
        foreach (var (button, scene) in new[] { ("nextLevel", "Scene1"), ("nextLevel", "selection"), ("menu", "selection"), ("repeatLevel", "Scene1"), ("home", "MainMenu") })
        {
            if (Engine.SceneName != "Scene1") Do("load Scene1");
            Time.timeScale = 0;
            Do("send SceneOne " + button);
            Assert.Equal((scene, "level2", 1f), (Engine.SceneName, GameManager.Instance.LevelName, Time.timeScale));
        }
        Assert.Equal(4, Count("Unity Ads video shown"));
        Do("load Scene1", "send SceneOne RateUsFun");
        Assert.Contains("opened https://play.google.com/store/apps/details?id=", Out);
    }

    [Fact]
    public void NextLevel_AfterLevel5GoesToTheSelection()
    {
        PlayerPrefs.SetInt("level5", 1);
        Do("send MainMenu Play", "send SelectionMenu Level5", "send SceneOne nextLevel");
        Assert.Equal(("selection", "level5"), (Engine.SceneName, GameManager.Instance.LevelName));
    }

    [Fact]
    public void Escape_GoesBackToTheSelectionWithAnInterstitial()
    {
        StartLevel1();
        // Two interstitials are counted: the one from starting level 1 and one more on Escape.
        Do("wait 1", "key Escape");
        Assert.Equal("selection", Engine.SceneName);
        Assert.Equal(2, Count("AdMob interstitial shown"));
    }
}
