/*
 * Wraps AppLovin interstitials as a shared IAds instance; the first Instance call initializes the
 * SDK and preloads an ad.
 */
using AudienceNetwork;
using UnityEngine;

public class N_AppLovin : IAds
{

    private static N_AppLovin _instance;

    public N_AppLovin() { }

    public static N_AppLovin Instance() 
    {
        if(_instance == null) 
        {
            _instance = new N_AppLovin();
            _instance.ini();
        }
        return _instance;

    }

    public void ini()
    {
        AppLovin.InitializeSdk();
        LoadAds();
    }
    public void LoadAds()
    {
        AppLovin.PreloadInterstitial();
    }

    /// <summary>
    /// Shows without checking availability; callers can test IsAviableIntersitial first.
    /// </summary>
    public void ShowAds()

    {
        AppLovin.ShowInterstitial();
    }
    public bool IsAviableIntersitial()
    {
       return AppLovin.HasPreloadedInterstitial(null);
    }
}
