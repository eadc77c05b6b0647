// The build list and each scene's objects, as the Unity player would load them: just the objects the
// scripts look up by name or through their fields, with blank sprites. A script sits on an object named
// after its class.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The order here sets each scene's build index: MainMenu is 0, selection 1, Scene1 2, and so
    /// on up to FinalScene 8. Application.LoadLevel and loadedLevel use these numbers.
    /// </summary>
    public static readonly string[] BuildList = { "MainMenu", "selection", "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "LastScene", "FinalScene" };

    public static void Build(string scene)
    {
        switch (scene)
        {
            case "MainMenu": MainMenu(); break;
            case "selection": Selection(); break;
            case "Scene1": Scene1(); break;
            case "Scene2": Make("SceneTwo").AddComponent<SceneTwo>(); break;
            case "Scene3": Make("SceneThree").AddComponent<SceneThree>(); break;
            case "Scene4": Make("SceneFour").AddComponent<SceneFour>(); break;
            case "Scene5": Make("SceneFive").AddComponent<SceneFive>(); break;
            case "LastScene":
                Make("LastScene").AddComponent<LastScene>();
                Make("RateUSDailouge", 0, 10).AddComponent<RateUSDailouge>();
                break;
            case "FinalScene":
                Make("FinalScene").AddComponent<FinalScene>();
                Sprite(Make("DepthMask"), "mask");
                break;
        }
    }

    static void MainMenu()
    {
        Make("MainMenu").AddComponent<MainMenu>();
        var ads = Make("AdsHandler").AddComponent<AdsHandler>();
        ads.BannerID = "ca-app-pub-0000000000000000/1111111111";
        ads.IntestitialID = "ca-app-pub-0000000000000000/2222222222";
        ads.ChartBoostAppIdAndroid = "chartboost-app-id";
        ads.ChartBoostSignIdAndroid = "chartboost-signature";
        ads.UnityAndroid = "1234567";
        ads.TestMode = true;
        Make("GamePlay").AddComponent<GamePlay>();
        var music = Make("bg-1");
        // The stub AudioSource counts a looping source as playing from Play until Stop, and a
        // non-looping one for only one second.
        music.AddComponent<AudioSource>().loop = true;
        music.AddComponent<BgSoundScript>();
        Make("btn-sound").AddComponent<AudioSource>();
        foreach (var name in new[] { "more", "title", "truck", "play" }) Sprite(Make(name, 0, 0), name);
    }

    static void Selection()
    {
        // Builds four lock pointers for levels 2 to 5 at x = level - 3.5, so level 2 sits at -1.5
        // and level 5 at 1.5.
        Make("SelectionMenu").AddComponent<SelectionMenu>().Pointer =
            Enumerable.Range(2, 4).Select(level => Sprite(Make("pointer-" + level, level - 3.5f, 0), "lock")).ToArray();
        Make("s_textcoin", 0, 3).AddComponent<tk2dTextMesh>();
    }

    static void Scene1()
    {
        var host = Make("SceneOne");
        var scene = host.AddComponent<SceneOne>();
        host.AddComponent<CharacterManager>();
        // Fourteen locks in a row at y -4.5, from x -6 (lock-0) to x 7 (lock-13).
        scene.Lock = Enumerable.Range(0, 14).Select(i => Sprite(Make("lock-" + i, -6 + i, -4.5f), "lock")).ToArray();
        // Seven hint markers at y 3, from x -3 to 3, all starting with alpha 0.
        scene.ind = new[] { "ind0", "ind01", "ind02", "ind03", "ind04", "ind05", "ind06" }
            .Select((name, i) => Sprite(Make(name, -3 + i, 3), "hint", 0)).ToArray();
        foreach (var name in new[] { "textcoin", "d-textcoin", "textTime", "textCustomer", "d-customerText" })
            Make(name, 0, 4).AddComponent<tk2dTextMesh>();
        foreach (var name in new[] { "sound_press", "sound_cook", "sound_pour", "sound_plat", "sound_star", "sound_coin", "sound_collide", "sound_collide_1", "sound_bin" })
            Make(name).AddComponent<AudioSource>();
        foreach (var name in new[] { "drink_particle_1", "drink_particle_2", "coff_particle_1", "coff_particle_2" })
            Make(name).AddComponent<ParticleSystem>();
        float[] counter = { 2.811f, 0.81f, -1.16f, -2.96f };
        // Four coins at y 2.6 with alpha 0; coin-i takes its x from counter[i - 1].
        for (var i = 1; i <= 4; i++) Sprite(Make("coin-" + i, counter[i - 1], 2.6f), "coin", 0);
        // The dialog boxes start at y 10, well above the play area.
        Sprite(Make("DailogeBox", 0, 10), "dialog");
        foreach (var name in new[] { "d_sand2", "d_sand3", "d_fry2", "d_fry3", "d_hotdog2", "d_hotdog3", "d_cookingpane2", "d_cookingpane3",
                                     "d_frypane2", "d_frypane3", "d_grill2", "d_grill3", "d_cup_2", "d_glass_2" })
            Sprite(Make(name, 0, 10), "dialog");
        // The bin's collider is on but the bin has no Drag, so it takes part in overlaps without
        // being movable.
        Item("bin", 1.2f, -3.1f, "bin", "Bin", false, true);

        // faces[i - 1] sets each customer's first face: character-1 gets cust-2-happy, characters
        // 2 and 3 get cust-1-happy, and character-4 gets cust-3-happy.
        string[] faces = { "cust-2-happy", "cust-1-happy", "cust-1-happy", "cust-3-happy" };
        for (var i = 1; i <= 4; i++)
        {
            // Every customer starts at x -7. Its body, face and order are children, so they move
            // with it.
            var customer = Make("character-" + i, -7, 1.5f);
            Sprite(Make("body-" + i, 0, 0, customer), "customer");
            Sprite(Make("face-" + i, 0, 0.5f, customer), faces[i - 1]);
            var order = Make("order-" + i, 0, 1, customer);
            // The order bubble is scaled to zero on x and y, so it has no visible size until a
            // script scales it up.
            order.transform.localScale = new Vector3(0, 0, 1);
            // Five blank slots, order-i-0 to order-i-4, come first, and the patience bar is added
            // as the sixth child.
            for (var k = 0; k < 5; k++) Sprite(Make("order-" + i + "-" + k, 0, 0, order), "blank");
            Sprite(Make("patience-" + i, 0, 0, order), "bar");
        }

        for (var n = 1; n <= 3; n++)
        {
            // For n = 1, 2, 3, x is -4.8, -3.6 and -2.4. The fries stations sit 3.6 further right
            // and the hot dog stations 7.2 further right.
            float x = -6 + 1.2f * n;
            // Meatballs have Drag but start transparent with their collider off, and a press on an
            // object whose collider is off is ignored.
            Item("mb-" + n, x, -1.8f, "meatball", "MeatBall", true, false, 0);
            Sprite(Make("cp-" + n, 0, 0, Item("cooking-pane-" + n, x + 3.6f, -1.8f, "cooking_pane", "Fries", true, false)), "fries", 0);
            Sprite(Make("hd-" + n, 0, 0, Item("fry-pane-" + n, x + 7.2f, -1.8f, "fry_pane", "HotDog", true, false)), "sausage", 0);
            // Only the first plate of each food is draggable; plates 2 and 3 get no Drag.
            Plate("p-sandwich-" + n, x, "MeatBall", "sandc-" + n, "sandwich_complete", "sandback-" + n, n == 1);
            Plate("p-fry-" + n, x + 3.6f, "Fries", "fry-" + n, "chips_complete", "fryback-" + n, n == 1);
            Plate("p-hotdog-" + n, x + 7.2f, "HotDog", "hdc-" + n, "hotdog_complete", "hdback-" + n, n == 1);
        }
        for (var n = 1; n <= 2; n++)
        {
            // Drinks sit at x -4.8 and -3.6 and cups at x -2.4 and -1.2, all at y -3.1. Only
            // drink-1 and cup-1 can be dragged.
            var drink = Item("drink-" + n, -6 + 1.2f * n, -3.1f, "glass", "Untagged", n == 1, true);
            Sprite(Make("drink-" + n + "-0", 0, 0, drink), "juice", 0);
            Sprite(Make("drink-" + n + "-1", 0, 0, drink), "blank");
            var cup = Item("cup-" + n, -3.6f + 1.2f * n, -3.1f, "cup", "Untagged", n == 1, true);
            Sprite(Make("cup-" + n + "-0", 0, 0, cup), "fill_cup", 0);
            Sprite(Make("cup-" + n + "-1", 0, 0, cup), "blank");
        }
    }

    /// <summary>A plate with its finished food (child 0) and its empty base (child 1), both hidden.</summary>
    static void Plate(string name, float x, string tag, string food, string foodSprite, string back, bool draggable)
    {
        var plate = Item(name, x, -0.5f, "plate", tag, draggable, true);
        // The plate's box collider is on, so CollisionDetector gets OnTriggerEnter when the plate
        // comes to overlap another enabled box.
        plate.AddComponent<CollisionDetector>();
        Sprite(Make(food, 0, 0, plate), foodSprite, 0);
        Sprite(Make(back, 0, 0, plate), "plate_back", 0);
    }

    static GameObject Item(string name, float x, float y, string sprite, string tag, bool draggable, bool colliderOn, float alpha = 1)
    {
        var item = Sprite(Make(name, x, y), sprite, alpha);
        item.tag = tag;
        // Every item gets a 1 by 1 box. With colliderOn false, presses on the item are ignored and
        // it is left out of the overlap checks.
        item.AddComponent<BoxCollider>().enabled = colliderOn;
        if (draggable) item.AddComponent<Drag>();
        return item;
    }

    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        // SetParent with false keeps the local position, and the next line then sets that position
        // relative to the parent.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static GameObject Sprite(GameObject go, string sprite, float alpha = 1)
    {
        var s = go.AddComponent<tk2dSprite>();
        s.SetSprite(sprite);
        // White tinted with the given alpha, so an alpha of 0 starts the sprite fully transparent.
        s.color = new Color(1, 1, 1, alpha);
        return go;
    }
}
