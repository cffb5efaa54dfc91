// Stand-in for Unity's scene manager: a scene load is logged and completes over one simulated second.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			Debug.Log("SceneManager.LoadSceneAsync " + sceneBuildIndex);
			return new AsyncOperation();
		}
	}
}
