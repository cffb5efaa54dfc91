/*
 * Wraps Chartboost interstitials at the default location as a shared IAds instance; the first
 * Instance call starts caching an ad, and availability is read from the public hasAd flag.
 */
using UnityEngine;

	public class N_ChartBoost : IAds
	{
     public  bool hasAd = false;
    private static N_ChartBoost _instance;
    public N_ChartBoost() { }

        public static N_ChartBoost Instance()
        {
            if (_instance == null)
            {
                _instance = new N_ChartBoost();
                _instance.ini();
            }
            return _instance;

        }

        public void ini()
        {
            LoadAds();
        }

        public void LoadAds()
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        }
    public void ShowAds()

    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
        // Clears the flag after showing, so the shown ad is not reported as available again.
        hasAd = false;
    }

    /// <summary>
    /// Reports the hasAd field, which LoadsAds.didCacheInterstitial sets when Chartboost caches.
    /// </summary>
    public bool IsAviableIntersitial()
    {

        return hasAd;
    }
}
