using UnityEngine;

public class SceneTwo : MonoBehaviour {

	// Use this for initialization
	void Start () {	}
	
	// Update is called once per frame
	void Update () {
        // Escape is the Android back key; this loads the scene one build index lower.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
	}
}
