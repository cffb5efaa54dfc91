// Stand-in for Unity's UI components: they only hold what a scene shows.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public float fillAmount = 1;
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
	}
}
