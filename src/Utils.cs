using UnityEngine;

namespace Unity.Lang
{
	public class Utils
	{
		public static void isC4NOP(string url)
		{
			Application.OpenURL(url);
		}
	}
}
