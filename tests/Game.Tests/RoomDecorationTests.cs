/*
 * Room decoration: MainScene__room_decoration, SelectionScene_room_decoration, PrincessRoom with
 * Drag1_room_decoration, scrollwork.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Runs the room-decoration flow, from its menu to the colouring stage, as xUnit tests built on
    /// Host's scene helpers. Each test builds a scene inside a setup callback. It wires the
    /// script's public fields directly or by reflection through Set, then advances time with
    /// Player. It then asserts on objects, sounds, particles, opened URLs and the active scene. The
    /// menu test covers intro timing and the three buttons. The selection test reopens its scene
    /// once per room. The PrincessRoom test walks nine steps in a fixed order, then edits, drags
    /// and colours a placed item. The scrollwork test covers colouring, circle rotation, scroll
    /// stops and the two ways out.
    /// </summary>
    public class RoomDecorationTests : Host
    {
        /// <summary>
        /// Returns the T component on the object that Obj gives for this name; Unity's GetComponent
        /// yields null when the object has none.
        /// </summary>
        static T C<T>(string name)
        {
            return Obj(name).GetComponent<T>();
        }

        /// <summary>A UI Button object as the editor leaves it: its Button off until a script enables it.</summary>
        static GameObject Locked(string name, GameObject parent = null)
        {
            // Only the Button component is switched off; the GameObject itself stays active, so
            // Find and the scene script can still reach it.
            GameObject go = Obj(name, parent);
            go.GetComponent<Button>().enabled = false;
            return go;
        }

        static bool On(string button)
        {
            // Used to tell whether a step's Button has been unlocked by the room script.
            return Find(button).GetComponent<Button>().enabled;
        }

        static void Set(object script, string field, object value)
        {
            // Sets a public field chosen by a runtime string, for names built in loops such as
            // "title_p" or "rm" + step; GetField returns null for a missing or non-public name, so
            // SetValue would then throw a NullReferenceException.
            script.GetType().GetField(field).SetValue(script, value);
        }

        [Fact]
        public void MenuPlaysMusicAndOpensItsButtons_RateAndMoreOpenPages_PlayLoadsTheRoomChoice()
        {
            // Captured by the setup callback so that the assertions after Scene can reach the menu
            // script.
            MainScene__room_decoration menu = null;
            Scene("MainScene__room_decoration", () =>
            {
                ObjsOf("MainScene__room_decoration");
                menu = Script<MainScene__room_decoration>("menu");
                // panel0 starts visible and panel1 starts hidden, both as children of the menu
                // object.
                Obj("panel0", menu.gameObject);
                Obj("panel1", menu.gameObject).SetActive(false);
                menu.btnPlay = Locked("btnPlay");
                menu.btnRateUs = Locked("btnRateUs");
                menu.btnMoreGame = Locked("btnMoreGame");
                menu.eyes = Obj("eyes");
                menu.title = Obj("title");
                // The four particle fields share their names with the objects that hold the
                // systems, so one loop wires them by reflection.
                foreach (string p in new[] { "title_p", "more_p", "rate_p", "complete_p" })
                {
                    Set(menu, p, C<ParticleSystem>(p));
                }
                menu.scmp = C<AudioSource>("scmp");
                menu.clicksnd = C<AudioSource>("clicksnd");
            });
            // One frame is enough for bg_snd to be playing; the eyes are still hidden at that
            // point.
            Player.Frame();
            Assert.True(Find("bg_snd").GetComponent<AudioSource>().isPlaying);
            Assert.False(menu.eyes.activeSelf);
            // By 0.7 s the eyes are shown while btnPlay's x scale is still below 0.9.
            Player.Run(0.7f);
            Assert.True(menu.eyes.activeSelf);
            Assert.True(menu.btnPlay.transform.localScale.x < 0.9f);

            // The rate handler and the more-games handler each open one page, and the two URLs
            // must be recorded in this order.
            Click(menu, "btnRateUs", "rateButton");
            Click(menu, "btnMoreGame", "moreFunButton");
            Assert.Equal(new[]
            {
                "https://play.google.com/store/apps/details?id=com.example.roomgame",
                "https://play.google.com/store/apps/developer?id=Example+Studio"
            }, Player.OpenedUrls);

            // Play starts the completion sound and particles at once, but the scene only changes
            // on the next frame.
            Click(menu, "btnPlay", "playButton");
            Assert.True(menu.scmp.isPlaying && menu.complete_p.isPlaying);
            Player.Frame();
            Assert.Equal("SelectionScene_room_decoratiopn", Active);
        }

        [Fact]
        public void EachRoomButtonGivesItsLSAfterOnePointTwoSeconds_HomeGivesLS30()
        {
            SelectionScene_room_decoration sel = null;
            // The selection scene is rebuilt before every click, because each room click leaves it
            // for LoadingScene.
            Action open = () =>
            {
                Scene("SelectionScene_room_decoration", () =>
                {
                    ObjsOf("SelectionScene_room_decoration");
                    foreach (string n in new[] { "princess_rm", "fashion_rm", "model_rm", "doctor_rm" })
                    {
                        // The four room Buttons start disabled, as the editor leaves them.
                        Find(n).GetComponent<Button>().enabled = false;
                    }
                    Obj("Home_Btn_2");
                    sel = Script<SelectionScene_room_decoration>();
                    sel.complete_p = C<ParticleSystem>("complete_p");
                    sel.scmp = C<AudioSource>("scmp");
                    sel.clicksnd = C<AudioSource>("clicksnd");
                });
                Player.Frame();
            };
            // Index i maps to the LoadingScene target 21 + i: princess gives 21, fashion 22, model
            // 23 and doctor 24.
            string[] rooms = { "princess", "fashion", "model", "doctor" };
            for (int i = 0; i < rooms.Length; i++)
            {
                open();
                Click(sel, rooms[i] + "_rm", rooms[i] + "Button");
                // After 1.1 s the selection scene must still be active, and the switch must come
                // within the next 0.2 s. Together these pin the delay to between 1.1 and 1.3 s.
                Player.Run(1.1f);
                Assert.Equal("SelectionScene_room_decoration", Active);
                Assert.True(Player.RunUntil(() => Active == "LoadingScene", 0.2f));
                AssertLS(21 + i);
            }
            // Home needs no delay: one frame after its click the LoadingScene target is 30.
            open();
            Click(sel, "Home_Btn_2", "Home_Btn_2");
            Player.Frame();
            AssertLS(30);
        }

        [Fact]
        public void PrincessRoomStepsUnlockInOrder_PlacedItemIsSelectedEditedAndDragged_NextArmsColouring()
        {
            // steps, shows and the rm arrays are parallel: step i puts its picked sprite on object
            // shows[i]. For example "roof" shows on item7, and "wall" and "floor" show on their
            // own objects.
            string[] steps = { "bed", "wall", "roof", "curtain", "fanos", "table", "decor", "rug", "floor" };
            string[] shows = { "item1", "walls", "item7", "item2", "item3", "item4", "item5", "item6", "floors" };
            // The edit buttons are children of btnbar, so hiding the bar hides all five.
            string[] edits = { "zoombtn_in", "zoombtn_out", "left_btn", "right_btn", "flip_btn" };
            // Objects of the colouring stage; they stay hidden until next is pressed.
            string[] later = { "scrlWork", "tk2dcmra", "r_convas", "rbtn", "bckbtn", "homebtn" };
            PrincessRoom room = null;
            Scene("PrincessRoom", () =>
            {
                ObjsOf("PrincessRoom");
                room = Script<PrincessRoom>("room");
                foreach (string s in steps)
                {
                    // The decor step's field is named decrobtn; every other step uses step +
                    // "btn".
                    Set(room, s == "decor" ? "decrobtn" : s + "btn", Obj(s + "btn"));
                    // Each step gets two distinct sprites, so the assertion can tell that choice 1
                    // was applied rather than choice 0.
                    Set(room, "rm" + s, new[] { new Sprite(), new Sprite() });
                    Obj(s + "_pick");
                }
                room.btnbar = Obj("btnbar");
                foreach (string n in edits)
                {
                    Set(room, n, Obj(n, room.btnbar));
                }
                // Cnvas and evnt are created but left active; only the later objects and next are
                // hidden below.
                foreach (string n in later.Concat(new[] { "Cnvas", "evnt", "next" }))
                {
                    Set(room, n, Obj(n));
                }
                foreach (string n in later.Concat(new[] { "next" }))
                {
                    Find(n).SetActive(false);
                }
                room.cmra = Find("Main Camera");
                room.walls = Obj("walls");
                room.floors = Obj("floors");
                room.flp = 1;
                room.work_p = C<ParticleSystem>("work_p");
                room.complete_p = C<ParticleSystem>("complete_p");
                room.scmp = C<AudioSource>("scmp");
                room.clicksnd = C<AudioSource>("clicksnd");
                // Items 1 to 7 start unseen and untappable, each with a Drag1_room_decoration that
                // the next step is expected to remove.
                for (int i = 1; i <= 7; i++)
                {
                    GameObject item = Find("item" + i);
                    item.GetComponent<SpriteRenderer>().enabled = false;
                    item.GetComponent<tk2dButton>().enabled = false;
                    item.AddComponent<Drag1_room_decoration>();
                }
            });
            Player.Frame();
            GameObject item1 = Find("item1");
            // Before any step, tapping item1 must not register.
            Assert.False(Player.Tap(item1));
            // For steps 0 to 7 this checks the following step's Button, for example bed checks
            // wallbtn. For the last step, floor, it checks whether next is active.
            Func<int, bool> unlocked = i => i < 8 ? On(steps[i + 1] + "btn") : room.next.activeSelf;
            for (int i = 0; i < steps.Length; i++)
            {
                // Each step must keep the following one locked until its own pick.
                Assert.False(unlocked(i), steps[i] + ": the next step is open too early");
                Click(room, steps[i] + "btn", steps[i] + "_btn");
                Assert.False(On(steps[i] + "btn"));
                // Argument 1 picks the second grid choice, whose sprite must then appear on the
                // step's shows object.
                Click(room, steps[i] + "_pick", steps[i] + "_btn1", 1);
                SpriteRenderer r = Find(shows[i]).GetComponent<SpriteRenderer>();
                Assert.True(r.enabled);
                Assert.Same(((Sprite[])typeof(PrincessRoom).GetField("rm" + steps[i]).GetValue(room))[1], r.sprite);
                Assert.True(unlocked(i), steps[i] + " did not open the next step");
            }

            // With the steps done the edit bar is hidden; tapping item1 selects it, records 1 in
            // GameManager and enables all five edit buttons.
            Assert.False(room.btnbar.activeSelf);
            Assert.True(Player.Tap(item1));
            Assert.Equal(1, GameManager.Instance.item_room_decoration);
            Assert.All(edits, n => Assert.True(On(n)));
            // After zoom-in and left-rotate and 2.7 s, item1 ends at x scale 1.5 and z angle 10,
            // compared to three decimals.
            Click(room, "zoombtn_in", "zoom_btn_downin");
            Player.Frame();
            Click(room, "left_btn", "rotate_down");
            Player.Run(2.7f);
            Assert.Equal(1.5f, item1.transform.localScale.x, 3);
            Assert.Equal(10f, item1.transform.eulerAngles.z, 3);
            // Flipping sets flipX on item1 alone; item2 keeps a zero angle, so the edits reach
            // only the selected item.
            Click(room, "flip_btn", "flip_function");
            Assert.True(item1.GetComponent<SpriteRenderer>().flipX);
            Assert.Equal(0f, Find("item2").transform.eulerAngles.z);

            Vector3 to = new Vector3(2f, 1.5f, 0f);
            // A drag on item1 must be accepted, and within five frames the item sits within 0.01
            // of the drop point.
            Assert.True(Player.Drag(item1, to));
            Player.Frames(5);
            Assert.True(Vector3.Distance(to, item1.transform.position) < 0.01f);

            // next disables its own Button, hides the decorating camera and canvas, and shows
            // every later object.
            Click(room, "next", "next_btn");
            Player.Frame();
            Assert.False(room.next.GetComponent<Button>().enabled);
            Assert.False(room.cmra.activeSelf || room.Cnvas.activeSelf);
            Assert.All(later, n => Assert.True(Find(n).activeSelf));
            // Each item becomes a tk2dButton with an enabled BoxCollider and loses its drag
            // script, ready for colouring.
            for (int i = 1; i <= 7; i++)
            {
                GameObject item = Find("item" + i);
                Assert.True(item.GetComponent<tk2dButton>().enabled && item.GetComponent<BoxCollider>().enabled);
                Assert.Null(item.GetComponent<Drag1_room_decoration>());
            }
        }

        [Fact]
        public void ScrollworkColoursTheChosenItem_SpinsAndStopsCircles_ScrollsByStops_BackAndHomeGiveLS20()
        {
            string[] buttons = { "itemfunc", "rotatebtn_down", "rotatebtn_up", "upbtn", "downbtn", "back_btn", "home_btn" };
            scrollwork work = null;
            // Each call builds a fresh PrincessRoom scene holding only the scrollwork objects, so
            // back and home can each be checked from a clean start.
            Action open = () =>
            {
                Scene("PrincessRoom", () =>
                {
                    ObjsOf("scrollwork");
                    // BgSoundScript is added only when bgSnd lacks one. Its survival or removal
                    // shows the difference between back and home.
                    if (!Find("bgSnd").GetComponent<BgSoundScript>())
                    {
                        Find("bgSnd").AddComponent<BgSoundScript>();
                    }
                    work = Script<scrollwork>("scrlWork");
                    // Three colours; the chosen index decides which colour an item gets.
                    work.objcolor = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
                    work.scroll = Obj("scroll");
                    work.clicksnd = C<AudioSource>("clicksnd");
                    work.scmp = C<AudioSource>("scmp");
                    work.work_p = C<ParticleSystem>("work_p");
                    // Ten circles and seven items are created, all with matching names.
                    for (int i = 1; i <= 10; i++)
                    {
                        Obj("circle-" + i);
                        if (i <= 7)
                        {
                            Obj("item" + i);
                        }
                    }
                    foreach (string b in buttons)
                    {
                        Obj(b);
                    }
                });
                Player.Frame();
            };
            open();
            // The assertions tie value 3 to item3 and argument 2 to objcolor[2], which is blue;
            // item2 stays white.
            work.SendMessage("btnValue", 3);
            Click(work, "itemfunc", "itemfunc", 2);
            Assert.Equal(new Color(0, 0, 1), Find("item3").GetComponent<SpriteRenderer>().color);
            Assert.Equal(Color.white, Find("item2").GetComponent<SpriteRenderer>().color);

            Func<float[]> angles = () => Enumerable.Range(1, 10).Select(a => Find("circle-" + a).transform.eulerAngles.z).ToArray();
            // Half a second of rotate-down turns every circle to between 30 and 120 degrees. After
            // rotate-up the angles must be exactly the same half a second later.
            Click(work, "rotatebtn_down", "rotatebtn_down");
            Player.Run(0.5f);
            float[] turned = angles();
            Assert.All(turned, z => Assert.InRange(z, 30f, 120f));
            Click(work, "rotatebtn_up", "rotatebtn_up");
            Player.Run(0.5f);
            Assert.Equal(turned, angles());

            // Each up press moves the scroll 10 higher and each down press 10 lower, starting from
            // 0. So the presses give 10, 20, 10, 0.
            string[] presses = { "upbtn", "upbtn", "downbtn", "downbtn" };
            float[] stops = { 10, 20, 10, 0 };
            for (int k = 0; k < presses.Length; k++)
            {
                Click(work, presses[k], presses[k]);
                Assert.Equal(stops[k], work.scroll.transform.position.y);
            }

            // Back and home both give LoadingScene target 20. Only home removes bgSnd, while back
            // keeps the music object alive.
            Click(work, "back_btn", "back_btn");
            Player.Frame();
            AssertLS(20);
            Assert.NotNull(GameObject.Find("bgSnd"));
            open();
            Click(work, "home_btn", "home_btn");
            Player.Frame();
            AssertLS(20);
            Assert.Null(GameObject.Find("bgSnd"));
        }
    }
}
