using UnityEngine;

/// <summary>
/// The rate-us dialog. It waits off-screen and opens the way the game opens its other dialogs, by
/// moving to local position (0, 0).
/// </summary>
public class RateUSDailouge : MonoBehaviour {

	public void ShowCallOut () {
		transform.localPosition = new Vector2 (0, 0);
	}
}
