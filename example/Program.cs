/*
 * The game's start: builds the splash scene under the engine stand-in and runs a few frames.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Player.Open("Splash", () =>
{
    GameObject cam = new GameObject("Main Camera");
    cam.tag = "MainCamera";
    cam.AddComponent<Camera>();
});
Player.Frames(10);
Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
