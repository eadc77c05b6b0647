using UnityEngine;

public class SceneFour : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKey(KeyCode.Escape))
        {
            // Held key repeats each frame; goes to the previous build-order scene.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
