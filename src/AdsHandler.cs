/*
 * Wraps three ad services behind one persistent scene object: AdMob for banners and interstitials,
 * Chartboost for interstitials and a more-apps page, and Unity Ads for plain and rewarded videos.
 * Start runs once on the object that is kept. It subscribes the AdMob event handlers, picks iOS or
 * Android IDs by platform, shows the banner and preloads each service, so later show calls can
 * find ads cached. Interstitials are requested again whenever one closes or fails to load, and the
 * show methods only display an ad that is already ready.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class AdsHandler : MonoBehaviour {

	public string BannerID;
	public string IntestitialID;
	public string BannerIDIOS;
    public string IntestitialIDIOS;
    public string ChartBoostAppIdAndroid;
	public string ChartBoostSignIdAndroid;
    public string ChartBoostAppIdIOS;
	public string ChartBoostSignIdIOS;
    public string UnityAndroid;
    public string UnityIOS;
    public bool bannerPositionTop;
    public bool TestMode;

    /// <summary>
    /// True only in an iOS player; in the editor and on Android every platform choice below falls
    /// to the Android fields.
    /// </summary>
    bool iOS { get { return Application.platform == RuntimePlatform.IPhonePlayer; } }

    public delegate void Callback<T>(T value);

    	private static AdsHandler instance;


    AdsHandler() {}

    public static AdsHandler Instance
{
    get 
    {
        if (instance == null)
        {
            // Until the AdsHandler in the scene starts and takes this place, a bare one is built
            // with new: it is attached to no GameObject and its serialized IDs stay empty.
            instance  = new AdsHandler();
        }
        return AdsHandler.instance;
    }
}

    // Use this for initialization
    void Start () {

        // A handler that is already kept from an earlier load of this scene stays the only one.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        // These handlers are added only after the duplicate check has returned, so a later copy of
        // this object never subscribes a second time.
        admob.Admob.Instance().bannerEventHandler += onBannerEvent;
        admob.Admob.Instance().interstitialEventHandler += onInterstitialEvent;
        admob.Admob.Instance().rewardedVideoEventHandler += onRewardedVideoEvent;
        admob.Admob.Instance().setForChildren(true);

        admob.Admob ad = admob.Admob.Instance();
            ad.setForChildren(true);
            ad.setTesting(TestMode);

        // The iOS IDs are passed on iOS, the Android IDs elsewhere.
        ad.initAdmob(iOS ? BannerIDIOS : BannerID, iOS ? IntestitialIDIOS : IntestitialID);
		ShowBanner();
        // Chartboost is created here before ChartboostInit and InitMoreBtn below request their
        // caches through it.
        InitChartboost();
        loadInterstitial();
        ChartboostInit();
        LoadUnityAD();
        InitMoreBtn();

	}

    void InitChartboost()
    {
        ChartboostSDK.Chartboost.CreateWithAppId(iOS ? ChartBoostAppIdIOS : ChartBoostAppIdAndroid, iOS ? ChartBoostSignIdIOS : ChartBoostSignIdAndroid);
    }

       public void ChartboostInit(){
       ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		}

		public void ShowChartbost(){

		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);

		}
       
       public void InitMoreBtn(){
		ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
		}

		public void ShowMoreGames(){

		ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);

		}



    //interstitial 
    public void ShowIntestitial() {
        admob.Admob ad = admob.Admob.Instance();
        // When no interstitial is ready, this call shows nothing and only starts a load, so the ad
        // can appear on a later call.
        if (ad.isInterstitialReady())
        {
            ad.showInterstitial();
        }
        else
        {
            ad.loadInterstitial();
        }
    }

    public void LoadUnityAD()
    {

        // Unity Ads is initialized only where the platform supports it, with TestMode passed
        // through.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(iOS ? UnityIOS : UnityAndroid, TestMode);

        }
        
    }
        
      public void ShowUnityAd() { 
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    /// <summary>
    /// Static, so it works without Instance; if the rewardedVideo placement is not ready, the
    /// callback is never invoked at all.
    /// </summary>
    public static void PlayUnityVideoAd(Callback <bool> onVideoPlayed)
    {
        
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = (ShowResult result) =>
            {
                // Only a Finished view reports true; Skipped and Failed both report false.
                switch (result)
                {
                    case ShowResult.Finished:
                        onVideoPlayed(true);
                        break;
                    case ShowResult.Skipped:
                        onVideoPlayed(false);
                        break;
                    case ShowResult.Failed:
                        onVideoPlayed(false);
                        break;
                }
            } };

            Advertisement.Show("rewardedVideo", options);
        }

    }

  //  banner

    public void ShowBanner() 
	{
		// Both cases use a horizontally centered smart banner; the flag only picks the top or
		// bottom edge.
		if(bannerPositionTop){
  		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0);
		}else{
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0);
		
		}
    }
			
	public void RemoveBanner()
		{
			admob.Admob.Instance().removeBanner();
		}
			
	//interstitial
	public void 	loadInterstitial()
	{
		// Skips the request while an interstitial is already loaded, so no second load is asked
		// for.
		if(!admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().loadInterstitial();
		}
	}
		
	void onInterstitialEvent (string eventName, string msg)
	{
		Debug.Log ("handler onAdmobEvent---" + eventName + "   " + msg);
		// Both closing and failing request a new load, keeping an interstitial on the way for the
		// next ShowIntestitial; a failure retries at once, with no delay.
		if (eventName == admob.AdmobEvent.onAdClosed) {
			admob.Admob.Instance ().loadInterstitial ();
		}
		if (eventName == admob.AdmobEvent.onAdFailedToLoad) {
			admob.Admob.Instance().loadInterstitial();
		}
	}
		
	void onBannerEvent (string eventName, string msg)
	{
		Debug.Log ("handler onAdmobBannerEvent---" + eventName + "   " + msg);
	}
		
	void onRewardedVideoEvent (string eventName, string msg)
	{
		Debug.Log ("handler onRewardedVideoEvent---" + eventName + "   " + msg);
	}
}
