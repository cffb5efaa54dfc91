/// <summary>
/// Identifiers for the ad networks the code can refer to.
/// </summary>
public enum NetworkType
{
	Facebook, UnityAd, AppLovin, ChartBoost, Ironsorce, CustomeAds
}
