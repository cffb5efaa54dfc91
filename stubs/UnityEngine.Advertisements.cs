// Stand-in for the Unity Ads SDK: logs each call and keeps which placements are loaded.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static HashSet<string> loaded = new HashSet<string>();

		public static void Initialize(string gameId) => Debug.Log("Advertisement.Initialize " + gameId);
		/// <summary>
		/// Load makes a placement ready at once, while Unity Ads loads it in the background.
		/// </summary>
		public static void Load(string placementId) { Debug.Log("Advertisement.Load " + placementId); loaded.Add(placementId); }
		public static bool IsReady(string placementId = "video") => loaded.Contains(placementId);
		public static void Show(string placementId) { Debug.Log("Advertisement.Show " + placementId); loaded.Remove(placementId); }

		public static class Banner
		{
			public static void Load(string placementId) { Debug.Log("Advertisement.Banner.Load " + placementId); loaded.Add(placementId); }
			public static void Show(string placementId) => Debug.Log("Advertisement.Banner.Show " + placementId);
			public static void Hide() => Debug.Log("Advertisement.Banner.Hide");
		}
	}
}
