/*
 * Holds game-wide values in one plain C# object rather than a component, so they live apart from
 * any scene. Drag writes ini_pos and orderLayer on press and reads them on release, and FinalScene
 * reads b_isRateCall.
 */
using UnityEngine;

public class GameManager
{
    public bool check;
    public bool b_isRateCall;
    public Vector2 ini_pos;
    public int orderLayer;
    public string LevelName = "level1";
    public int coinEarned;
    public string hotDogOnPlat2 = "hotDogOnPlat2";
    public string hotDogOnPlat3 = "hotDogOnPlat3";

    public string sandwichOnPlat2 = "sandwichOnPlat2";
    public string sandwichOnPlat3 = "sandwichOnPlat3";

    public string fryOnPlat2 = "fryOnPlat2";
    public string fryOnPlat3 = "fryOnPlat3";

    public string fryPane2 = "fryPane2";
    public string fryPane3 = "fryPane3";

    public string meatBallOnGrill2 = "meatBallOnGrill2";
    public string meatBallOnGrill3 = "meatBallOnGrill3";

    public string cookingPane2 = "cookingPane2";
    public string cookingPane3 = "cookingPane3";

    public string glass2 = "glass2";

    public string cup2 = "cup2";

    public string coins = "coins";
    private static GameManager instance;
    private GameManager() { }
    public static GameManager Instance
    {
        get
        {
            // The instance is created on first access, and the private constructor leaves Instance
            // as the only way to get one.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

}
