/// <summary>
/// Lazily created singleton over the shared IronSource agent; the first Instance call initialises
/// it with the configured key and requests an interstitial.
/// </summary>
public class N_IronSorce : IAds
{
	private static N_IronSorce _instance;

	public static N_IronSorce Instance()
	{
		if (_instance == null)
		{
			_instance = new N_IronSorce();
			_instance.ini();
		}
		return _instance;
	}

	public void ini()
	{
		IronSource.Agent.init(AdsConfig.IronSource);
		LoadAds();
	}

	public void LoadAds()
	{
		IronSource.Agent.loadInterstitial();
	}

	public void ShowAds()
	{
		IronSource.Agent.showInterstitial();
	}

	public bool IsAviableIntersitial()
	{
		return IronSource.Agent.isInterstitialReady();
	}
}
