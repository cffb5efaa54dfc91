/*
 * Like crosspromobanner, fetches a JSON ad description while its children are hidden, then
 * downloads the image at the fetched url onto the button's sprite; clicks open the store page and
 * log a visit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class crosspromobannerbig : MonoBehaviour
{
	public Button button;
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

		StartCoroutine(showbuttonimage());
		setKids(true);
	}



	IEnumerator showbuttonimage()
	{
		// An empty url skips the image download and leaves the button's current sprite.
		if (model.url.Length == 0)
		{
			yield break;
		}
		using (WWW www = new WWW(model.url))
		{
			yield return www;
			// On a download error the coroutine stops without changing the sprite.
			if (!string.IsNullOrEmpty(www.error))
			{
				yield break;
			}
			Image renderer = button.GetComponent<Image>();

			// The sprite spans the whole downloaded texture, with its pivot at the bottom-left
			// corner.
			renderer.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0, 0));
		}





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

		if (model != null && model.pakagenname.Length > 0)
		{
			Unity.Lang.Utils.OpenURL("https://play.google.com/store/apps/details?id=" + model.pakagenname);

		}
		crosspromo c = new crosspromo();
		c.LogEvent("visit app from big banner");

	}
}
