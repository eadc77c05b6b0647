/*
 * Spawns copies of the scene's DepthMask object at the requested points, but only while
 * GameManager's b_isRateCall is set.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void AddMask(float x, float y)
    {
        if (GameManager.Instance.b_isRateCall)
        {
            Debug.Log("Rect Start");
            // The bounds are open: (1.5, -1.9) gets a mask and (2.0, 0) does not.
            if (x < 2.0f && x > -2.0f && y < 2.0f && y > -2.0f)
            {
                Instantiate(GameObject.Find("DepthMask"), new Vector3(x, y, 0), Quaternion.identity);
                Debug.Log("In To The Rect Start");
            }
            Debug.Log("Rect End");
        }
    }
}
