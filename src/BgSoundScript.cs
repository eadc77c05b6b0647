using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	static BgSoundScript instance;

	// Use this for initialization
	void Start () {
        // A music object already kept from an earlier load of this scene stays the only one.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        // Keeps this object, and its music, alive through scene loads so playback continues.
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
