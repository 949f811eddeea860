/*
 * Stand-in for the Unity engine (no Unity here), host side; not Unity's API. The host (the example
 * or a test) builds a scene's objects in code, runs frames at a fixed step, taps and drags objects
 * with the pointer, holds keys, and reads what the game asked of the platform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Player
    {
        public const float Step = 0.02f;

        /// <summary>The scenes in build order: a load by index takes its name from here and back.</summary>
        public static readonly List<string> BuildScenes = new List<string>();
        public static readonly List<string> LoadedScenes = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<string> Log = new List<string>();
        public static bool QuitAsked;

        /// <summary>Forgets every object, setting, key and record; time starts again at 0.</summary>
        public static void Reset()
        {
            World.Reset();
            SceneManager.ClearHandlers();
            PlayerPrefs.values.Clear();
            Input.held.Clear();
            Input.pressedOn.Clear();
            Input.mousePosition = Vector3.zero;
            Shader.Reset();
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Cursor.visible = true;
            Random.source = new System.Random(1);
            BuildScenes.Clear();
            LoadedScenes.Clear();
            OpenedUrls.Clear();
            Log.Clear();
            QuitAsked = false;
        }

        /// <summary>Makes the named scene the active one at once, as a load would, and builds its
        /// objects with build; their Awake and OnEnable run when all are built.</summary>
        public static void Open(string name, Action build)
        {
            int index = BuildScenes.IndexOf(name);
            SceneManager.sceneLoaded += Builder;
            World.pendingScene = null;
            World.Load(new Scene(name, index));
            SceneManager.sceneLoaded -= Builder;

            void Builder(Scene s, LoadSceneMode m)
            {
                build();
            }
        }

        /// <summary>A prefab: an object outside the scene, only there to be copied.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.prefab = true;
            return go;
        }

        public static void Frame()
        {
            World.Frame(Step);
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
        }

        /// <summary>Runs frames for this many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            Frames((int)Math.Ceiling(seconds / Step - 1e-4));
        }

        /// <summary>Runs frames until the condition holds; false if it never did within the seconds.</summary>
        public static bool RunUntil(Func<bool> condition, float seconds)
        {
            for (int i = 0; i * Step < seconds; i++)
            {
                if (condition())
                {
                    return true;
                }
                Frame();
            }
            return condition();
        }

        public static void Hold(KeyCode key)
        {
            if (Input.held.Add(key))
            {
                Input.pressedOn[key] = Time.frameCount + 1;
            }
        }

        public static void Release(KeyCode key)
        {
            Input.held.Remove(key);
        }

        static Vector3 ScreenPoint(Vector3 world)
        {
            Camera cam = Camera.main;
            return cam ? cam.WorldToScreenPoint(world) : world;
        }

        static bool Touchable(GameObject go)
        {
            return go && go.activeInHierarchy && go.GetComponents<Collider>().Any(c => c.enabled);
        }

        static void Mouse(GameObject go, string message)
        {
            World.Broadcast(go, message, false, null, false);
        }

        /// <summary>Presses and releases the pointer over an active object with an enabled
        /// collider; false, with nothing sent, when it can't be touched.</summary>
        public static bool Tap(GameObject go)
        {
            if (!Touchable(go))
            {
                return false;
            }
            Input.mousePosition = ScreenPoint(go.transform.position);
            Mouse(go, "OnMouseDown");
            Frame();
            Mouse(go, "OnMouseUp");
            Frame();
            return true;
        }

        /// <summary>Presses the pointer on the object, moves it to the world point over some
        /// frames (OnMouseDrag each frame, triggers checked), then lets go.</summary>
        public static bool Drag(GameObject go, Vector3 to, int frames = 10)
        {
            if (!Touchable(go))
            {
                return false;
            }
            Vector3 from = ScreenPoint(go.transform.position);
            Vector3 end = ScreenPoint(to);
            Input.mousePosition = from;
            Mouse(go, "OnMouseDown");
            for (int i = 1; i <= frames; i++)
            {
                Input.mousePosition = Vector3.Lerp(from, end, (float)i / frames);
                Mouse(go, "OnMouseDrag");
                Frame();
            }
            Mouse(go, "OnMouseUp");
            Frame();
            return true;
        }
    }
}
