/*
 * On start, requests a custom interstitial and shows it three seconds later through a timed
 * Invoke.
 */
using UnityEngine;

public class crosspromostart : MonoBehaviour
{
    crosspromo cross = new crosspromo();
    void Start()

    {
         cross.LoadAdsInters();

        Invoke("showAd", 3);
    }

	private void showAd()
	
	{
		cross.DisplayAds();
	}
}
