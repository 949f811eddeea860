/*
 * Hotel cleaning: the task board, the garden, the reception, the pool. Items and tools are dragged with the Drag component onto trigger boxes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test opens its scene with Open, places objects with Put, then drags items onto trigger
    /// boxes and presses buttons, checking where the script moves things and, at the end, the LS
    /// number and saved keys.
    /// </summary>
    public class HotelTests : Host
    {
        static GameObject Put(string name, float x, float y, bool trigger = false)
        {
            // Reuses an object of that name if one is already in the scene, such as one ObjsOf
            // made, or builds one; the trigger flag is always overwritten, so Put without trigger
            // turns an existing trigger off.
            GameObject go = GameObject.Find(name) ?? Obj(name);
            go.transform.position = new Vector3(x, y, 0);
            go.GetComponent<BoxCollider>().isTrigger = trigger;
            return go;
        }

        /// <summary>Sprites the scene holds hidden until the script shows them.</summary>
        static void Hide(params string[] names)
        {
            foreach (string n in names)
            {
                Find(n).GetComponent<SpriteRenderer>().enabled = false;
            }
        }

        static bool At(string name, float x, float y)
        {
            // Unlike a check on x and y alone, the distance also counts z, which must be near 0 as
            // well.
            return Vector3.Distance(Find(name).transform.localPosition, new Vector3(x, y, 0)) < 0.01f;
        }

        static void DragOn(string item, string target)
        {
            Assert.True(Player.Drag(Find(item), Find(target).transform.position, 3), item + " can't be touched");
        }

        static void Loads(int n, params string[] keys)
        {
            // Waits at most 1 s for LoadingScene to become active; each key given must then be
            // saved as 1.
            Assert.True(Player.RunUntil(() => Active == "LoadingScene", 1f));
            AssertLS(n);
            foreach (string k in keys)
            {
                Assert.Equal(1, PlayerPrefs.GetInt(k));
            }
        }

        /// <summary>The scene script, the objects its sources find, and the effects' objects.</summary>
        static T Open<T>(string scene, System.Action build, params string[] sources) where T : Component
        {
            T s = null;
            Scene(scene, () =>
            {
                s = Script<T>();
                // Append adds the script's own source and "ralsanix/elnerex" after the given
                // sources, so all their names exist before build moves or hides them; one frame
                // then passes before the script is returned.
                foreach (string src in sources.Append(typeof(T).Name).Append("ralsanix/elnerex"))
                {
                    ObjsOf(src);
                }
                build();
            });
            Player.Frame();
            return s;
        }

        /// <summary>The basket coming in with its trigger "bin", and the garbage round it.</summary>
        static void Basket<T>(int garbage) where T : Component
        {
            Put("Basket", 0, -6);
            // The bin is a child of the basket at local (0, 0), so it follows the basket, and it
            // carries the collider component T as a trigger.
            Obj("bin", Find("Basket")).AddComponent<T>().GetComponent<BoxCollider>().isTrigger = true;
            Put("Position", -6, -4);
            for (int i = 0; i < garbage; i++)
            {
                // Garbage i sits at x -5 + 2 (i mod 6), the first six at y 2 and the rest at y 4,
                // so garbage11 starts at (5, 4).
                GameObject g = Put("garbage" + i, -5 + 2 * (i % 6), i < 6 ? 2 : 4);
                g.tag = "pollGarbage";
                g.AddComponent<Drag>();
            }
        }

        static readonly string[] Pairs = { "Garden", "Receiption", "Pool", "Room", "Kitchen_Cleaning", "Kitchen_Making" };
        /// <summary>
        /// Pairs and Done run in parallel: Pairs[j] names the board field holding task j's object,
        /// Done[j] is both its progress key and, after "Ok_", its tick field; tasks go in pairs, j
        /// / 2.
        /// </summary>
        static readonly string[] Done = { "garden", "receiption", "pool", "room", "kitchen_cl", "kitchen_making" };

        static SelectionScene_HOTEL_Cleaning Board()
        {
            return Open<SelectionScene_HOTEL_Cleaning>("SelectionScene_HOTEL_Cleaning", () =>
            {
                Put("Home_Btn", 0, -6);
                Hide("Indication", "Receiption_Text", "Room_Text", "Making_Text");
                SelectionScene_HOTEL_Cleaning s = Find("Script").GetComponent<SelectionScene_HOTEL_Cleaning>();
                // Each public GameObject field gets its own new inactive object named after the
                // field, so activeSelf shows what the script switched on.
                foreach (var f in s.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
                {
                    GameObject go = Obj(f.Name);
                    go.SetActive(false);
                    f.SetValue(s, go);
                }
            });
        }

        [Fact]
        public void TaskBoardShowsTodaysPairTicksTheDoneOnesAndHomeClearsProgress()
        {
            string[] tasks = { "Garden_Scene", "Reception_Scene", "Pool_Scene", "Room_Scene", "Kitchen_Clean_Scene", "Kitchen_Making_Scene" };
            // Parallel to Pairs: the handler each task's button sends and the LS number it must
            // choose.
            int[] scenes = { 12, 17, 15, 16, 13, 14 };
            for (int i = 0; i < 6; i++)
            {
                // done is 0 for i 0 and 1, 2 for i 2 and 3, and 4 for i 4 and 5, so each pair is
                // tried with the pairs before it finished and saved.
                int done = i / 2 * 2;
                PlayerPrefs.DeleteAll();
                for (int k = 0; k < done; k++)
                {
                    PlayerPrefs.SetInt("scene_" + (k + 1), 1);
                    PlayerPrefs.SetInt(Done[k], 1);
                }
                SelectionScene_HOTEL_Cleaning s = Board();
                // Indication must show within 9 s only while nothing is done.
                Assert.True(done > 0 || Player.RunUntil(() => Shown("Indication"), 9f));
                Press(s, "task", "Order_Display");
                // The text is picked by done / 2: Receiption_Text with nothing done, Room_Text
                // after two, Making_Text after four.
                Assert.True(Player.RunUntil(() => Shown(new[] { "Receiption_Text", "Room_Text", "Making_Text" }[done / 2]), 6f));
                for (int j = 0; j < 6; j++)
                {
                    // Only today's pair is active and only the done tasks are ticked: with done 2,
                    // Pool and Room are active, and Ok_garden and Ok_receiption.
                    Assert.True((j / 2 == done / 2) == ((GameObject)s.GetType().GetField(Pairs[j]).GetValue(s)).activeSelf, Pairs[j]);
                    Assert.True((j < done) == ((GameObject)s.GetType().GetField("Ok_" + Done[j]).GetValue(s)).activeSelf, Done[j]);
                }
                Assert.True(At("Home_Btn", 0, -6));
                // The particle system is fetched before the press and must be playing once the
                // task's scene is chosen.
                ParticleSystem effect = Find("particles_set_1").GetComponent<ParticleSystem>();
                Press(s, Pairs[i], tasks[i]);
                Loads(scenes[i]);
                Assert.True(effect.isPlaying);
            }

            // Home_Btn_2 is called directly and must choose LS 30.
            Board().Home_Btn_2();
            Loads(30);

            foreach (string k in Done)
            {
                PlayerPrefs.SetInt(k, 1);
            }
            SelectionScene_HOTEL_Cleaning board = Board();
            // With every Done key set, Home_Btn must move from (0, -6) to (0, -1.99) within 3 s;
            // pressing it chooses LS 30 and must remove every Done key.
            Assert.True(Player.RunUntil(() => At("Home_Btn", 0, -1.99f), 3f));
            Press(board, "Home_Btn", "Home_Btn");
            Loads(30);
            Assert.DoesNotContain(Done, PlayerPrefs.HasKey);
        }

        static GardenScene Garden()
        {
            GardenScene s = Open<GardenScene>("GardenScene", () =>
            {
                // Twelve pieces round the basket; the broom carries both the collider and Drag,
                // and the dust is a trigger.
                Basket<Basket_Collider_Garden>(12);
                Put("borm", -7, -2.45f).AddComponent<Basket_Collider_Garden>().gameObject.AddComponent<Drag>();
                Put("dust", 5, -4, true);
                Hide("kids", "ballons", "Girls", "table_a", "food_a");
            }, "Basket_Collider_Garden");
            // The basket must come in to (0, 0) within 2 s before anything is dragged.
            Assert.True(Player.RunUntil(() => At("Basket", 0, 0), 2f));
            return s;
        }

        [Fact]
        public void GardenGarbageIntoTheBinThenBroomThenDecorationsThenNext()
        {
            GardenScene s = Garden();
            for (int i = 0; i < 12; i++)
            {
                DragOn("garbage" + i, "bin");
            }
            Assert.True(Player.RunUntil(() => At("borm", 4.19f, -1.76f), 4f));
            Assert.True(At("Basket", 0, -6));
            Assert.False(Shown("Basket_H"));

            int strokes = 0;
            // strokes rises only while the box is on, so it ends as the number of strokes made: a
            // dust fading on the third stroke leaves 3, and one still on after ten leaves 11 and
            // fails.
            while (Find("dust").GetComponent<BoxCollider>().enabled && strokes++ < 10)
            {
                DragOn("borm", "dust");
                Player.Run(0.2f);
            }
            Assert.True(strokes > 1 && strokes <= 10, "dust faded after " + strokes);
            // The broom goes back to its start and Ballon_Btn comes in.
            Assert.True(Player.RunUntil(() => At("Ballon_Btn", 3.83f, 0.6f) && At("borm", -7, -2.45f), 1.5f));

            string[] buttons = { "Ballon_Btn", "Girls_Btn", "Table_Btn", "Food_Btn", "next" };
            string[] shows = { "ballons", "Girls", "table_a", "food_a" };
            for (int i = 0; i < 4; i++)
            {
                // Each button stays away from (3.83, 0.6) until the one before is pressed, then
                // arrives within 1.5 s with its decoration shown.
                Assert.False(At(buttons[i + 1], 3.83f, 0.6f));
                Press(s, buttons[i], buttons[i]);
                Assert.True(Player.RunUntil(() => At(buttons[i + 1], 3.83f, 0.6f), 1.5f));
                Assert.True(Shown(shows[i]));
            }
            Press(s, "next", "Next_Btn");
            Loads(11, "scene_1", "garden");
        }

        [Fact]
        public void OnlyGarbageDroppedOnTheBinCounts()
        {
            Garden();
            for (int i = 0; i < 11; i++)
            {
                DragOn("garbage" + i, "bin");
            }
            // (1.6, 0) is off the bin, which sits at the basket's (0, 0); the broom is then
            // dropped on the bin as well.
            Assert.True(Player.Drag(Find("garbage11"), new Vector3(1.6f, 0, 0)));
            DragOn("borm", "bin");
            Player.Run(3f);
            // After 3 s neither counted: the basket stays, the broom is back at its start,
            // Basket_H shows and garbage11 is back at (5, 4).
            Assert.True(At("Basket", 0, 0) && At("borm", -7, -2.45f) && Shown("Basket_H"));
            Assert.True(At("garbage11", 5, 4));
            DragOn("garbage11", "bin");
            Assert.True(Player.RunUntil(() => At("Basket", 0, -6), 4f));
        }

        static readonly string[] Items = { "tree", "Scenery", "vast", "telephone", "fileontable", "fileontable_left", "Lamp", "Globe", "PencilBox", "Purse", "Clock", "Key" };
        /// <summary>
        /// Read two at a time: item i must end at (Spots[2 i], Spots[2 i + 1]), so tree at (3.91,
        /// 0.51) and Key at (3.22, 2.05).
        /// </summary>
        static readonly float[] Spots = { 3.91f, .51f, -2.41f, 1.85f, -2.66f, -.31f, -1.09f, 1.14f, .05f, 1.11f, -1.87f, 1.11f, -4.27f, 2.18f, -3.62f, 2.18f, 1.29f, 1.24f, 1.83f, 1.33f, 2f, 2.1f, 3.22f, 2.05f };

        static ReceptionCleaning Reception()
        {
            return Open<ReceptionCleaning>("ReceptionCleaning", () =>
            {
                for (int i = 0; i < 12; i++)
                {
                    // Items stand on y -4.4 from x -6.6 in steps of 1.2, so Scenery starts at -5.4
                    // and Key at 6.6; item i's place is tree_b (i).
                    Put(Items[i], -6.6f + 1.2f * i, -4.4f).AddComponent<Drag>();
                    Put("tree_b (" + i + ")", -5 + 2 * (i % 6), i < 6 ? 3.5f : 1.5f, true).AddComponent<Reception_Collider>();
                }
                for (int i = 0; i < 8; i++)
                {
                    GameObject paper = Put("paper" + i, -6 + 1.2f * i, -3.2f);
                    paper.tag = "dustbin";
                    paper.AddComponent<Drag>();
                }
                Put("dustbin_col", 6, -1.5f, true).AddComponent<Reception_Collider>();
                Put("Cleaning_tool", 7, -3.5f).AddComponent<Cleaning_Coll>().gameObject.AddComponent<Drag>();
                Put("dust", -2, 0, true);
                Put("mud", -2, -2, true);
                Put("Buttons", 0, -8);
                Put("Dustabin", 0, -8);
            }, "Reception_collider", "Cleaning_Coll");
        }

        static bool Faded(string name)
        {
            // A sprite counts as faded once its alpha is 0 or below.
            return Find(name).GetComponent<SpriteRenderer>().color.a <= 0;
        }

        [Fact]
        public void ReceptionItemsToTheirPlacesDustbinThenToolRubsDustAndMudThenNext()
        {
            ReceptionCleaning s = Reception();
            for (int i = 0; i < 12; i++)
            {
                DragOn(Items[i], "tree_b (" + i + ")");
                // count rises by one on each right drop, with no time run in between.
                Assert.Equal(i + 1, s.count);
            }
            Player.Run(1.1f);
            for (int i = 0; i < 12; i++)
            {
                Assert.True(At(Items[i], Spots[2 * i], Spots[2 * i + 1]), Items[i] + " is not in its place");
            }
            for (int i = 0; i < 8; i++)
            {
                // Buttons stays away from (0, 0) until all eight papers are in; Dustabin then
                // comes to (0, -2).
                Assert.False(At("Buttons", 0, 0));
                DragOn("paper" + i, "dustbin_col");
            }
            Assert.True(Player.RunUntil(() => At("Buttons", 0, 0) && At("Dustabin", 0, -2), 2f));

            Press(s, "Cleaning_btn", "Cleaning_Btn");
            Assert.True(Player.RunUntil(() => At("Cleaning_tool", 3.6f, -1.5f), 2f));
            foreach (string dirt in new[] { "dust", "mud" })
            {
                for (int n = 0; n < 10 && !Faded(dirt); n++)
                {
                    // next must not appear before any stroke; after both fade it arrives with the
                    // tool back at (6.7, -1.5).
                    Assert.False(At("next", 0, -2.41f));
                    DragOn("Cleaning_tool", dirt);
                }
                Assert.True(Faded(dirt), dirt + " never faded");
            }
            Assert.True(Player.RunUntil(() => At("next", 0, -2.41f) && At("Cleaning_tool", 6.7f, -1.5f), 1.5f));
            Press(s, "next", "Next_Btn");
            Loads(11, "scene_2", "receiption");
        }

        [Fact]
        public void AnItemOnAnotherPlaceOrInTheDustbinIsNotCounted()
        {
            ReceptionCleaning s = Reception();
            DragOn("Scenery", "tree_b (0)");
            DragOn("Key", "dustbin_col");
            Player.Run(1.1f);
            // Neither wrong drop counts: count and the dustbin's countt stay 0, both items go back
            // to their starts and the place's box stays on for the right item.
            Assert.Equal(0, s.count);
            Assert.Equal(0, Find("dustbin_col").GetComponent<Reception_Collider>().countt);
            Assert.True(At("Scenery", -5.4f, -4.4f) && At("Key", 6.6f, -4.4f));
            Assert.True(Find("tree_b (0)").GetComponent<BoxCollider>().enabled);
            DragOn("tree", "tree_b (0)");
            Assert.Equal(1, s.count);
        }

        [Fact]
        public void PoolGarbageThenRingOkJuiceThenNext()
        {
            // Four distinct sprites, so Assert.Same can tell which one Ring_1 shows.
            Sprite[] rings = { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
            PoolScene s = Open<PoolScene>("PoolScene", () =>
            {
                Basket<Basket_Collider>(7);
                Put("Poll_Grid", 9, 0);
                Put("Ok_Btn", 2.59f, -4.59f);
                Hide("Ring_1");
                PoolScene p = Find("Script").GetComponent<PoolScene>();
                p.ring = rings;
                p.Juice = Obj("Juice");
                for (int i = 1; i <= 4; i++)
                {
                    // juice1 to juice4 are children of Juice.
                    Obj("juice" + i, p.Juice);
                    Obj("Ring_Btn (" + i + ")");
                    Obj("Juice_Btn (" + i + ")");
                }
            }, "Basket_Collider");
            Assert.True(Player.RunUntil(() => At("Basket", 0, 0), 2f));
            for (int i = 0; i < 7; i++)
            {
                Assert.False(At("Poll_Grid", 4.14f, 0));
                DragOn("garbage" + i, "bin");
            }
            Assert.True(Player.RunUntil(() => At("Poll_Grid", 4.14f, 0) && At("Basket", 0, -6), 4f));

            // The value is one-based: ring 3 must show rings[2].
            Press(s, "Ring_Btn (3)", "Ring_Btn", 3);
            // Ok_Btn rises from -4.59 to -2.51 once a ring is picked.
            Assert.True(Player.RunUntil(() => At("Ok_Btn", 2.59f, -2.51f), 1.5f));
            Assert.True(Shown("Ring_1"));
            Assert.Same(rings[2], Find("Ring_1").GetComponent<SpriteRenderer>().sprite);
            Press(s, "Ok_Btn", "Ok_Btn");
            Assert.True(Player.RunUntil(() => At("Juice_Grid", 4.1f, 0) && At("Poll_Grid", 7, 0), 1.5f));
            foreach (int n in new[] { 2, 4 })
            {
                // Each press leaves just juice n shown, so pressing 4 after 2 hides juice2 again.
                Press(s, "Juice_Btn (" + n + ")", "Juice_Btn", n);
                Player.Run(0.15f);
                for (int i = 1; i <= 4; i++)
                {
                    Assert.Equal(i == n, Shown("juice" + i));
                }
            }
            Assert.True(Player.RunUntil(() => At("next", 2.59f, -2.51f), 1.5f));
            Press(s, "next", "Next_Btn");
            // The next press must save scene_3 and pool and choose LS 11.
            Loads(11, "scene_3", "pool");
        }
    }
}
