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
        if (Input.GetKey(KeyCode.Escape))
        {
            // GetKey fires every held frame; loads the previous build-index scene.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
