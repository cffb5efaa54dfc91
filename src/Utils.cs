/*
 * Opens a URL through Unity's Application.OpenURL, under the Unity.Lang namespace.
 */
using UnityEngine;

namespace Unity.Lang
{
	public class Utils
	{
		public static void OpenURL(string url)
		{
			Application.OpenURL(url);
		}
	}
}
