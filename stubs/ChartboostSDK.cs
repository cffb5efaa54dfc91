// Stand-in for the Chartboost SDK: logs each call and raises its cache events at once.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
		public override string ToString() => "Default";
	}

	public enum CBImpressionError { InvalidLocation }

	public class Chartboost
	{
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;

		/// <summary>
		/// Raises its events synchronously, while the Chartboost SDK caches over the network and
		/// reports later.
		/// </summary>
		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost.cacheInterstitial " + location);
			if (location == null) didFailToLoadInterstitial?.Invoke(location, CBImpressionError.InvalidLocation);
			else didCacheInterstitial?.Invoke(location);
		}

		public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost.showInterstitial " + location);
	}
}
