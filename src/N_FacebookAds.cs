/*
 * Wraps an Audience Network interstitial in a lazily created singleton registered with the
 * GameObject from the first Instance call; later arguments are ignored.
 */
using UnityEngine;
using AudienceNetwork;

public class N_FacebookAds : IAds
{
	private static N_FacebookAds _instance;

	private InterstitialAd interstitialAd;

	GameObject _gameobject;

	public static N_FacebookAds Instance(GameObject gameObject)
	{
		if (_instance == null)
		{
			_instance = new N_FacebookAds();
			_instance._gameobject = gameObject;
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
		// Each load creates a new ad object that replaces the previous one.
		interstitialAd = new InterstitialAd(AdsConfig.FacebookAdID);
		interstitialAd.Register(_gameobject);
		interstitialAd.LoadAd();
	}

	public void ShowAds()
	{
		interstitialAd.Show();
	}

	public bool IsAviableIntersitial()
	{
		return interstitialAd.IsValid();
	}
}
