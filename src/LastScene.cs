/*
 * On scene start, sets GameManager.Instance.b_isRateCall, then after three seconds shows the first
 * RateUSDailouge callout found; Escape loads the previous build-index scene.
 */
using UnityEngine;
using System.Collections;

public class LastScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameManager.Instance.b_isRateCall = true;
        StartCoroutine("RateUsCall");
    }
	
	IEnumerator RateUsCall()
    {
        yield return new WaitForSeconds(3);
        FindObjectOfType<RateUSDailouge>().ShowCallOut();
    }
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
