/*
 * The game's start: the host's part of the opening under the engine stand-in, and no more. It
 * builds each scene's objects when the scene loads (the splash, MainScene, LoadingScene and the hub
 * at build index 30), presses play in the home menu, lets the hub send up its balloons for a second
 * and prints each scene loaded and how many balloons it saw.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

for (int i = 0; i <= 30; i++)
{
    Player.BuildScenes.Add(i == 30 ? "hub" : "scene" + i);
}
SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine("scene loaded: " + scene.name);
    Make("Main Camera", typeof(Camera)).tag = "MainCamera";
    if (scene.name == "MainScene")
    {
        foreach (string n in new[] { "bgsound", "play", "title", "rateus", "moregames" })
        {
            Make(n, typeof(tk2dButton));
        }
        Make("click", typeof(AudioSource));
        foreach (string n in new[] { "hit1", "hit2", "hit3" })
        {
            Make(n, typeof(ParticleSystem));
        }
        Make("menu", typeof(mainscene));
    }
    else if (scene.name == "LoadingScene")
    {
        Make("Canvas", typeof(LoadingScene));
        Make("bar", typeof(Image), typeof(loading));
    }
    else if (scene.name == "hub")
    {
        Make("Container", typeof(Animator));
        GameObject balloon = Player.Prefab("Baloon");
        balloon.AddComponent<SpriteRenderer>();
        Make("GameController", typeof(MergeGameController)).GetComponent<MergeGameController>().Baloon = balloon;
    }
};

Player.Open("Splash", () =>
{
    GameObject splash = new GameObject("splash");
    Make("logo").transform.SetParent(splash.transform, false);
    GameObject loader = Make("loader");
    loader.transform.SetParent(splash.transform, false);
    loader.SetActive(false);
    Make("bar", typeof(Image), typeof(loading)).transform.SetParent(loader.transform, false);
    splash.AddComponent<splashscript>();
});
Check(Player.RunUntil(() => SceneManager.GetActiveScene().name == "MainScene", 10f), "MainScene");
Player.Frames(5);
if (GameObject.Find("play").GetComponent<tk2dButton>().enabled)
{
    GameObject.Find("menu").SendMessage("play1");
}
Check(Player.RunUntil(() => SceneManager.GetActiveScene().name == "hub", 10f), "the hub");
Player.Run(1f);
int balloons = UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "Baloon(Clone)");
Console.WriteLine("balloons in the hub after a second: " + balloons);

static GameObject Make(string name, params Type[] components)
{
    GameObject go = new GameObject(name);
    foreach (Type t in components)
    {
        go.AddComponent(t);
    }
    return go;
}

static void Check(bool reached, string what)
{
    if (!reached)
    {
        throw new InvalidOperationException("the opening never reached " + what);
    }
}
