/// <summary>
/// Lazily created singleton routing interstitials through crosspromo; readiness is just a flag set
/// by LoadAds and cleared by ShowAds, not crosspromo's own state.
/// </summary>
public class N_CustomAds : IAds
{
	private static N_CustomAds _instance;

	crosspromo cross = new crosspromo();

	bool requested = false;

	public static N_CustomAds Instance()
	{
		if (_instance == null)
		{
			_instance = new N_CustomAds();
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
		cross.LoadAdsInters();
		requested = true;
	}

	public void ShowAds()
	{
		cross.DisplayAds();
		requested = false;
	}

	public bool IsAviableIntersitial()
	{
		return requested;
	}
}
