using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class SceneOne : MonoBehaviour
{
    /// <summary>
    /// Start sets this to 0 and the pickups only print it. The coin balance itself lives in
    /// PlayerPrefs under GameManager.Instance.coins.
    /// </summary>
    private int _coins;
    /// <summary>
    /// Seconds of play, counted up from 0 in one-second steps.
    /// </summary>
    int timeElapsed;
    /// <summary>
    /// The index meaning comes from the methods below: 0–1 sauce panes 2–3, 2–3 fry panes 2–3, 4–5
    /// grills 2–3, 6 cup 2, 7 glass 2, 8–9 sandwich plates 2–3, 10–11 fry plates 2–3, 12–13 hot-dog
    /// plates 2–3. The array needs at least 14 entries.
    /// </summary>
    public GameObject[] Lock;
    /// <summary>
    /// Tutorial hints. ind[0], ind[1], ind[4] and ind[5] are used here, so at least 6 entries are
    /// needed.
    /// </summary>
    public GameObject[] ind;
    // Use this for initialization
    void Start()
    {
        // Each hint bobs 0.2 units below its start and back, forever, every 0.5 s. The target is
        // taken from the position at Start, and z is forced to 0.
        iTween.MoveTo(GameObject.Find("ind0"), iTween.Hash("position", new Vector3(GameObject.Find("ind0").transform.position.x, GameObject.Find("ind0").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("ind01"), iTween.Hash("position", new Vector3(GameObject.Find("ind01").transform.position.x, GameObject.Find("ind01").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("ind02"), iTween.Hash("position", new Vector3(GameObject.Find("ind02").transform.position.x, GameObject.Find("ind02").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("ind03"), iTween.Hash("position", new Vector3(GameObject.Find("ind03").transform.position.x, GameObject.Find("ind03").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("ind04"), iTween.Hash("position", new Vector3(GameObject.Find("ind04").transform.position.x, GameObject.Find("ind04").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("ind05"), iTween.Hash("position", new Vector3(GameObject.Find("ind05").transform.position.x, GameObject.Find("ind05").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("ind06"), iTween.Hash("position", new Vector3(GameObject.Find("ind06").transform.position.x, GameObject.Find("ind06").transform.position.y - .2F, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));

        GameObject.Find("ind0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        print ("hot-dog-2 is " + PlayerPrefs.GetInt (GameManager.Instance.hotDogOnPlat2));
        print ("hot-dog-3 " + PlayerPrefs.GetInt (GameManager.Instance.hotDogOnPlat3));
        print ("cp-2 is " + PlayerPrefs.GetInt (GameManager.Instance.cookingPane2));
        print ("cp-3 " + PlayerPrefs.GetInt (GameManager.Instance.cookingPane3));
        print ("fronpn plat2 is " + PlayerPrefs.GetInt (GameManager.Instance.fryOnPlat2));
        print ("fryonplate33 " + PlayerPrefs.GetInt (GameManager.Instance.fryOnPlat3));

        // All five level names reset the counter to the same 0. A level name not listed keeps the
        // field's default, which is also 0.
        if (GameManager.Instance.LevelName == "level2")
        {
            timeElapsed = 0;
        }
        if (GameManager.Instance.LevelName == "level1")
        {
            timeElapsed = 0;
        }
        if (GameManager.Instance.LevelName == "level3")
        {
            timeElapsed = 0;
        }
        if (GameManager.Instance.LevelName == "level4")
        {
            timeElapsed = 0;
        }
		if (GameManager.Instance.LevelName == "level5")
        {
            timeElapsed = 0;
        }
        // SetValue must run before the scene is used, so that the locks for stations bought in
        // earlier sessions are already hidden.
        SetValue();
        GameObject.Find("textcoin").GetComponent<tk2dTextMesh>().text =
    PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
        // The first tick comes 2 s after Start, then one every second. The first value shown is
        // therefore 1 at the 2 s mark.
        InvokeRepeating("CountTime", 2, 1);
       print ("prefcoin  " + PlayerPrefs.GetInt(GameManager.Instance.coins));
       


        _coins = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // The coin text is rewritten from PlayerPrefs every frame. Any path that changes the saved
        // total shows up within one frame, even without setting the text itself.
        GameObject.Find("textcoin").GetComponent<tk2dTextMesh>().text =PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
        GameObject.Find("d-textcoin").GetComponent<tk2dTextMesh>().text =PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
        // GetKeyDown is true only on the frame the key goes down, so a held key goes back once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // This goes to the build index one below the current scene, so this scene must not be
            // at index 0.
            Application.LoadLevel(Application.loadedLevel - 1);

            AdsHandler.Instance.ShowIntestitial();
        }



    }

    void MeatBallOnGrill()
    {

        ind[0].SetActive(false);
        // Alpha 0 on "mb-n" means that grill slot is empty. Slots are tried in order 1, 2, 3, so
        // one press fills only the first free one.
        if (
            GameObject.Find("mb-1").GetComponent<tk2dSprite>().color.a == 0)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("mb-1").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("mb-1"));
            // Only the first grill slot moves the hint on to ind[1]. The later slots leave the
            // hints as they are.
            ind[1].GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
        else if (
        GameObject.Find("mb-2").GetComponent<tk2dSprite>().color.a == 0 && PlayerPrefs.GetInt(GameManager.Instance.meatBallOnGrill2) == 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("mb-2").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("mb-2"));
        }

        else if (
         GameObject.Find("mb-3").GetComponent<tk2dSprite>().color.a == 0 && PlayerPrefs.GetInt(GameManager.Instance.meatBallOnGrill3) == 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("mb-3").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("mb-3"));
        }
    }


    /// <summary>
    /// This one coroutine serves the grill, the sauce panes and the fry panes: only the object name
    /// changes. The timeline runs 0.5 s to the cook sound, then 1 s more, then the shake is queued
    /// with a 2 s delay, then 2 s more until the collider is enabled. So the item becomes clickable
    /// about 3.5 s after the press, while the shake has not yet started. Any object passed in needs
    /// a BoxCollider.
    /// </summary>
    IEnumerator wait_Cook(string Name)
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("sound_cook").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // SetDelay(2f) holds the shake until about 5.5 s after the press, and it then lasts 3 s.
        // So the shake ends about 5 s after the collider turns on, and a drag started in that
        // window competes with the tween for the position.
        GameObject.Find(Name).transform.DOShakePosition(3f, .03f, 5, 90, false).SetEase(Ease.Linear).SetDelay(2f);
        yield return new WaitForSeconds(2f);
        // The collider starting disabled is what stops the player from picking up raw food. Only
        // waitToDisableCollider, which nothing starts, would turn it back off, 3 s after it is
        // called on an object.
        GameObject.Find(Name).GetComponent<BoxCollider>().enabled = true;
    }

    void SauseInPane()
    {
        // Here "full" is alpha exactly 1, so a partly faded sprite also counts as free. The grill
        // uses alpha == 0 instead.
        if (
        GameObject.Find("cp-1").GetComponent<tk2dSprite>().color.a < 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("cp-1").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("cooking-pane-1"));
        }
        else if (
        GameObject.Find("cp-2").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.cookingPane2) == 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("cp-2").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("cooking-pane-2"));
        }
        else if (
        GameObject.Find("cp-3").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.cookingPane3) == 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("cp-3").GetComponent<tk2dSprite>().color = new Color(
             1,
             1, 1, 1);

            StartCoroutine(wait_Cook("cooking-pane-3"));
        }
        // These run after the slot search whether or not a slot was filled. A press with every
        // pane busy still hides ind[0] and lights ind[1].
        ind[0].SetActive(false);
        ind[1].GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }

    void HotDogInPane()
    {
        if (
             GameObject.Find("hd-1").GetComponent<tk2dSprite>().color.a < 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("hd-1").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("fry-pane-1"));
        }
        else if (
        GameObject.Find("hd-2").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.fryPane2) == 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("hd-2").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("fry-pane-2"));
        }
        else if (
        GameObject.Find("hd-3").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.fryPane3) == 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("hd-3").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            StartCoroutine(wait_Cook("fry-pane-3"));
        }
        ind[0].SetActive(false);
        ind[1].GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }


    void FriesOnPlate()
    {
        // A plate slot counts as free only when both the backing sprite and the food sprite on it
        // are below full alpha. This keeps a served item from being plated over.
        if (
             GameObject.Find("fryback-1").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("fry-1").GetComponent<tk2dSprite>().color.a < 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("fryback-1").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }
        else if (
             GameObject.Find("fryback-2").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("fry-2").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.fryOnPlat2) == 1)
        {
            // AddComponent runs on every successful press of this slot, so a plate filled more
            // than once ends up with several Drag components.
            GameObject.Find("p-fry-2").AddComponent<Drag>();
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("fryback-2").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }
        else if (
             GameObject.Find("fryback-3").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("fry-3").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.fryOnPlat3) == 1)
        {
            GameObject.Find("p-fry-3").AddComponent<Drag>();
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("fryback-3").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }
        // This runs even when no slot was free, so the ind[5] hint appears 2.5 s later anyway.
        StartCoroutine(wait_ind5());


    }

    /// <summary>
    /// Hides ind[1] at once and reveals ind[5] after 2.5 s. Several presses in quick succession
    /// each start their own copy, which all set the same final colour.
    /// </summary>
    IEnumerator wait_ind5()
    {
        ind[1].SetActive(false);
        yield return new WaitForSeconds(2.5f);
        ind[5].GetComponent<tk2dSprite>().color = new Color(
     1,
     1, 1, 1);
    }

    void SandwichOnPlate()
    {
        if (
               GameObject.Find("sandback-1").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("sandc-1").GetComponent<tk2dSprite>().color.a == 0)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("sandback-1").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);

            GameObject.Find("sound_plat").GetComponent<AudioSource>().Play();
        }
        else if (
               GameObject.Find("sandback-2").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("sandc-2").GetComponent<tk2dSprite>().color.a == 0 && PlayerPrefs.GetInt(GameManager.Instance.sandwichOnPlat2) == 1)
        {
            GameObject.Find("p-sandwich-2").AddComponent<Drag>();
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("sandback-2").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }
        else if (
               GameObject.Find("sandback-3").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("sandc-3").GetComponent<tk2dSprite>().color.a == 0 && PlayerPrefs.GetInt(GameManager.Instance.sandwichOnPlat3) == 1)
        {
            GameObject.Find("p-sandwich-3").AddComponent<Drag>();
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("sandback-3").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }

        StartCoroutine(wait_ind5());


    }

    void HotDogBunOnPlate()
    {
        if (
              GameObject.Find("hdback-1").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("hdc-1").GetComponent<tk2dSprite>().color.a < 1)
        {
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("hdback-1").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }
        else if (
              GameObject.Find("hdback-2").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("hdc-2").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat2) == 1)
        {
            GameObject.Find("p-hotdog-2").AddComponent<Drag>();
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("hdback-2").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }
        else if (
              GameObject.Find("hdback-3").GetComponent<tk2dSprite>().color.a < 1 && GameObject.Find("hdc-3").GetComponent<tk2dSprite>().color.a < 1 && PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat3) == 1)
        {
            GameObject.Find("p-hotdog-3").AddComponent<Drag>();
            GameObject.Find("sound_press").GetComponent<AudioSource>().Play();
            GameObject.Find("hdback-3").GetComponent<tk2dSprite>().color = new Color(
            1,
            1, 1, 1);
        }

        StartCoroutine(wait_ind5());

    }

    /// <summary>
    /// Glass 1 is always poured. Glass 2 is also poured, at the same moment, only once its unlock
    /// flag is saved as 1.
    /// </summary>
    void FillGlass()
    {
        GameObject.Find("sound_pour").GetComponent<AudioSource>().Play();
        StartCoroutine(wait_fill_glass_1());

        if (PlayerPrefs.GetInt(GameManager.Instance.glass2) == 1)
        {
            GameObject.Find("drink-2").AddComponent<Drag>();
            StartCoroutine(wait_fill_glass_2());
        }
    }
    void FillCup()
    {
        GameObject.Find("sound_pour").GetComponent<AudioSource>().Play();
        ind[4].SetActive(false);
        StartCoroutine(wait_fill_cup_1());
        if (PlayerPrefs.GetInt(GameManager.Instance.cup2) == 1)
        {
            GameObject.Find("cup-2").AddComponent<Drag>();
            StartCoroutine(wait_fill_cup_2());
        }
    }
    /// <summary>
    /// The glass fills in five alpha steps, 0.2 apart, at 1, 1.5, 2, 2.1 and 2.2 s. Particles stop
    /// at 2.7 s. Calling it again while it runs starts a second pass, and the two interleave their
    /// alpha writes.
    /// </summary>
    IEnumerator wait_fill_glass_1()
    {
        GameObject.Find("drink_particle_1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("drink-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .2f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("drink-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .4f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("drink-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .6f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("drink-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .8f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("drink-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("drink_particle_1").GetComponent<ParticleSystem>().Stop();
    }

    /// <summary>
    /// Same steps as glass 1, but the particles stop after 0.1 s at full alpha rather than 0.5 s,
    /// so about 2.3 s in all.
    /// </summary>
    IEnumerator wait_fill_glass_2()
    {
        GameObject.Find("drink_particle_2").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("drink-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .2f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("drink-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .4f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("drink-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .6f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("drink-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .8f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("drink-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("drink_particle_2").GetComponent<ParticleSystem>().Stop();
    }
    /// <summary>
    /// This has the same timing as the glass-1 fill: full alpha at 2.2 s and particles off at 2.7
    /// s.
    /// </summary>
    IEnumerator wait_fill_cup_1()
    {
        GameObject.Find("coff_particle_1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("cup-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .2f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("cup-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .4f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("cup-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .6f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("cup-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .8f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("cup-1-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("coff_particle_1").GetComponent<ParticleSystem>().Stop();
    }

    /// <summary>
    /// The final wait is 0.51 s, so the particles here stop 10 ms later than for cup 1.
    /// </summary>
    IEnumerator wait_fill_cup_2()
    {
        GameObject.Find("coff_particle_2").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("cup-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .2f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("cup-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .4f);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("cup-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .6f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("cup-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, .8f);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("cup-2-0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(.51f);
        GameObject.Find("coff_particle_2").GetComponent<ParticleSystem>().Stop();
    }

    /// <summary>
    /// This turns the collider off 3 s after it is called. If a callback reuses an object before
    /// then, the pending coroutine still disables it.
    /// </summary>
    IEnumerator waitToDisableCollider(GameObject other)
    {
        yield return new WaitForSeconds(3f);
        other.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// A coin counts only while visible (alpha above 0), and hiding it first stops it from paying
    /// twice. The amount added is GameManager.Instance.coinEarned. Example: 300 saved with
    /// coinEarned 50 gives 350.
    /// </summary>
    void coin_1()
    {
        if (GameObject.Find("coin-1").GetComponent<tk2dSprite>().color.a > 0)
        {
            GameObject.Find("coin-1").GetComponent<tk2dSprite>().color
                                                = new Color(1, 1, 1, 0);
            // PlayerPrefs.SetInt is not a flush to disk. The value is kept in memory until Unity
            // saves it, normally on a clean quit.
            PlayerPrefs.SetInt(GameManager.Instance.coins,
                PlayerPrefs.GetInt(GameManager.Instance.coins) + GameManager.Instance.coinEarned);
            GameObject.Find("sound_star").GetComponent<AudioSource>().Play();
            GameObject.Find("textcoin").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
            print ("c-1 " + _coins);
        }
    }
    void coin_2()
    {
        if (GameObject.Find("coin-2").GetComponent<tk2dSprite>().color.a > 0)
        {
            GameObject.Find("coin-2").GetComponent<tk2dSprite>().color
                                                = new Color(1, 1, 1, 0);
            GameObject.Find("sound_star").GetComponent<AudioSource>().Play();
            print ("c-2 " + _coins);
            PlayerPrefs.SetInt(GameManager.Instance.coins,
                PlayerPrefs.GetInt(GameManager.Instance.coins) + GameManager.Instance.coinEarned);
            GameObject.Find("textcoin").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
        }
    }
    void coin_3()
    {
        if (GameObject.Find("coin-3").GetComponent<tk2dSprite>().color.a > 0)
        {
            GameObject.Find("coin-3").GetComponent<tk2dSprite>().color
                                                = new Color(1, 1, 1, 0);

            GameObject.Find("sound_star").GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt(GameManager.Instance.coins,
                PlayerPrefs.GetInt(GameManager.Instance.coins) + GameManager.Instance.coinEarned);
            GameObject.Find("textcoin").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
            print ("c-3 " + _coins);

        }
    }

    void coin_4()
    {

        if (GameObject.Find("coin-4").GetComponent<tk2dSprite>().color.a > 0)
        {
            GameObject.Find("coin-4").GetComponent<tk2dSprite>().color
                                                = new Color(1, 1, 1, 0);

            PlayerPrefs.SetInt(GameManager.Instance.coins,
                PlayerPrefs.GetInt(GameManager.Instance.coins) + GameManager.Instance.coinEarned);
            GameObject.Find("sound_star").GetComponent<AudioSource>().Play();
            print ("c-4 " + _coins);
            GameObject.Find("textcoin").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();

        }
    }


    /// <summary>
    /// This is called by name through InvokeRepeating, so renaming it silently stops the clock.
    /// </summary>
    void CountTime()
    {
        timeElapsed++;
        GameObject.Find("textTime").GetComponent<tk2dTextMesh>().text = timeElapsed.ToString();
    }



    void home()
    {
        // The scale is reset before loading, because a paused timeScale of 0 would carry into the
        // next scene.
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        AdsHandler.Instance.ShowUnityAd();
    }

    /// <summary>
    /// This reloads by the name "Scene1", so the scene must be in the build list under exactly that
    /// name.
    /// </summary>
    void repeatLevel()
    {
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene1");
        AdsHandler.Instance.ShowUnityAd();

    }
    void RateUsFun()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.oblera.happy.cafe.truck.quick.restaurant.fast.food.cooking.game");
    }
    /// <summary>
    /// Goes on to the level after this one when it is bought (saved as 1 by SelectionMenu); otherwise,
    /// or after level5, to the level selection, where levels are bought.
    /// </summary>
    void nextLevel()
    {
        Time.timeScale = 1;
        int next = int.Parse(GameManager.Instance.LevelName.Substring("level".Length)) + 1;
        if (next <= 5 && PlayerPrefs.GetInt("level" + next) == 1)
        {
            GameManager.Instance.LevelName = "level" + next;
            UnityEngine.SceneManagement.SceneManager.LoadScene("Scene1");
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("selection");
        }
        AdsHandler.Instance.ShowUnityAd();
    }



    void p_sandwich_2()
    {

        // The price is checked before any change. Below the price, nothing is bought and the
        // dialog is moved to y 15 anyway, which closes it.
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 500);
            Lock[8].SetActive(false);
            PlayerPrefs.SetInt(GameManager.Instance.sandwichOnPlat2, 1);

            GameObject.Find("d_sand2").transform.localPosition = new Vector2(0, 15);
        }
        else
        {
            GameObject.Find("d_sand2").transform.localPosition = new Vector2(0, 15);

        }

    }

    void p_sandwich_3()
    {

        // A tier-3 station costs 1000 and a tier-2 costs 500. Example: with 1200 saved, buying
        // here leaves 200.
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            // Coins are deducted before the unlock flag is written. If the flag write were
            // skipped, the coins would be gone with the station still locked.
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            Lock[9].SetActive(false);
            PlayerPrefs.SetInt(GameManager.Instance.sandwichOnPlat3, 1);
            GameObject.Find("d_sand3").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_sand3").transform.localPosition = new Vector2(0, 15);

        }


    }

    void p_meatball_2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 500);
            PlayerPrefs.SetInt(GameManager.Instance.meatBallOnGrill2, 1);
            Lock[4].SetActive(false);
            GameObject.Find("d_grill2").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_grill2").transform.localPosition = new Vector2(0, 15);

        }



    }
    void p_meatball_3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt(GameManager.Instance.meatBallOnGrill3, 1);
            Lock[5].SetActive(false);
            GameObject.Find("d_grill3").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_grill3").transform.localPosition = new Vector2(0, 15);

        }


    }

    void p_fry_2()
    {

        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 500);
            PlayerPrefs.SetInt(GameManager.Instance.fryOnPlat2, 1);
            Lock[10].SetActive(false);
            GameObject.Find("d_fry2").transform.localPosition = new Vector2(0, 15);
        }
        else
        {
            GameObject.Find("d_fry2").transform.localPosition = new Vector2(0, 15);
        }
    }

    void p_fry_3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt(GameManager.Instance.fryOnPlat3, 1);
            Lock[11].SetActive(false);
            GameObject.Find("d_fry3").transform.localPosition = new Vector2(0, 15);

        }
        else
        {

            GameObject.Find("d_fry3").transform.localPosition = new Vector2(0, 15);

        }

    }

    void p_hotdog_2()
    {

        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 500);
            PlayerPrefs.SetInt(GameManager.Instance.hotDogOnPlat2, 1);
            Lock[12].SetActive(false);
            GameObject.Find("d_hotdog2").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_hotdog2").transform.localPosition = new Vector2(0, 15);

        }


    }

    void p_hotdog_3()
    {

        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt(GameManager.Instance.hotDogOnPlat3, 1);
            Lock[13].SetActive(false);
            GameObject.Find("d_hotdog3").transform.localPosition = new Vector2(0, 15);
        }
        else
        {
            GameObject.Find("d_hotdog3").transform.localPosition = new Vector2(0, 15);

        }

    }


    void cooking_pane_2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 500);
            PlayerPrefs.SetInt(GameManager.Instance.cookingPane2, 1);
            Lock[0].SetActive(false);
            GameObject.Find("d_cookingpane2").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_cookingpane2").transform.localPosition = new Vector2(0, 15);

        }
    }
    void cooking_pane_3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt(GameManager.Instance.cookingPane3, 1);
            Lock[1].SetActive(false);
            GameObject.Find("d_cookingpane3").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_cookingpane3").transform.localPosition = new Vector2(0, 15);

        }
    }


    void glass_2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt(GameManager.Instance.glass2, 1);
            Lock[7].SetActive(false);

            GameObject.Find("d_glass_2").transform.localPosition = new Vector2(0, 15);

        }
        else
        {

            GameObject.Find("d_glass_2").transform.localPosition = new Vector2(0, 15);

        }
    }
    void cup_2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            print ("in cup _ 2");
            print (PlayerPrefs.GetInt(GameManager.Instance.cup2));
            // Unlike the other purchases, this pays only when cup 2 is not yet owned, so reopening
            // the dialog after buying charges nothing.
            if (PlayerPrefs.GetInt(GameManager.Instance.cup2) == 0)
            {
                PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
                PlayerPrefs.SetInt(GameManager.Instance.cup2, 1);
                Lock[6].SetActive(false);
            }
            GameObject.Find("d_cup_2").transform.localPosition = new Vector2(0, 15);

        }
        else
        {

            GameObject.Find("d_cup_2").transform.localPosition = new Vector2(0, 15);

        }
    }

    void fry_pane_2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 500);
            PlayerPrefs.SetInt(GameManager.Instance.fryPane2, 1);
            Lock[2].SetActive(false);
            GameObject.Find("d_frypane2").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_frypane2").transform.localPosition = new Vector2(0, 15);

        }

    }
    void fry_pane_3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt(GameManager.Instance.fryPane3, 1);
            Lock[3].SetActive(false);
            GameObject.Find("d_frypane3").transform.localPosition = new Vector2(0, 15);

        }
        else
        {
            GameObject.Find("d_frypane3").transform.localPosition = new Vector2(0, 15);

        }


    }

    /// <summary>
    /// This only ever hides locks whose flag is 1. It never shows them again, so locks must start
    /// active in the scene.
    /// </summary>
    void SetValue()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.meatBallOnGrill2) == 1)
        {
            print ("gggggg");
            Lock[4].SetActive(false);


        }
        if (PlayerPrefs.GetInt(GameManager.Instance.meatBallOnGrill3) == 1)
        {

            Lock[5].SetActive(false);
        }

        if (PlayerPrefs.GetInt(GameManager.Instance.cookingPane2) == 1)
        {
            Lock[0].SetActive(false);

        }
        if (PlayerPrefs.GetInt(GameManager.Instance.cookingPane3) == 1)
        {

            Lock[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.cup2) == 1)
        {
            Lock[6].SetActive(false);
        }

        if (PlayerPrefs.GetInt(GameManager.Instance.glass2) == 1)
        {
            Lock[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.sandwichOnPlat3) == 1)
        {
            Lock[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.sandwichOnPlat2) == 1)
        {
            Lock[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.fryPane2) == 1)
        {
            Lock[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.fryPane3) == 1)
        {
            Lock[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.fryOnPlat2) == 1)
        {
            Lock[10].SetActive(false);

        }
        if (PlayerPrefs.GetInt(GameManager.Instance.fryOnPlat3) == 1)
        {
            Lock[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat3) == 1)
        {
            Lock[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat2) == 1)
        {
            Lock[12].SetActive(false);
        }
    }


    /// <summary>
    /// Dialog positions follow a fixed pattern. The d* methods move a dialog to y 0, which opens
    /// it, and do so only while the station is still unowned. The c* methods move it to y 10, and a
    /// purchase attempt moves it to y 15.
    /// </summary>
    void ds2()
    {
        print ("ds2");
        if (PlayerPrefs.GetInt(GameManager.Instance.sandwichOnPlat2) == 0)
        {
            GameObject.Find("d_sand2").transform.localPosition = new Vector2(0, 0);

        }
    }
    void ds3()
    {
        print ("ds3");
        if (PlayerPrefs.GetInt(GameManager.Instance.sandwichOnPlat3) == 0)
        {
            GameObject.Find("d_sand3").transform.localPosition = new Vector2(0, 0);

        }
    }
    void df2()
    {
        print ("df2");
        if (PlayerPrefs.GetInt(GameManager.Instance.fryOnPlat2) == 0)
        {
            GameObject.Find("d_fry2").transform.localPosition = new Vector2(0, 0);


        }
    }
    void df3()
    {
        print ("df3");
        if (PlayerPrefs.GetInt(GameManager.Instance.fryOnPlat3) == 0)
        {
            GameObject.Find("d_fry3").transform.localPosition = new Vector2(0, 0);


        }
    }
    void dhd2()
    {
        print ("I am in dhd2 and pref od hotdog2 is + "+PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat2));
        if (PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat2) == 0)
        {
            GameObject.Find("d_hotdog2").transform.localPosition = new Vector2(0, 0);

        }
    }
    void dhd3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.hotDogOnPlat3) == 0)
        {
            GameObject.Find("d_hotdog3").transform.localPosition = new Vector2(0, 0);

        }
    }
    void dcp2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.cookingPane2) == 0)
        {
            GameObject.Find("d_cookingpane2").transform.localPosition = new Vector2(0, 0);

        }
    }

    void dcp3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.cookingPane3) == 0)
        {
            GameObject.Find("d_cookingpane3").transform.localPosition = new Vector2(0, 0);

        }
    }
    void dfp2()
    {
        print (PlayerPrefs.GetInt(GameManager.Instance.fryPane2));
        if (PlayerPrefs.GetInt(GameManager.Instance.fryPane2) == 0)
        {
            GameObject.Find("d_frypane2").transform.localPosition = new Vector2(0, 0);


        }
    }
    void dfp3()
    {
        print (PlayerPrefs.GetInt(GameManager.Instance.fryPane3));
        if (PlayerPrefs.GetInt(GameManager.Instance.fryPane3) == 0)
        {
            GameObject.Find("d_frypane3").transform.localPosition = new Vector2(0, 0);

        }
    }
    void dg2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.meatBallOnGrill2) == 0)
        {
            GameObject.Find("d_grill2").transform.localPosition = new Vector2(0, 0);

        }
    }
    void dg3()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.meatBallOnGrill3) == 0)
        {
            GameObject.Find("d_grill3").transform.localPosition = new Vector2(0, 0);

        }
    }
    void dc2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.cup2) == 0)
        {
            GameObject.Find("d_cup_2").transform.localPosition = new Vector2(0, 0);


        }
    }
    void dd2()
    {
        if (PlayerPrefs.GetInt(GameManager.Instance.glass2) == 0)
        {
            GameObject.Find("d_glass_2").transform.localPosition = new Vector2(0, 0);
        }
    }





    

    /// <summary>
    /// This one moves the dialog to y 10 without any flag check, so it works whether or not the
    /// station is owned.
    /// </summary>
    void cs2()
    {
        print ("ds2");

       
        GameObject.Find("d_sand2").transform.localPosition = new Vector2(0, 10);

    }
    void cs3()
    {
        print ("ds3");
        GameObject.Find("d_sand3").transform.localPosition = new Vector2(0, 10);

    }
    void cf2()
    {
        print ("df2");
        GameObject.Find("d_fry2").transform.localPosition = new Vector2(0, 10);

    }
    void cf3()
    {
        print ("df3");
       
        GameObject.Find("d_fry3").transform.localPosition = new Vector2(0, 10);

    }
    void chd2()
    {
        
        GameObject.Find("d_hotdog2").transform.localPosition = new Vector2(0, 10);

    }
    void chd3()
    {
       
            GameObject.Find("d_hotdog3").transform.localPosition = new Vector2(0, 10);

    }
    void ccp2()
    {
       
            GameObject.Find("d_cookingpane2").transform.localPosition = new Vector2(0, 10);

    }

    void ccp3()
    {
      
            GameObject.Find("d_cookingpane3").transform.localPosition = new Vector2(0, 10);

    }
    void cfp2()
    {
     
        GameObject.Find("d_frypane2").transform.localPosition = new Vector2(0, 10);


    }
    void cfp3()
    {
        
        GameObject.Find("d_frypane3").transform.localPosition = new Vector2(0, 10);

    }
    void cg2()
    {
       
            GameObject.Find("d_grill2").transform.localPosition = new Vector2(0, 10);

    }
    void cg3()
    {
        
            GameObject.Find("d_grill3").transform.localPosition = new Vector2(0, 10);

    }
    void cc2()
    {
       
        GameObject.Find("d_cup_2").transform.localPosition = new Vector2(0, 10);


    }
    void cd2()
    {
       
            GameObject.Find("d_glass_2").transform.localPosition = new Vector2(0, 10);

    }



    void videoAds()
    {
        // The reward callback adds 200 coins to the saved total only for a video watched through.
        // Reaching zero is only possible by spending, so this is the only way a player with no
        // coins gets new ones besides the coin pickups.
        AdsHandler.PlayUnityVideoAd((bool result) =>
        {
            // This reads and writes the saved total in one expression, so an unlock that runs
            // between the ad starting and the callback firing has already been deducted when the
            // 200 are added. Example: 700 saved, then a 500 unlock leaves 200, then the reward
            // makes 400.
            if (result)
            {
                PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) + 200);
            }
            print ("show unity + chatboost video ads");
        });
    }

    /// <summary>
    /// This loads by scene name, so "selection" must be in the build list.
    /// </summary>
    void menu()
    {
        Time.timeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("selection");
    }


}
