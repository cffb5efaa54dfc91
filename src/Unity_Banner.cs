/*
 * Drives Unity Ads banners for one placement name, with readiness taken from Advertisement.IsReady
 * on that placement.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class Unity_Banner : Ibanner
{

	public string bannerPlacement = "banner";
    public bool hasBanner()
    {
        // Reports whether the placement is ready, not whether a banner is currently shown.
        return Advertisement.IsReady(bannerPlacement);
    }

    public void HideBanner()
    {
        Advertisement.Banner.Hide();
    }

    public void loadBanner()
    {
        Advertisement.Banner.Load(bannerPlacement);
    }

    public void loadBanner(GameObject gameobject)
    {
        return ;
    }

    public void ShowBanner()
    {
        Advertisement.Banner.Show(bannerPlacement);
    }

   
}
