/*
 * Static ad-network identifiers and a privacy link shared by the ad wrappers, plus the ordered
 * list of networks in use.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdsConfig : MonoBehaviour
{
    public static string FacebookAdID_Banner = "YOUR_FACEBOOK_BANNER_PLACEMENT_ID";

	public static string FacebookAdID = "YOUR_FACEBOOK_INTERSTITIAL_PLACEMENT_ID";

	public static string IronSource = "YOUR_IRONSOURCE_APP_KEY";

	public static string UnityGameID = "YOUR_UNITY_GAME_ID";

	public static string privacyLink = "http://privacy-policy.example/";

    /// <summary>
    /// Builds a new list on each call, so a caller can change its copy without affecting others;
    /// Facebook comes first and custom ads last.
    /// </summary>
    public static List<NetworkType> NetWorks()

    {
        return new List<NetworkType>() { NetworkType.Facebook, NetworkType.UnityAd, NetworkType.AppLovin, NetworkType.ChartBoost, NetworkType.Ironsorce, NetworkType.CustomeAds };
    }

  



}
