using UnityEngine;
public class GamePlay : MonoBehaviour {
	// Use this for initialization
    private static AdsHandler.Callback<bool> bq;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
		
	public void MyBanner ()
    {
			
		// All of these buttons go through AdsHandler.Instance, the AdsHandler placed in the scene,
		// which becomes the instance when it starts.
		AdsHandler.Instance.ShowBanner();

			
    }
			
    public void MyInteristial ()
        {
			
			AdsHandler.Instance.ShowIntestitial();

        }
		
		public void HideMyBanner ()
			{
			
			AdsHandler.Instance.RemoveBanner();

				
			}
		
		public void ShowChartBoost(){
		
		AdsHandler.Instance.ShowChartbost();

		}
    public void UnityAds() {

		AdsHandler.Instance.ShowUnityAd();

    }

    public void ShowResult()     {
    
        // The lambda only logs the result. If no rewarded video is ready, nothing is logged at
        // all.
        AdsHandler.PlayUnityVideoAd(result =>
{
if (result)
{
Debug.Log("yes it show.");
}
else
{
Debug.Log("no i not show.");
}
});
    }

    public void LoadUnityAds()
    {
        AdsHandler.Instance.LoadUnityAD();
    }

    public void ShowMoreGames(){
		AdsHandler.Instance.ShowMoreGames();
    }

    public delegate void Callback<T>(T value);

}
