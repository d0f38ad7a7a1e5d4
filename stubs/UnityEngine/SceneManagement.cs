// Stand-in for the engine's scene manager. Scenes are not written: a load destroys what isn't kept
// by DontDestroyOnLoad, makes the scene active and raises sceneLoaded, on which the host builds
// that scene's objects. A load asked for inside a frame happens when the frame ends.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Host: the scenes of the build, in build order.</summary>
		public static readonly List<string> BuildScenes = new List<string>();
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		static Scene active;
		static (string name, AsyncOperation op)? pending;

		public static Scene GetActiveScene() => active;
		public static void LoadScene(string sceneName) => Request(sceneName, null);
		public static void LoadScene(int sceneBuildIndex) => Request(BuildScenes[sceneBuildIndex], null);
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new AsyncOperation();
			Request(sceneName, op);
			return op;
		}

		static void Request(string sceneName, AsyncOperation op)
		{
			if (!BuildScenes.Contains(sceneName))
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			pending = (sceneName, op);
			if (!Engine.InFrame) FinishPendingLoad();
		}
		internal static void FinishPendingLoad()
		{
			if (pending == null) return;
			var (sceneName, op) = pending.Value;
			pending = null;
			Engine.DestroyScene();
			active = new Scene { name = sceneName, buildIndex = BuildScenes.IndexOf(sceneName) };
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
			if (op != null) op.isDone = true;
		}
		internal static void Reset() { pending = null; active = default; sceneLoaded = null; }
	}
}
