/*
 * What every test shares: the stand-in reset before each test, the scene's objects built in code
 * (a camera, named objects carrying the components scene objects have), buttons pressed as their
 * components would press them, and the "LS n" check of a scene choice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public abstract class Host
    {
        protected Host()
        {
            Player.Reset();
            typeof(GameManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            LoadingScene.SceneNumber = 0;
        }

        /// <summary>The components a scene object here carries: sprite, box, sound, particles,
        /// animator and both kinds of button.</summary>
        static readonly Type[] Kit =
        {
            typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(ParticleSystem),
            typeof(Animator), typeof(tk2dButton), typeof(Button)
        };

        public static GameObject Obj(string name, GameObject parent = null)
        {
            GameObject go = new GameObject(name);
            foreach (Type t in Kit)
            {
                go.AddComponent(t);
            }
            if (parent != null)
            {
                go.transform.SetParent(parent.transform, false);
            }
            return go;
        }

        public static GameObject Obj(string name, float x, float y)
        {
            GameObject go = Obj(name);
            go.transform.position = new Vector3(x, y, 0);
            return go;
        }

        public static void Objs(params string[] names)
        {
            foreach (string n in names)
            {
                Obj(n);
            }
        }

        /// <summary>Every object the script's source finds by a literal name, as its scene holds them.</summary>
        public static void ObjsOf(string script)
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Game.csproj")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string text = File.ReadAllText(Path.Combine(dir, "src", script + ".cs"));
            foreach (string n in Regex.Matches(text, "Find *\\( *\"([^\"]+)\" *\\)").Select(m => m.Groups[1].Value).Distinct())
            {
                if (GameObject.Find(n) == null)
                {
                    Obj(n);
                }
            }
        }

        public static T Script<T>(string name = "Script") where T : Component
        {
            return Obj(name).AddComponent<T>();
        }

        /// <summary>Opens the scene: a main camera, then what build makes.</summary>
        public static void Scene(string name, Action build)
        {
            Player.Open(name, () =>
            {
                GameObject cam = new GameObject("Main Camera");
                cam.tag = "MainCamera";
                cam.transform.position = new Vector3(0, 0, -10);
                cam.AddComponent<Camera>();
                build();
            });
        }

        public static GameObject Find(string name)
        {
            GameObject go = GameObject.Find(name);
            Assert.True(go != null, name + " is not in the scene");
            return go;
        }

        /// <summary>A tk2dButton aimed at the script: it must be enabled, then its message goes by name.</summary>
        public static void Press(Component script, string button, string message, object value = null)
        {
            Assert.True(Enabled(button), button + " is disabled");
            Send(script, message, value);
        }

        /// <summary>A UI Button wired to the script's handler: it must be enabled, then the handler runs.</summary>
        public static void Click(Component script, string button, string handler, object value = null)
        {
            Assert.True(Find(button).GetComponent<Button>().enabled, button + " is disabled");
            Send(script, handler, value);
        }

        static void Send(Component script, string message, object value)
        {
            if (value == null)
            {
                script.SendMessage(message);
            }
            else
            {
                script.SendMessage(message, value);
            }
        }

        /// <summary>The named object's tk2dButton is enabled.</summary>
        public static bool Enabled(string button)
        {
            return Find(button).GetComponent<tk2dButton>().enabled;
        }

        public static bool Near(float a, float b)
        {
            return Mathf.Abs(a - b) < 0.01f;
        }

        public static string Active
        {
            get { return SceneManager.GetActiveScene().name; }
        }

        /// <summary>"LS n": LoadingScene.SceneNumber is n and the LoadingScene scene is loaded.</summary>
        public static void AssertLS(int n)
        {
            Assert.Equal(n, LoadingScene.SceneNumber);
            Assert.Equal("LoadingScene", Active);
        }

        public static bool Shown(string name)
        {
            return Find(name).GetComponent<SpriteRenderer>().enabled;
        }
    }
}
