/*
 * Banner and interstitial calls return early when the PlayerPrefs key "productPurchased" holds 1,
 * and interstitials are requested by cycling through a queue of networks taken from AdsConfig. The
 * queue is static, so it is built once in Start and its rotation carries over to later instances;
 * LoadAd relies on Start having run first. Chartboost cache events are hooked while the component
 * is enabled and mark that network as ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LoadsAds : MonoBehaviour
{
    /// <summary>
    /// Static and created only when null, so the rotation order persists across scene reloads
    /// instead of restarting from the config order.
    /// </summary>
    static Queue<NetworkType> _NetWorks=null;

    public Text text;

    void Show(string msg)
    {
        text.text += msg + "\n";
    }

    // Start is called before the first frame update
    void Start()
    {
        if (_NetWorks == null)
        {
            _NetWorks = new Queue<NetworkType>(AdsConfig.NetWorks());
        }

        // A stored 1 means ads were bought off; any other value, including the default 0 when the
        // key is unset, initialises the networks below.
        int removeAdsStatus = PlayerPrefs.GetInt("productPurchased");
        if (removeAdsStatus == 1)
        {
            return;
        }
        N_IronSorce.Instance();
        N_FacebookAds.Instance(gameObject);
        N_CustomAds.Instance();
        N_ChartBoost.Instance();
        N_AppLovin.Instance();
        N_UnityAds.Instance();
    }

    public void LoadBanner()
    {
        if(PlayerPrefs.GetInt("productPurchased") == 1){
            return;
        }
        FB_Banner.Instance(gameObject).loadBanner();
    }

    public void ShowBanner()
    {
        if(PlayerPrefs.GetInt("productPurchased") == 1){
            return;
        }
        FB_Banner.Instance(gameObject).ShowBanner();
    }

    public void HideBanner()
    {
        if(PlayerPrefs.GetInt("productPurchased") == 1){
            return;
        }
        FB_Banner.Instance(gameObject).HideBanner();
    }
    #region Intersitial

    public void LoadAd()
    {
        if(PlayerPrefs.GetInt("productPurchased") == 1){
            return;
        }
        // Each pass moves the front network to the back, so Count stays constant and each network
        // is visited once. The first ready network is shown and the loop stops with the queue
        // rotated past it: with [A, B, C] and only B ready, A is asked to load, B is shown, and
        // the queue becomes [C, A, B], so the next call tries C first.
        for (int i = 0; i < _NetWorks.Count; i++)
        {
            NetworkType network = _NetWorks.Dequeue();
            _NetWorks.Enqueue(network);
            IAds ads = Ads(network);
            if (ads.IsAviableIntersitial())
            {
                ads.ShowAds();
                return;
            }
            ads.LoadAds();
        }
    }

    IAds Ads(NetworkType network)
    {
        switch (network)
        {
            case NetworkType.Facebook: return N_FacebookAds.Instance(gameObject);
            case NetworkType.UnityAd: return N_UnityAds.Instance();
            case NetworkType.AppLovin: return N_AppLovin.Instance();
            case NetworkType.ChartBoost: return N_ChartBoost.Instance();
            case NetworkType.Ironsorce: return N_IronSorce.Instance();
            // Any network type without its own case falls back to N_CustomAds.
            default: return N_CustomAds.Instance();
        }
    }

    /// <summary>
    /// Debug output: appends the queue order, the readiness of three networks and the Unity
    /// Advertisement state to the text field.
    /// </summary>
    public void printQueuePeek()
    {
        string QueueItems = string.Empty;
        foreach (var _NetWork in _NetWorks)
        {
            QueueItems += "\n" + _NetWork.ToString();
        }
        Show(QueueItems);
        Show("N_CustomAds avaiable : " + N_CustomAds.Instance().IsAviableIntersitial());
        Show("N_ChartBoost avaiable : " + N_ChartBoost.Instance().IsAviableIntersitial());
        Show("N_UnityAds avaiable : " + N_UnityAds.Instance().IsAviableIntersitial());
        Show("Unity ads : " + UnityEngine.Advertisements.Advertisement.IsReady());
    }
    #endregion

    #region ChartBoost

    public void LoadChartBoost()
    {
        N_ChartBoost.Instance().LoadAds();
    }

    public void ShowChartBoost()
    {
        N_ChartBoost.Instance().ShowAds();
    }
    #endregion

    #region StartApp

    public void LoadStartApp()
    {
    }

    public void ShowStartApp()
    {
    }
    #endregion

    #region UnityAds

    public void LoadUnityAd()
    {
        N_UnityAds.Instance().LoadAds();
    }

    public void ShowUnityAd()
    {
        N_UnityAds.Instance().ShowAds();
    }
    #endregion

    #region Airpush

    public void LoadAirpush()
    {
    }
    public void ShowAirpush()
    {
    }
    #endregion

    #region events
    private void OnEnable()
    {
        // Subscribing here and removing in OnDisable keeps the static Chartboost events from
        // reaching a disabled component and avoids adding the handler twice after re-enabling.
        ChartboostSDK.Chartboost.didCacheInterstitial += didCacheInterstitial;
        ChartboostSDK.Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
    }

    private void OnDisable()
    {
        ChartboostSDK.Chartboost.didCacheInterstitial -= didCacheInterstitial;
        ChartboostSDK.Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
    }

    private void didFailToLoadInterstitial(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        Show("didFailToLoadInterstitial" + error);
    }

    private void didCacheInterstitial(ChartboostSDK.CBLocation location)
    {
        // Marks the Chartboost wrapper as holding a cached interstitial once the SDK reports one.
        N_ChartBoost.Instance().hasAd = true;
        Show("didCacheInterstitial");
    }
    #endregion
}
