/*
 * Lazily created Unity Ads singleton: the first Instance call initialises the SDK with the
 * configured game ID and loads the placement named by the field, "video" unless changed.
 */
using UnityEngine.Advertisements;

public class N_UnityAds : IAds
{
	private static N_UnityAds _instance;

	public string placement = "video";

	public static N_UnityAds Instance()
	{
		if (_instance == null)
		{
			_instance = new N_UnityAds();
			_instance.ini();
		}
		return _instance;
	}

	public void ini()
	{
		Advertisement.Initialize(AdsConfig.UnityGameID);
		LoadAds();
	}

	public void LoadAds()
	{
		Advertisement.Load(placement);
	}

	public void ShowAds()
	{
		Advertisement.Show(placement);
	}

	public bool IsAviableIntersitial()
	{
		return Advertisement.IsReady();
	}
}
