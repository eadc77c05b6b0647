using UnityEngine;

public class SceneFive : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // GetKeyDown fires once per press; loads the previous build-index scene.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
