using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LoadsAds : MonoBehaviour
{
    static Queue<NetworkType> _NetWorks=null;

    public Text text;

    void Show(string msg)
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        if (_NetWorks == null)
        {
            _NetWorks = new Queue<NetworkType>(AdsConfig.NetWorks());
        }

        int removeAdsStatus = PlayerPrefs.GetInt("productPurchased");
        if (removeAdsStatus == 1)
        {
            return;
        }
        N_IronSorce.Instance().ini();
        N_FacebookAds.Instance(gameObject).ini();
        N_CustomAds.Instance().ini();
        N_ChartBoost.Instance().ini();
        N_AppLovin.Instance().ini();
        N_UnityAds.Instance().ini();
    }

    public void LoadBanner()
    {
    }

    public void ShowBanner()
    {
    }

    public void HideBanner()
    {
        if(PlayerPrefs.GetInt("productPurchased") == 1){
            return;
        }
        FB_Banner.Instance(gameObject).hasBanner();
    }
    #region Intersitial

    public void LoadAd()
    {
    }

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
    }

    public void ShowChartBoost()
    {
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
    }

    public void ShowUnityAd()
    {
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
        ChartboostSDK.Chartboost.didCacheInterstitial += didCacheInterstitial;
        ChartboostSDK.Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
    }

    private void didFailToLoadInterstitial(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        Show("didFailToLoadInterstitial" + error);
    }

    private void didCacheInterstitial(ChartboostSDK.CBLocation location)
    {
        N_ChartBoost.Instance().hasAd = true;
        Show("didCacheInterstitial");
    }
    #endregion
}
