// Stand-in for the Audience Network SDK: logs each call and keeps whether an ad is loaded.
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBAdViewBridgeCallback();
	public delegate void FBAdViewBridgeErrorCallback(string error);

	public enum AdPosition { TOP, BOTTOM }
	public enum AdSize { BANNER_HEIGHT_50 }

	public class AdView
	{
		public FBAdViewBridgeCallback AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
		public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
		string placementId;

		public AdView(string placementId, AdSize size) { this.placementId = placementId; }
		public void Register(GameObject gameObject) => Debug.Log("AdView.Register " + gameObject.name);
		public void LoadAd() { Debug.Log("AdView.LoadAd " + placementId); AdViewDidLoad(); }
		public bool Show(AdPosition position) { Debug.Log("AdView.Show " + position); return true; }
		public void Dispose() => Debug.Log("AdView.Dispose " + placementId);
	}

	public class InterstitialAd
	{
		string placementId;
		bool loaded;

		public InterstitialAd(string placementId) { this.placementId = placementId; }
		public void Register(GameObject gameObject) => Debug.Log("InterstitialAd.Register " + gameObject.name);
		public void LoadAd() { Debug.Log("InterstitialAd.LoadAd " + placementId); loaded = true; }
		public bool IsValid() => loaded;
		public bool Show() { Debug.Log("InterstitialAd.Show " + placementId); loaded = false; return true; }
	}
}
