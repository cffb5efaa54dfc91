/*
 * Hides its child objects, fetches a JSON ad description from a remote endpoint, then shows the
 * children again; a click opens the Play Store page of the fetched package and logs a visit event.
 */
using UnityEngine;
using System.Collections;
public class crosspromobanner : MonoBehaviour
{
	class AdModel
	{
		public string pakagenname = string.Empty;
		public string url = string.Empty;
		public int bit = 0;
	}
	AdModel model;
	void Start()
	{
		setKids(false);
		StartCoroutine(LoadPost());
	}

	IEnumerator LoadPost()
	{
		using WWW www = new WWW(
			"https://crosspromo-api.example/scrape/data");
		yield return www;


		model = JsonUtility.FromJson<AdModel>(www.text);

		setKids(true);
	}


	private void setKids(bool status)
	{
		for (int i = 0; i < this.transform.childCount; i++)
		{
			GameObject go = this.transform.GetChild(i).gameObject;
			if (go != null) { go.SetActive(status); }
		}
	}

	public void close()
	{
		Destroy(this.gameObject);
	}
	public void BannerClick()
	{

		// Before the fetch finishes model is null, so a click only logs the event.
		if (model != null && model.pakagenname.Length > 0)
		{
			Unity.Lang.Utils.OpenURL("https://play.google.com/store/apps/details?id=" + model.pakagenname);

		}
		crosspromo c = new crosspromo();
		c.LogEvent("visit app from banner");
	}
}
