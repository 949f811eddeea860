/*
 * Helpers: the shared ralsanix.elnerex calls, the Standard Assets water scripts and the
 * cross-platform input scripts, run under the stand-ins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ralsanix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Water;
using Xunit;

namespace Game.Tests
{
    public class HelperTests : Host
    {
        /// <summary>Calls the helper through its name form or its GameObject form.</summary>
        static void Call(bool byName, string name, Action<string> byString, Action<GameObject> byObject)
        {
            // Both branches reach the same object: the GameObject form looks it up by name first,
            // so each test checks the name overload and the object overload alike.
            if (byName)
            {
                byString(name);
            }
            else
            {
                byObject(Find(name));
            }
        }

        static Transform At(string name, float x, float y, float z = 0)
        {
            // Sets the world position and returns the transform for later asserts.
            Transform t = Find(name).transform;
            t.position = new Vector3(x, y, z);
            return t;
        }

        static AudioSource Sound(string name)
        {
            return Find(name).GetComponent<AudioSource>();
        }

        static ParticleSystem Burst(string name)
        {
            return Find(name).GetComponent<ParticleSystem>();
        }

        static void Near(Vector4 expected, Vector4 actual)
        {
            // The tolerance applies to the summed absolute differences of all four components, not
            // to each one separately.
            float d = Mathf.Abs(expected.x - actual.x) + Mathf.Abs(expected.y - actual.y) + Mathf.Abs(expected.z - actual.z) + Mathf.Abs(expected.w - actual.w);
            Assert.True(d < 1e-3f, "expected " + expected + ", got " + actual);
        }

        /// <summary>
        /// Each pass rebuilds the scene and uses one of the two call forms, with the same expected
        /// end states.
        /// </summary>
        [Fact]
        public void TweenHelpersEndWhereTheCallSays()
        {
            foreach (bool byName in new[] { true, false })
            {
                Scene("Helpers", () =>
                {
                    Objs("m", "mx", "r", "s", "k", "p", "t", "goal", "w", "c");
                    iTweenPath road = Obj("path").AddComponent<iTweenPath>();
                    road.pathName = "road";
                    road.nodes = new List<Vector3> { new Vector3(1, 1, 0), new Vector3(2, 3, 0), new Vector3(4, 0, 0) };
                    Script<AllFunction>("runner");
                });
                // m starts at z = 5 and ends at (3, 4, 5), so move keeps z; mx keeps both y and z.
                Transform m = At("m", 1, 1, 5), mx = At("mx", 1, 2, 3), goal = At("goal", -2, 5), c = At("c", 7, -3);
                Transform r = Find("r").transform, s = Find("s").transform, k = Find("k").transform, p = Find("p").transform;
                // Rotation starts at 30° and must end at exactly 90°, and scale z = 4 must
                // survive, since only x and y are scaled.
                r.eulerAngles = new Vector3(0, 0, 30);
                s.localScale = new Vector3(1, 1, 4);
                Call(byName, "m", n => elnerex.move(n, 3, 4, 0.5f), g => elnerex.move(g, 3, 4, 0.5f));
                Call(byName, "mx", n => elnerex.move_x(n, -2, 0.5f), g => elnerex.move_x(g, -2, 0.5f));
                Call(byName, "r", n => elnerex.rotate(n, 90, 0.5f), g => elnerex.rotate(g, 90, 0.5f));
                Call(byName, "s", n => elnerex.scale(n, 2, 3, 0.5f), g => elnerex.scale(g, 2, 3, 0.5f));
                Call(byName, "k", n => elnerex.shake(n, 20, 0, 0.5f), g => elnerex.shake(g, 20, 0, 0.5f));
                Call(byName, "p", elnerex.pop_up, elnerex.pop_up);
                // The goal is moved to (9, 9) after the call, yet t must end at (-2, 5), the
                // goal's position at the moment of the call.
                Call(byName, "t", n => elnerex.move_to(n, "goal", 0.5f), g => elnerex.move_to(g, goal.gameObject, 0.5f));
                Call(byName, "w", n => elnerex.move_path(n, "road", 0.5f), g => elnerex.move_path(g, "road", 0.5f));
                // c starts at (7, -3); the coroutine's steps are checked at 1.5 s, at (7, 1, 0),
                // and at 3.2 s, at (7, 4, 0).
                Find("runner").GetComponent<AllFunction>().StartCoroutine(elnerex.call_out_fun(c.gameObject));
                goal.position = new Vector3(9, 9, 0);
                Player.Run(0.6f);
                Assert.Equal(new Vector3(3, 4, 5), m.position);
                Assert.Equal(new Vector3(-2, 2, 3), mx.position);
                Assert.Equal(90f, r.eulerAngles.z, 3);
                Assert.Equal(new Vector3(2, 3, 4), s.localScale);
                // At 0.6 s the shaken x angle must lie strictly between rest and the full 20.
                Assert.InRange(k.eulerAngles.x, 0.5f, 19.5f);
                Assert.Equal(new Vector3(-2, 5, 0), Find("t").transform.position);
                Assert.Equal(new Vector3(4, 0, 0), Find("w").transform.position);
                // During pop_up the scale is uniform and lies between 0.8 and 0.95; pop_Stop must
                // bring it back to exactly one.
                Assert.InRange(p.localScale.x, 0.8f, 0.95f);
                Assert.Equal(p.localScale.x, p.localScale.y);

                Call(byName, "p", elnerex.pop_Stop, elnerex.pop_Stop);
                Player.Run(0.9f);
                Assert.Equal(Vector3.one, p.localScale);
                Assert.Equal(new Vector3(7, 1, 0), c.position);
                Player.Run(1.7f);
                Assert.Equal(new Vector3(7, 4, 0), c.position);
            }
        }

        [Fact]
        public void TogglesSetTheirComponent()
        {
            Scene("Helpers", () => Obj("toggled"));
            GameObject o = Find("toggled");
            foreach (bool byName in new[] { true, false })
            {
                // Each pass uses a different order (7, then 8), so the second pass proves that
                // layer writes a new value.
                int order = byName ? 7 : 8;
                Call(byName, "toggled", elnerex.col_off, elnerex.col_off);
                Call(byName, "toggled", elnerex.but_off, elnerex.but_off);
                Call(byName, "toggled", elnerex.sprite_off, elnerex.sprite_off);
                Call(byName, "toggled", n => elnerex.layer(n, order), g => elnerex.layer(g, order));
                Assert.False(o.GetComponent<BoxCollider>().enabled || o.GetComponent<tk2dButton>().enabled || o.GetComponent<SpriteRenderer>().enabled);
                Assert.Equal(order, o.GetComponent<SpriteRenderer>().sortingOrder);
                Call(byName, "toggled", elnerex.col_on, elnerex.col_on);
                Call(byName, "toggled", elnerex.but_on, elnerex.but_on);
                Call(byName, "toggled", elnerex.sprite_on, elnerex.sprite_on);
                Assert.True(o.GetComponent<BoxCollider>().enabled && o.GetComponent<tk2dButton>().enabled && o.GetComponent<SpriteRenderer>().enabled);
            }
        }

        [Fact]
        public void EffectsPlayTheNamedSoundsAndParticles()
        {
            Scene("Helpers", () =>
            {
                ObjsOf("ralsanix/elnerex");
                Obj("target", 2, 3);
                Obj("other", -4, 1);
                Script<AllFunction>("runner");
            });
            // There are 18 names: click-1 to click-11, the capitalised Click-12, and click_1 to
            // click_6.
            string[] clicks = Enumerable.Range(1, 11).Select(i => "click-" + i).Append("Click-12").Concat(Enumerable.Range(1, 6).Select(i => "click_" + i)).ToArray();
            HashSet<string> heard = new HashSet<string>();
            // click picks one sound per call; stopping all of them first means only the new one
            // plays. Assert.Single fails if none or several play, and up to 500 tries must hear
            // all 18.
            for (int i = 0; i < 500 && heard.Count < clicks.Length; i++)
            {
                foreach (string n in clicks)
                {
                    Sound(n).Stop();
                }
                elnerex.click();
                heard.Add(Assert.Single(clicks, n => Sound(n).isPlaying));
            }
            Assert.Equal(clicks.Length, heard.Count);

            var praise = new (Action, string)[]
            {
                (elnerex.amazing, "Amazing"), (elnerex.amazing_u, "Amazing you did it"), (elnerex.fantastic, "Fantastic"),
                (elnerex.good_job, "Great job"), (elnerex.nice, "Nice work"), (elnerex.very_good, "Very good"),
                (elnerex.outstanding, "Outstanding"), (elnerex.splendid, "Splendid")
            };
            foreach (var (say, name) in praise)
            {
                // Each sound is checked to be silent first, so the praise call itself is shown to
                // start it.
                Assert.False(Sound(name).isPlaying);
                say();
                Assert.True(Sound(name).isPlaying, name);
            }

            foreach (bool byName in new[] { true, false })
            {
                // A different target on each pass shows that Hit_03 follows the target's position.
                string target = byName ? "target" : "other";
                Burst("Hit_03").Stop();
                Call(byName, target, elnerex.hit, elnerex.hit);
                Assert.Equal(Find(target).transform.position, Find("Hit_03").transform.position);
                Assert.True(Burst("Hit_03").isPlaying);
            }

            Find("runner").GetComponent<AllFunction>().StartCoroutine(elnerex.particles_1());
            Assert.True(Sound("particle_1").isPlaying && Burst("particles_set_1").isPlaying);
            // last_2 (1) must start between 1.9 and 2.1 s after the coroutine begins.
            Player.Run(1.9f);
            Assert.False(Burst("last_2 (1)").isPlaying);
            Player.Run(0.2f);
            Assert.True(Burst("last_2 (1)").isPlaying);
        }

        [Fact]
        public void DisplaceKeywordsLightDirectionAndWaveOffset()
        {
            Displace displace = null;
            Transform sun = null;
            Material water = new Material(), waves = new Material();
            Scene("Water", () =>
            {
                sun = new GameObject("Directional Light").transform;
                // Euler (90, 0, 0) turns the light's forward vector to (0, -1, 0), the expected
                // _WorldLightDir; after (0, 90, 0) it is (1, 0, 0).
                sun.eulerAngles = new Vector3(90, 0, 0);
                GameObject sea = new GameObject("WaterProDaytime");
                displace = sea.AddComponent<Displace>();
                sea.GetComponent<WaterBase>().sharedMaterial = water;
                sea.AddComponent<SpecularLighting>().specularLight = sun;
                GameObject simple = new GameObject("WaterBasicDaytime");
                simple.AddComponent<Renderer>().sharedMaterial = waves;
                simple.AddComponent<WaterBasic>();
            });
            // The on, off, on sequence checks both directions of the keyword pair, which must
            // always be opposite.
            foreach (bool on in new[] { true, false, true })
            {
                displace.enabled = on;
                Assert.Equal(on, Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
                Assert.Equal(!on, Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
            }

            // The expected offsets match speed × scale × time / 20, wrapped into [0, 1). At 1 s:
            // 34/20 = 1.7 → 0.7, 14/20 → 0.7, -25/20 = -1.25 → 0.75, and 4/20 → 0.2. At 2 s: 3.4 →
            // 0.4, 1.4 → 0.4, -2.5 → 0.5, and 0.4.
            waves.SetVector("WaveSpeed", new Vector4(34, 14, -25, 4));
            waves.SetFloat("_WaveScale", 1f);
            Player.Run(1f);
            Near(new Vector4(0, -1, 0, 0), water.GetVector("_WorldLightDir"));
            Near(new Vector4(0.7f, 0.7f, 0.75f, 0.2f), waves.GetVector("_WaveOffset"));
            sun.eulerAngles = new Vector3(0, 90, 0);
            Player.Run(1f);
            Near(new Vector4(1, 0, 0, 0), water.GetVector("_WorldLightDir"));
            Near(new Vector4(0.4f, 0.4f, 0.5f, 0.4f), waves.GetVector("_WaveOffset"));
        }

        [Fact]
        public void ScrollbarSetsItsAxisAndTheRigHidesControlsAndMakesOneEventSystem()
        {
            InputAxisScrollbar bar = Script<InputAxisScrollbar>("Scrollbar");
            bar.axis = "Vertical";
            // A handle value of 0.75 gives an axis of 0.5, which matches value × 2 - 1.
            bar.HandleInput(0.75f);
            Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Vertical"));

            // Without an EventSystem, the rig must add one named "EventSystem" that has a
            // StandaloneInputModule. With one already present, it must add neither. In both cases
            // its children end up inactive.
            foreach (bool had in new[] { false, true })
            {
                Transform rig = null;
                Scene("Rig", () =>
                {
                    if (had)
                    {
                        new GameObject("EventSystem").AddComponent<EventSystem>();
                    }
                    rig = new GameObject("MobileControlRig").transform;
                    rig.gameObject.AddComponent<MobileControlRig>();
                    Obj("MobileJoystick", rig.gameObject);
                    Obj("JumpButton", rig.gameObject);
                });
                Player.Frames(3);
                Assert.All(rig.Cast<Transform>(), t => Assert.False(t.gameObject.activeSelf));
                EventSystem events = Assert.Single(UnityEngine.Object.FindObjectsOfType<EventSystem>());
                Assert.Equal("EventSystem", events.name);
                Assert.Equal(!had, events.GetComponent<StandaloneInputModule>() != null);
            }
        }
    }
}
