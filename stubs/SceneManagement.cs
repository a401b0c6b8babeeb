// A plain stand-in for Unity's scene manager, not Unity itself. There are no scene files: the host
// builds a scene's objects in code after loading it.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }

		/// <summary>
		/// Every object of the scene: this stand-in has no parents.
		/// </summary>
		public GameObject[] GetRootGameObjects()
		{
			return SceneManager.objects.ToArray();
		}
	}

	public static class SceneManager
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		private static Scene activeScene;

		public static Scene GetActiveScene()
		{
			return activeScene;
		}

		/// <summary>
		/// Destroys the objects of the scene before and makes the new one active.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			objects.ForEach(o => o.Destroy());
			objects.Clear();
			activeScene = new Scene { buildIndex = sceneBuildIndex };
		}
	}
}
