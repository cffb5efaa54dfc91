// Stand-in for the AppLovin SDK: logs each call and keeps whether an interstitial is preloaded.
using UnityEngine;

public class AppLovin
{
	static bool preloaded;

	public static void InitializeSdk() => Debug.Log("AppLovin.InitializeSdk");
	public static void PreloadInterstitial() { Debug.Log("AppLovin.PreloadInterstitial"); preloaded = true; }
	public static bool HasPreloadedInterstitial(string zoneId) => preloaded;
	public static void ShowInterstitial() { Debug.Log("AppLovin.ShowInterstitial"); preloaded = false; }
}
