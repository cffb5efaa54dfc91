/*
 * Wraps a Facebook Audience Network banner behind Ibanner as one shared instance. loadBanner
 * replaces any previous view with a new 50-high banner registered on the stored game object, wires
 * its callbacks and requests an ad; the load callback sets the flag that hasBanner reports.
 * ShowBanner needs a prior loadBanner, and HideBanner clears the flag and reloads.
 */
using UnityEngine;
using AudienceNetwork;

public class FB_Banner : Ibanner
{

	private AdView adView;

	private AdPosition currentAdViewPosition;

	private ScreenOrientation currentScreenOrientation;

	private bool isbanner = false;

	GameObject _gameobject;

	private static FB_Banner _instance;

	public FB_Banner(GameObject gameobject)
	{
		_gameobject = gameobject;

	}


	static FBAdViewBridgeErrorCallback errorCallback;


	static FBAdViewBridgeCallback impressionCallback;


	static FBAdViewBridgeCallback clickCallback;

	/// <summary>
	/// The instance is created once but rebound on every call, so later loads register on the
	/// latest game object.
	/// </summary>
	public static FB_Banner Instance(GameObject gameObject)
	{
		if (_instance == null)
		{
			_instance = new FB_Banner(gameObject);
		}
		_instance.setGameOject(gameObject);

		return _instance;
	}

	public void setGameOject(GameObject gameobject)
	{
		_gameobject = gameobject;

	}
	public bool hasBanner()
	{
		return isbanner;
	}

	public void loadBanner()
	{
		if (adView != null)
		{
			adView.Dispose();
		}
		adView = new AdView(AdsConfig.FacebookAdID_Banner, AdSize.BANNER_HEIGHT_50);
		adView.Register(_gameobject);
		adView.AdViewDidLoad = OnBannerLoaded;
		adView.AdViewDidFailWithError = errorCallback = OnBannerFailed;
		adView.AdViewWillLogImpression = impressionCallback = OnBannerImpression;
		adView.AdViewDidClick = clickCallback = OnBannerClicked;
		adView.LoadAd();
	}


	public void ShowBanner()
	{
		currentAdViewPosition = AdPosition.BOTTOM;
		adView.Show(currentAdViewPosition);
	}


	public void HideBanner()
	{
		// The flag becomes true again only when the replacement view's load callback fires.
		isbanner = false;
		loadBanner();
	}


	private void OnBannerLoaded()
	{
		this.currentScreenOrientation = Screen.orientation;
		
		Debug.Log("Banner loaded.");

		isbanner = true;
	}

	private static void OnBannerFailed(string error)
	{
		Debug.Log("Banner failed to load with error: " + error);
	}

	private static void OnBannerImpression()
	{
		Debug.Log("Banner logged impression.");
	}

	private static void OnBannerClicked()
	{
		Debug.Log("Banner clicked.");
	}
}
