/*
 * Stand-in for the Unity engine (no Unity here): scene loading, the UI components and the event
 * system that the game's scripts name. A load takes effect at the end of the frame; sceneLoaded
 * tells the host to build the new scene's objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        /// <summary>Raised after a load, while the new scene's objects are being built.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        internal static void RaiseLoaded(Scene scene)
        {
            sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
        }

        internal static void ClearHandlers()
        {
            sceneLoaded = null;
        }

        public static Scene GetActiveScene()
        {
            return World.activeScene;
        }

        /// <summary>Matches the build list's names ignoring case, as Unity does, and loads under its spelling.</summary>
        public static void LoadScene(string sceneName)
        {
            int index = Player.BuildScenes.FindIndex(n => string.Equals(n, sceneName, StringComparison.OrdinalIgnoreCase));
            World.pendingScene = new Scene(index >= 0 ? Player.BuildScenes[index] : sceneName, index);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            LoadScene(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            string name = sceneBuildIndex >= 0 && sceneBuildIndex < Player.BuildScenes.Count ? Player.BuildScenes[sceneBuildIndex] : "";
            World.pendingScene = new Scene(name, sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { }


    public class Image : MonoBehaviour
    {
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }

    public class StandaloneInputModule : MonoBehaviour { }
}
