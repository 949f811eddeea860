/*
 * Kids' tasks: scene11, scene1, scene22 and scene33 with collider_trolly, Scene4.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Plays through the Kids' scene11, scene1, scene22, scene33 and Scene4 tasks. Each test builds
    /// its scene in Scene's setup callback, then presses buttons, drags tagged items and runs play
    /// time. Its assertions check which buttons are enabled, where objects settle,
    /// GameManager.Instance.count and which scene becomes Active. BuildSteps drives scene1 as
    /// button and handler pairs, and Ready decides when a button can be pressed. Trolley runs the
    /// same checks for scene22 and scene33, which differ only in the scene they load next. Item
    /// creates a tagged object, and the tag decides whether a drop counts.
    /// </summary>
    public class KidsTests : Host
    {
        static GameObject Item(string name, float x, float y, string tag)
        {
            // The tag is what the trolley checks: "shopp" items count, while "Untagged" ones are
            // refused.
            GameObject go = Obj(name, x, y);
            go.tag = tag;
            return go;
        }

        [Fact]
        public void EachTaskTicksAndGivesItsLoadingSceneNextGivesLS30()
        {
            // ls[i-1] is the LS value expected after task i: tasks 1 to 6 give 2, 3, 4, 6, 7 and
            // 8.
            int[] ls = { 2, 3, 4, 6, 7, 8 };
            // The scene is rebuilt on each pass; passes 1 to 6 press task buttons, and pass 7
            // presses next instead.
            for (int i = 1; i <= 7; i++)
            {
                scene11 s = null;
                Scene("scene11", () =>
                {
                    s = Script<scene11>();
                    ObjsOf("scene11");
                    Obj("next");
                    for (int t = 1; t <= 6; t++)
                    {
                        Find("tick" + t).GetComponent<SpriteRenderer>().enabled = false;
                    }
                });
                Player.Frame();
                if (i == 7)
                {
                    Press(s, "next", "next111");
                    Player.Frame();
                    AssertLS(30);
                    break;
                }
                // Task i's button s1 sends s11, s3 sends s33, and so on.
                Press(s, "s" + i, "s" + i + i);
                Assert.False(Enabled("s" + i));
                Assert.True(Shown("tick" + i));
                // The scene must still be scene11 after 0.2 seconds and become LoadingScene within
                // the next 0.2.
                Player.Run(0.2f);
                Assert.Equal("scene11", Active);
                Assert.True(Player.RunUntil(() => Active == "LoadingScene", 0.2f));
                AssertLS(ls[i - 1]);
            }
        }

        /// <summary>Each step's button, then the handler it sends.</summary>
        static readonly string[] BuildSteps =
        {
            "handle", "handle1", "handle2", "handle11", "handlec", "handlec1", "handlec2", "handlec11",
            "on", "on1", "off", "off1", "bmon", "bmon1", "bmoff", "bmoff1", "bmona", "bmon11", "bmoffa", "bmoff11",
            "bmonb", "bmon111", "bmoffb", "bmoff111", "bmonc", "bmon1111", "bmoffc", "bmoff1111",
            "window-btn", "window1", "window-btn1", "window11", "window-btn2", "window111"
        };

        /// <summary>A scene1 button a player can press: enabled and brought into view.</summary>
        static bool Ready(string b)
        {
            // Buttons parked at x 20 or y -8 fail this check until the scene moves them into view.
            return Enabled(b) && Find(b).transform.position.x < 9 && Find(b).transform.position.y > -3;
        }

        [Fact]
        public void TheBuildingStepsInOrderThenNextLoadsLoadingScene()
        {
            scene1 s = null;
            Scene("scene1", () =>
            {
                s = Script<scene1>();
                ObjsOf("scene1");
                for (int i = 0; i < BuildSteps.Length; i += 2)
                {
                    // Even indices are buttons; only window-btn starts enabled, and the others
                    // must be enabled by scene1 when their turn comes.
                    Find(BuildSteps[i]).GetComponent<tk2dButton>().enabled = BuildSteps[i] == "window-btn";
                }
                // the window buttons wait off to the right, next below, until they are brought in
                foreach (string w in new[] { "window-btn", "window-btn1", "window-btn2" })
                {
                    Find(w).transform.position = new Vector3(20, 0, 0);
                }
                Find("next").transform.position = new Vector3(0, -8, 0);
                Find("truck-pipe").GetComponent<SpriteRenderer>().enabled = false;
            });
            // For each pair, waits up to 12 seconds for the button, presses it, then checks that
            // it is disabled and that the following button is not yet ready.
            for (int i = 0; i < BuildSteps.Length; i += 2)
            {
                string b = BuildSteps[i];
                Assert.True(Player.RunUntil(() => Ready(b), 12f), b + " never came");
                Press(s, b, BuildSteps[i + 1]);
                Assert.False(Enabled(b), b + " stays enabled after its step");
                if (i + 2 < BuildSteps.Length)
                {
                    Assert.False(Ready(BuildSteps[i + 2]), BuildSteps[i + 2] + " is open too early");
                }
                if (b == "bmoffc")
                {
                    // bmoffc is also expected to hide once pressed.
                    Assert.False(Shown("bmoffc"));
                }
            }
            Assert.True(Shown("truck-pipe"));
            Assert.True(Player.RunUntil(() => Ready("next"), 5f));
            Press(s, "next", "next1");
            Player.Frame();
            Assert.Equal("LoadingScene", Active);
        }

        /// <summary>scene22 or scene33: a drop before the girl is there and an untagged drop don't
        /// count; a "shopp" item goes into the trolley and brings nextbutton; next1 loads the next scene.</summary>
        static void Trolley<T>(string next) where T : MonoBehaviour
        {
            T s = null;
            GameObject milk = null;
            GameObject toy = null;
            GameObject trolly = null;
            Scene(typeof(T).Name, () =>
            {
                s = Script<T>();
                ObjsOf(typeof(T).Name);
                ObjsOf("collider_trolly");
                trolly = Find("trolly");
                trolly.transform.position = new Vector3(3, -2, 0);
                trolly.AddComponent<collider_trolly>();
                trolly.GetComponent<BoxCollider>().isTrigger = true;
                // The trolley collider starts off, so the first milk drop must not count; it comes
                // on once the girl has walked to x -0.38.
                trolly.GetComponent<BoxCollider>().enabled = false;
                Find("nextbutton").transform.position = new Vector3(0, -8, 0);
                milk = Item("milk", -4, 2, "shopp");
                toy = Item("toy", -2, 2, "Untagged");
                milk.AddComponent<Drag>();
                toy.AddComponent<Drag>();
            });
            Player.Frame();
            Assert.True(Player.Drag(milk, trolly.transform.position));
            Player.Run(0.5f);
            // A refused drop leaves the count at 0 and the item unparented.
            Assert.Equal(0, GameManager.Instance.count);
            Assert.Null(milk.transform.parent);
            Assert.True(Player.RunUntil(() => trolly.GetComponent<BoxCollider>().enabled, 6f));
            Assert.True(Near(Find("girl").transform.position.x, -0.38f));
            Assert.True(Player.Drag(toy, trolly.transform.position));
            Player.Run(0.5f);
            Assert.Equal(0, GameManager.Instance.count);
            Assert.Null(toy.transform.parent);
            // An accepted drop parents the milk to the trolley, raises the count to 1 and switches
            // off the milk's collider.
            Assert.True(Player.Drag(milk, trolly.transform.position));
            Assert.True(Player.RunUntil(() => GameManager.Instance.count == 1, 0.5f));
            Assert.Equal(trolly.transform, milk.transform.parent);
            Assert.False(milk.GetComponent<BoxCollider>().enabled);
            Assert.True(Player.RunUntil(() => Near(Find("nextbutton").transform.position.y, -2.43f), 5f));
            // The milk settles at local (0.24, 0.36) inside the trolley.
            Assert.True(Player.RunUntil(() => Near(milk.transform.localPosition.x, 0.24f) && Near(milk.transform.localPosition.y, 0.36f), 5f));
            Press(s, "nextbutton", "next1");
            // The next button is disabled by its own press.
            Assert.False(Enabled("nextbutton"));
            Assert.True(Player.RunUntil(() => Active == next, 6f));
        }

        [Fact]
        public void ShoppingIntoTheTrolleyThenNextLoadsBedroom()
        {
            Trolley<scene22>("bedroom_scene");
        }

        [Fact]
        public void ShoppingIntoTheTrolleyThenNextLoadsLaundry()
        {
            Trolley<scene33>("laundary_scene");
        }

        [Fact]
        public void BoughtItemsIntoTheBoxThenNextLoadsKitchen()
        {
            // The count is preset to 2, matching the two items placed in the trolley below, and
            // the next button is expected only after the second of them is boxed.
            GameManager.Instance.count = 2;
            Scene4 s = null;
            GameObject[] items = null;
            Vector3 box = new Vector3(4, -2, 0);
            Scene("Scene4", () =>
            {
                ObjsOf("Scene4");
                GameObject b = Find("boxCollider");
                b.transform.position = box;
                b.GetComponent<BoxCollider>().isTrigger = true;
                s = b.AddComponent<Scene4>();
                for (int i = 0; i < 5; i++)
                {
                    // Five text objects are added to listoftxt; exactly one is expected to be
                    // active after each drop.
                    s.listoftxt.Add(Obj("txt" + i));
                }
                GameObject trolly = Find("trolly");
                trolly.transform.position = new Vector3(-4, 0, 0);
                trolly.AddComponent<collider_trolly>();
                Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                Find("nextbutton").transform.position = new Vector3(0, -8, 0);
                // what the trolley brought from the shop: in it, boxes off, no Drag left
                items = new[] { Item("milk", -4.5f, 0.5f, "shopp"), Item("toy", -3.5f, 0.5f, "shopp") };
                foreach (GameObject it in items)
                {
                    // Items start as the trolley left them: parented to it, with colliders off.
                    it.transform.SetParent(trolly.transform);
                    it.GetComponent<BoxCollider>().enabled = false;
                }
            });
            Player.Frame();
            // collider_trolly is gone from the trolley after the first frame.
            Assert.Null(Find("trolly").GetComponent<collider_trolly>());
            // Dragging before the hand hint appears must fail.
            Assert.False(Player.Drag(items[0], box));
            Assert.True(Player.RunUntil(() => Shown("hand"), 5f));
            for (int i = 0; i < 2; i++)
            {
                // Each item is expected to have been moved under main before it is dragged.
                Assert.Equal(Find("main").transform, items[i].transform.parent);
                Assert.True(Player.Drag(items[i], box));
                Assert.Null(items[i].GetComponent<Drag>());
                Assert.False(items[i].GetComponent<BoxCollider>().enabled);
                Assert.Single(s.listoftxt, t => t.activeSelf);
                // The next button rises to -2.43 only after the second item, so called must be
                // false for i = 0 and true for i = 1.
                bool called = Player.RunUntil(() => Near(Find("nextbutton").transform.position.y, -2.43f), 3f);
                Assert.Equal(i == 1, called);
            }
            Press(s, "nextbutton", "next1");
            Assert.True(Player.RunUntil(() => Active == "kitchen_scene", 1.5f));
        }
    }
}
