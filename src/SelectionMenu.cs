/*
 * Runs the level-selection screen. On start it marks unlocked levels through the Pointer objects
 * and shows the saved coin total. Each button handler sets GameManager.Instance.LevelName and
 * loads the shared gameplay scene "Scene1". Levels 2 to 5 each need a PlayerPrefs flag; when a
 * flag is unset, coins are deducted from the PlayerPrefs entry named by GameManager.Instance.coins
 * and the flag is saved.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionMenu : MonoBehaviour {
    /// <summary>
    /// Elements 0 to 3 are used by setValue for levels 2 to 5, so the array needs at least four
    /// entries wherever those flags are set.
    /// </summary>
    public GameObject[] Pointer;

    // Use this for initialization
    void Start () {
        setValue();
        // GameManager.Instance.coins is used as a PlayerPrefs key, and GetInt returns 0 when that
        // key has never been saved.
        GameObject.Find("s_textcoin").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt(GameManager.Instance.coins).ToString();
    }
	
    void Play()
    {
        SceneManager.LoadScene("scene1");
    }

    void home()
    {
        SceneManager.LoadScene("MainMenu");
    }
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // Loads the scene whose build index is one below the current one, so where Escape
            // leads depends on the build order.
            Application.LoadLevel(Application.loadedLevel - 1);

        }
	}


    void Level1()
    {
        // Every level loads the same scene, so LevelName is the only value here that tells the
        // levels apart.
        GameManager.Instance.LevelName = "level1";
        SceneManager.LoadScene("Scene1");
        AdsHandler.Instance.ShowIntestitial();
    }

    void Level2()
    {
        // A missing key reads as 0, so a level starts locked.
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            GameManager.Instance.LevelName = "level2";
            SceneManager.LoadScene("Scene1");
        }
        else if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1000)
        {
            // For example, with 1200 coins and level2 locked, coins become 200 and the flag is
            // set, so later calls skip the charge. If neither branch matches, nothing loads.
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1000);
            PlayerPrefs.SetInt("level2", 1);
            GameManager.Instance.LevelName = "level2";
            SceneManager.LoadScene("Scene1");
        }
       // This runs on every call, even when the level stays locked. LoadScene takes effect on the
       // next frame, so this line still executes.
       AdsHandler.Instance.ShowIntestitial();
    }

    void Level3()
    {
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            GameManager.Instance.LevelName = "level3";
            SceneManager.LoadScene("Scene1");
        }
        else if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 1500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 1800);
            PlayerPrefs.SetInt("level3", 1);
            GameManager.Instance.LevelName = "level3";
            SceneManager.LoadScene("Scene1");
        }
       AdsHandler.Instance.ShowIntestitial();
    }

    void Level4()
    {
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            GameManager.Instance.LevelName = "level4";
            SceneManager.LoadScene("Scene1");
        }
        else if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 2000)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 2400);
            PlayerPrefs.SetInt("level4", 1);
            GameManager.Instance.LevelName = "level4";
            SceneManager.LoadScene("Scene1");
        }
        AdsHandler.Instance.ShowIntestitial();
    }


    void Level5()
    {
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            GameManager.Instance.LevelName = "level5";
            SceneManager.LoadScene("Scene1");
        }
        else if (PlayerPrefs.GetInt(GameManager.Instance.coins) >= 2500)
        {
            PlayerPrefs.SetInt(GameManager.Instance.coins, PlayerPrefs.GetInt(GameManager.Instance.coins) - 3000);
            PlayerPrefs.SetInt("level5", 1);
            GameManager.Instance.LevelName = "level5";
            SceneManager.LoadScene("Scene1");
        }
        AdsHandler.Instance.ShowIntestitial();
    }


    /// <summary>
    /// The flags are checked independently, so any mix of unlocked levels is handled. Level2 moves
    /// its marker to local (10,10), while the others deactivate theirs.
    /// </summary>
    void setValue()
    {
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            Pointer[0].transform.localPosition = new Vector2(10, 10);
        }
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            Pointer[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            Pointer[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            Pointer[3].SetActive(false);
        }
    }
}
