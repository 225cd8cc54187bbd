// A plain stand-in for the Unity engine: the UI components, scene loading (scenes are not written,
// so loading one records its build index and logs it) and the event system's selection.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		float _fillAmount = 1;

		public float fillAmount
		{
			get { return _fillAmount; }
			set { _fillAmount = Math.Max(0, Math.Min(1, value)); }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		static int activeScene;

		public static void LoadScene(int sceneBuildIndex)
		{
			activeScene = sceneBuildIndex;
			Debug.Log("LoadScene: " + sceneBuildIndex);
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			LoadScene(sceneBuildIndex);
			return new AsyncOperation { isDone = true };
		}

		public static Scene GetActiveScene()
		{
			return new Scene { buildIndex = activeScene };
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current { get; set; }

		public GameObject currentSelectedGameObject { get; private set; }

		void OnEnable()
		{
			current = this;
		}

		public void SetSelectedGameObject(GameObject selected)
		{
			currentSelectedGameObject = selected;
		}
	}
}
