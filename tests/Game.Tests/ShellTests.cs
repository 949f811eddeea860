/*
 * Start-up and shell: the jobs C1 to C11 of shared/JOBS.md.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ShellTests : Host
    {
        /// <summary>The LoadingScene scene: its bar and the loading script; SceneNumber is loaded once the bar is full.</summary>
        public static void LoadingSceneObjects()
        {
            GameObject canvas = new GameObject("Canvas");
            canvas.AddComponent<LoadingScene>();
            GameObject bar = new GameObject("bar");
            bar.AddComponent<Image>();
            bar.AddComponent<loading>();
        }

        [Fact]
        public void C2_LoadingSceneLoadsTheChosenBuildIndexOnceTheBarIsFull()
        {
            LoadingScene.SceneNumber = 12;
            Scene("LoadingScene", LoadingSceneObjects);
            Player.Frames(100);
            Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
            Assert.True(Player.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 12, 5f));
        }
    }
}
