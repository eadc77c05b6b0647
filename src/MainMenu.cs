/*
 * Runs the main menu: keeps the background music playing across scenes, starts looping iTween
 * animations on the menu objects, quits on Escape, and has button handlers that play a click sound
 * before loading the selection scene or opening a web page.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
// Use this for initialization
    void Start () {
        // Checking isPlaying first stops the track restarting when this scene is entered again
        // while the music is still playing.
        if(!GameObject.Find("bg-1").GetComponent<AudioSource>().isPlaying)
            GameObject.Find("bg-1").GetComponent<AudioSource>().Play();
        // Keeping bg-1 out of scene unloading lets the music continue after Play loads another
        // scene.
        DontDestroyOnLoad(GameObject.Find("bg-1"));
        //iTween for more button
        iTween.MoveTo(GameObject.Find("more"),iTween.Hash("position",new Vector3(GameObject.Find("more").transform.position.x+0.2f,GameObject.Find("more").transform.position.y,0f),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong,"speed",1f));
        GameObject.Find("more").transform.Rotate(new Vector3(0f,0f,5f));

        // iTween for title, truck and play button
        iTween.RotateTo(GameObject.Find("title"),iTween.Hash("z",-5f,"loopType",iTween.LoopType.pingPong,"speed",45f,"easeType",iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("truck"),iTween.Hash("z",-1f,"loopType",iTween.LoopType.pingPong,"speed",10f,"easeType",iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
    }
	
	// Update is called once per frame
	void Update () {
        // On Android the back button reports as Escape, so it also quits.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
	}
    private void Play()
    {
        GameObject.Find("btn-sound").GetComponent<AudioSource>().Play();
        SceneManager.LoadScene("selection");
    }
    private void privacy()
    {
        GameObject.Find("btn-sound").GetComponent<AudioSource>().Play();
        Application.OpenURL("http://studio.example/privacy-policy.html");
    }
    private void more()
    {
        GameObject.Find("btn-sound").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }
}
