/*
 * Calls static methods of an Android Java bridge class to load and show a custom interstitial and
 * to log named events, passing the current Unity activity each time. Load and display return early
 * once the PlayerPrefs key productPurchased equals 1; event logging does not check it.
 */
using UnityEngine;

public class crosspromo : MonoBehaviour
{

	public void LoadAdsInters()
	{
		// GetInt returns 0 when the key is absent, so ads run until the purchase flag is stored as
		// 1.
		if (PlayerPrefs.GetInt("productPurchased") == 1)
		{
			return;
		}

		using AndroidJavaClass bridge = new AndroidJavaClass("network.cusomeads.com.customads.AndrodiUnityBrigde");

		using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		bridge.CallStatic("LoadAds", activity);
	}

	//call intersitial action 
	public void DisplayAds()
	{
		if (PlayerPrefs.GetInt("productPurchased") == 1)
		{
			return;
		}

		string name = "q";

		using AndroidJavaClass bridge = new AndroidJavaClass("network.cusomeads.com.customads.AndrodiUnityBrigde");

		using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		bridge.CallStatic("Call", activity, name);
	}

	public void LogEvent(string name)
	{
		using AndroidJavaClass bridge = new AndroidJavaClass("network.cusomeads.com.customads.AndrodiUnityBrigde");

		using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		bridge.CallStatic("LogEvent", activity, name);
	}
}
