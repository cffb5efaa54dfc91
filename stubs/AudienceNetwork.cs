// Stand-in for the Audience Network SDK: logs each call and keeps whether an ad is loaded.
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBAdViewBridgeCallback();
	public delegate void FBAdViewBridgeErrorCallback(string error);

	public enum AdPosition { TOP, BOTTOM }
	public enum AdSize { BANNER_HEIGHT_50 }

	public record AdView(string placementId, AdSize size)
	{
		public FBAdViewBridgeCallback AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
		public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
		public void Register(GameObject gameObject) { }
		/// <summary>
		/// Calls AdViewDidLoad synchronously, whereas Audience Network loads over the network and
		/// calls back later.
		/// </summary>
		public void LoadAd() { Debug.Log("AdView.LoadAd " + placementId); AdViewDidLoad(); }
		public bool Show(AdPosition position) { Debug.Log("AdView.Show " + position); return true; }
		public void Dispose() => Debug.Log("AdView.Dispose " + placementId);
	}

	public record InterstitialAd(string placementId)
	{
		bool loaded;
		public void Register(GameObject gameObject) { }
		public void LoadAd() { Debug.Log("InterstitialAd.LoadAd " + placementId); loaded = true; }
		public bool IsValid() => loaded;
		public bool Show() { Debug.Log("InterstitialAd.Show " + placementId); loaded = false; return true; }
	}
}
