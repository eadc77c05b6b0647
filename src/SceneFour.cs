using UnityEngine;

public class SceneFour : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Once per press; goes to the previous build-order scene.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
