// Stand-in for the IronSource SDK: logs each call and keeps whether an interstitial is ready.
using UnityEngine;

public class IronSource
{
	public static IronSource Agent = new IronSource();
	bool ready;

	public void init(string appKey) => Debug.Log("IronSource.init " + appKey);
	public void loadInterstitial() { Debug.Log("IronSource.loadInterstitial"); ready = true; }
	public bool isInterstitialReady() => ready;
	public void showInterstitial() { Debug.Log("IronSource.showInterstitial"); ready = false; }
}
