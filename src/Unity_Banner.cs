using UnityEngine;
using UnityEngine.Advertisements;


public class Unity_Banner : Ibanner
{

	public string bannerPlacement = "banner";
    /// <summary>
    /// Readiness comes only from the Unity Ads placement named by bannerPlacement.
    /// </summary>
    public bool hasBanner()
    {
        return Advertisement.IsReady(bannerPlacement);
    }

    public void HideBanner()
    {

    }

    public void loadBanner()
    {
       
    }

    public void loadBanner(GameObject gameobject)
    {
        return ;
    }

    public void ShowBanner()
    {

        
    }

   
}
