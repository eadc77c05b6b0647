using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Keeps this object, and its music, alive through scene loads so playback continues.
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
