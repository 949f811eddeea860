/*
 * Hotel cleaning, the tasks: Room_Cleaning, Kitchen_Scene and Making_Scene, with their colliders
 * and the Drag component on every dragged tool and item.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test builds its scene in code inside the Scene callback, plays it through by drops,
    /// strokes and presses, and waits on the positions and states the scene script moves things to,
    /// ending on the saved progress keys and LS 11.
    /// </summary>
    public class HotelTasksTests : Host
    {
        /// <summary>A drop target: a trigger box at (x, y).</summary>
        static GameObject Spot(string name, float x, float y, string tag = "Untagged", bool on = true)
        {
            GameObject go = Obj(name, x, y);
            go.tag = tag;
            // Obj has already added the BoxCollider, so it is fetched and made a trigger; with on
            // false the box starts switched off.
            go.GetComponent<BoxCollider>().isTrigger = true;
            go.GetComponent<BoxCollider>().enabled = on;
            return go;
        }

        /// <summary>Something the player drags.</summary>
        static GameObject Item(string name, float x, float y, string tag = "Untagged", bool on = true)
        {
            GameObject go = Obj(name, x, y);
            go.tag = tag;
            // Unlike a Spot, the box stays a plain collider and Drag is added on top of Obj's kit;
            // with on false it starts off, as the room's sixteen things do until the bed is
            // mended.
            go.AddComponent<Drag>();
            go.GetComponent<BoxCollider>().enabled = on;
            return go;
        }

        /// <summary>Drags the item onto the target, then gives the target's answer its 0.1 s.</summary>
        static void Drop(GameObject item, GameObject target)
        {
            // When Player.Drag returns false, the assertion fails with the item's name; the 2 is
            // passed to Player.Drag as it stands.
            Assert.True(Player.Drag(item, target.transform.position, 2), item.name + " can't be touched");
            Player.Run(0.1f);
        }

        /// <summary>Strokes the tool over the spot until it fades (the code then switches its box off).</summary>
        static void Rub(GameObject tool, GameObject spot)
        {
            // At most ten strokes: the loop stops once the spot's box is off, so a spot that fades
            // on the third stroke takes three drops, and one still on after the tenth fails the
            // assertion below.
            for (int i = 0; i < 10 && spot.GetComponent<BoxCollider>().enabled; i++)
            {
                Drop(tool, spot);
            }
            Assert.False(spot.GetComponent<BoxCollider>().enabled, spot.name + " did not fade");
        }

        static void Wait(Func<bool> condition, float seconds = 6f)
        {
            // The default limit is 6 s; slower steps pass more, such as 20 s for the bed, 15 s for
            // the sponge and 190 s for the kitchen's mixture button.
            Assert.True(Player.RunUntil(condition, seconds));
        }

        static bool At(string name, float x, float y)
        {
            Vector3 p = Find(name).transform.localPosition;
            // Compares localPosition, so for a child object the numbers are relative to its
            // parent; x and y must each be within 0.01 and z is not looked at.
            return Mathf.Abs(p.x - x) < 0.01f && Mathf.Abs(p.y - y) < 0.01f;
        }

        static void Sprites(bool on, params string[] names)
        {
            foreach (string n in names)
            {
                Find(n).GetComponent<SpriteRenderer>().enabled = on;
            }
        }

        static void Buttons(bool on, params string[] names)
        {
            foreach (string n in names)
            {
                Find(n).GetComponent<tk2dButton>().enabled = on;
            }
        }

        [Fact]
        public void RoomFromWoodAndHammerToNextGivesLS11()
        {
            Room_Cleaning s = null;
            GameObject black = null, vacuum = null, cloth = null, stick = null;
            GameObject[] items = new GameObject[16], slots = new GameObject[16];
            GameObject[] papers = new GameObject[7], muds = new GameObject[5], nets = new GameObject[2];
            Scene("Room_Cleaning", () =>
            {
                for (int i = 0; i < 16; i++)
                {
                    // Thing i is named i + 1 and its slot i + 1 + "c", both in the column x = -12
                    // + 1.5 i: thing 1 and slot 1c at x -12, thing 16 and slot 16c at x 10.5, the
                    // things at y -1 and the slots at y 3.
                    items[i] = Item((i + 1).ToString(), -12 + 1.5f * i, -1, on: false);
                    slots[i] = Spot(i + 1 + "c", -12 + 1.5f * i, 3);
                    slots[i].AddComponent<RoomCleaner_Collider>();
                    // Slots start with their sprite hidden; the loop further down expects a slot's
                    // sprite to show and its thing's to hide once the right thing lands on it.
                    slots[i].GetComponent<SpriteRenderer>().enabled = false;
                }
                for (int i = 0; i < 7; i++)
                {
                    // Papers tagged "1" and muds tagged "mud" start with their boxes off, 3 apart:
                    // papers from x -9 to 9 at y -5, muds from x -8 to 4 at y 6.
                    papers[i] = Spot("paper_" + (i + 1), -9 + 3 * i, -5, "1", false);
                }
                for (int i = 0; i < 5; i++)
                {
                    muds[i] = Spot("dust_" + (i + 1), -8 + 3 * i, 6, "mud", false);
                }
                nets[0] = Spot("net_1", -4, -8, "net");
                nets[1] = Spot("net_2", 4, -8, "net");
                // The vacuum and cloth are built without Drag; the cloth must gain one after
                // Cloth_Btn, while the dusting stick is draggable from the start.
                vacuum = Obj("Vacume_t", 0, -8);
                cloth = Obj("Cloth_t", 12, -2.32f);
                stick = Item("Dustingstick_t", 12, -5);
                foreach (GameObject tool in new[] { vacuum, cloth, stick })
                {
                    tool.AddComponent<Vacume_Collider>();
                }
                black = Obj("Black_Bg");
                // The script's fields are filled before ObjsOf runs, and ObjsOf only makes names
                // not yet in the scene, so the objects built above are kept rather than
                // duplicated.
                s = Script<Room_Cleaning>();
                s.distrub_Things = items;
                s.Black_Bg = black;
                ObjsOf("Room_Cleaning");
                ObjsOf("RoomCleaner_Collider");
                ObjsOf("Vacume_Collider");
                ObjsOf("ralsanix/elnerex");
                // ObjsOf makes bed and bed-sheet with their sprites showing; they are hidden here
                // because mending the bed must show them again.
                Sprites(false, "bed", "bed-sheet");
            });
            Player.Frames(2);
            // The things can't be touched before the bed is mended.
            Assert.False(Player.Drag(items[0], slots[0].transform.position));
            // The hammer button is pressed only once it has come to (0, -1.74), and the black
            // background going inactive within 20 s is the sign that the bed is mended.
            Press(s, "Wood_Btn", "Wood_Btn");
            Wait(() => At("Hammer_Btn", 0, -1.74f));
            Press(s, "Hammer_Btn", "Hammer_Btn");
            Wait(() => !black.activeSelf, 20f);
            Assert.True(Shown("bed") && Shown("bed-sheet") && !Shown("bed_c"));
            // A thing dropped on another's slot does not count and stays.
            Drop(items[0], slots[1]);
            Assert.Equal(0, s.count);
            Assert.True(items[0].GetComponent<SpriteRenderer>().enabled && slots[1].GetComponent<BoxCollider>().enabled);
            for (int i = 0; i < 16; i++)
            {
                Drop(items[i], slots[i]);
                // Each right drop shows its slot's sprite and hides the thing's; count rises only
                // on these drops, so it reaches 16 after the last.
                Assert.True(slots[i].GetComponent<SpriteRenderer>().enabled && !items[i].GetComponent<SpriteRenderer>().enabled);
            }
            Assert.Equal(16, s.count);
            // The vacuum button is pressed once it reaches (3.8, -2.49), and 0.2 s pass before the
            // vacuum is moved over the papers.
            Wait(() => At("Vacume_Btn", 3.8f, -2.49f));
            Press(s, "Vacume_Btn", "Vacume_Btn");
            Player.Run(0.2f);
            foreach (GameObject p in papers)
            {
                // Its animation takes the vacuum over each paper.
                vacuum.transform.position = p.transform.position;
                Player.Run(0.12f);
                Assert.False(p.GetComponent<SpriteRenderer>().enabled);
            }
            Wait(() => At("Shower_Btn", 3.8f, -2.49f));
            Press(s, "Shower_Btn", "Shower_Btn");
            Wait(() => At("Cloth_Btn", 3.6f, -2.45f));
            Press(s, "Cloth_Btn", "Cloth_Btn");
            // The cloth's Drag appears only after Cloth_Btn; until then it can't be stroked over
            // the five muds.
            Wait(() => cloth.GetComponent<Drag>() != null);
            foreach (GameObject m in muds)
            {
                Rub(cloth, m);
            }
            // The dusting stick arriving at (3.59, -2.22) comes before its strokes; each net takes
            // strokes until its box goes off.
            Wait(() => At("Dustingstick_t", 3.59f, -2.22f));
            foreach (GameObject n in nets)
            {
                Rub(stick, n);
            }
            Wait(() => At("next", 0f, -2.5f));
            Press(s, "next", "Next_Btn");
            Player.Run(0.2f);
            // The next press must save scene_4 and room as 1 and choose LoadingScene with scene
            // number 11.
            Assert.Equal(1, PlayerPrefs.GetInt("scene_4"));
            Assert.Equal(1, PlayerPrefs.GetInt("room"));
            AssertLS(11);
        }

        [Fact]
        public void KitchenFromGarbageToWasherGivesLS11()
        {
            Kitchen_Scene s = null;
            // The garbage goes into "bin", the broom "borm" rubs the mud and the cloth four dusts;
            // then on the washing side the liquid goes onto "drop", the sponge wipes five spots,
            // the mixture runs twice and five pots go into "w_front".
            GameObject bin = null, broom = null, mud = null, cloth = null, liquid = null, drop = null, sponge = null, washer = null;
            GameObject[] garbage = new GameObject[15], dusts = new GameObject[4];
            GameObject[] spots = new GameObject[5], pots = new GameObject[5];
            Scene("Kitchen_Scene", () =>
            {
                bin = Spot("bin", 0, 3);
                for (int i = 0; i < 15; i++)
                {
                    // Fifteen pieces tagged pollGarbage along y -3, from x -10.5 to 10.5 in steps
                    // of 1.5.
                    garbage[i] = Item("garbage_" + i, -10.5f + 1.5f * i, -3, "pollGarbage");
                }
                // Broom and cloth start at x 20; the waits below expect the script to bring them
                // to x 4.19 and 1.76.
                broom = Item("borm", 20, -1.76f);
                mud = Spot("mud", 6, 5, "mud");
                cloth = Item("Cloth_T", 20, -2.16f);
                for (int i = 0; i < 4; i++)
                {
                    dusts[i] = Spot("dust_" + i, -7.5f + 3 * i, -6, "dust");
                }
                foreach (GameObject g in new[] { bin, broom, cloth })
                {
                    g.AddComponent<Basket_Collider_Kitchen>();
                }
                // The washing side, where the camera goes.
                liquid = Item("Liquid", 13, -4);
                drop = Spot("drop", 10, -6, "drop");
                sponge = Obj("Spongue", 13, 1);
                liquid.AddComponent<Wash_Part_Collider>();
                sponge.AddComponent<Wash_Part_Collider>();
                for (int i = 0; i < 5; i++)
                {
                    // Spots and pots share the columns x = 8 + 2 i, from 8 to 16, the spots at y 4
                    // and the pots, tagged wash_pot, at y -10.
                    spots[i] = Spot("wash_dust_" + i, 8 + 2 * i, 4, "dust");
                    pots[i] = Obj("pot_" + (i + 1), 8 + 2 * i, -10);
                    pots[i].tag = "wash_pot";
                }
                washer = Spot("w_front", 12, -7);
                washer.AddComponent<Wash_Basket_Collider>();
                // i runs from 0 to 58 inclusive, making 59 objects "drop (0)" to "drop (58)" with
                // their boxes off; only drop (0) is checked, hidden after the first mixture press.
                for (int i = 0; i <= 58; i++)
                {
                    Obj("drop (" + i + ")").GetComponent<BoxCollider>().enabled = false;
                }
                s = Script<Kitchen_Scene>();
                ObjsOf("Kitchen_Scene");
                ObjsOf("Basket_Collider_Kitchen");
                ObjsOf("Wash_Part_Collider");
                ObjsOf("Wash_Basket_Collider");
                ObjsOf("ralsanix/elnerex");
                // Both buttons start disabled so the waits below can see the script enable them.
                Buttons(false, "Cloth_Btn", "Mixture_Btn");
            });
            Player.Frames(2);
            foreach (GameObject g in garbage)
            {
                Drop(g, bin);
            }
            Wait(() => At("borm", 4.19f, -1.76f));
            Assert.True(At("Basket", 0, -6) && !Shown("Basket_H"));
            Rub(broom, mud);
            Wait(() => At("Grid", 4.21f, -0.6f));
            Press(s, "Shower_Btn", "Shower_Btn");
            Wait(() => Enabled("Cloth_Btn"));
            Press(s, "Cloth_Btn", "Cloth_Btn");
            Wait(() => At("Cloth_T", 1.76f, -2.16f));
            foreach (GameObject d in dusts)
            {
                Rub(cloth, d);
            }
            Wait(() => At("next", 3.22f, -2.4f));
            Press(s, "next", "Next_Btn");
            // The next press must move tk2dCamera to x 9.6, the washing side, where Mixture_Btn is
            // still off.
            Wait(() => At("tk2dCamera", 9.6f, 0));
            Assert.False(Enabled("Mixture_Btn"));
            Drop(liquid, drop);
            Wait(() => sponge.GetComponent<Drag>() != null, 15f);
            // The sponge gains Drag within 15 s of the liquid's drop, and drop_1 and drop_2 must
            // then show.
            Assert.True(Shown("drop_1") && Shown("drop_2"));
            // One spot is not enough: the button comes once all five are wiped and the drops are in.
            Rub(sponge, spots[0]);
            Player.Run(4f);
            Assert.False(Enabled("Mixture_Btn"));
            for (int i = 1; i < 5; i++)
            {
                Rub(sponge, spots[i]);
            }
            Wait(() => Enabled("Mixture_Btn"), 190f);
            Press(s, "Mixture_Btn", "Mixture_Btn");
            // After the first press the button must be enabled again, with drop (0) hidden, before
            // the second press.
            Player.Run(0.2f);
            Wait(() => Enabled("Mixture_Btn"));
            Assert.False(Shown("drop (0)"));
            Press(s, "Mixture_Btn", "Mixture_Btn");
            Wait(() => pots[4].GetComponent<Drag>() != null);
            foreach (GameObject p in pots)
            {
                Drop(p, washer);
            }
            Wait(() => At("next_2", 9.06f, -1.52f));
            // next_2 sends the handler Next_Btn_2, which must save scene_5 and kitchen_cl and
            // choose LS 11.
            Press(s, "next_2", "Next_Btn_2");
            Player.Run(0.2f);
            Assert.Equal(1, PlayerPrefs.GetInt("scene_5"));
            Assert.Equal(1, PlayerPrefs.GetInt("kitchen_cl"));
            AssertLS(11);
        }

        [Fact]
        public void MakingFromStoveToIceCreamBackToTheBoardLS11()
        {
            Making_Scene s = null;
            GameObject stove = null, bun = null, machine = null, oil = null, beef = null, ketchup = null;
            // layers and built run in parallel: dropping layers[i] on the bun must show built[i]
            // and hide layers[i], from the beef first to C_1 last.
            string[] layers = { "beef_ready_stove", "Cheeze_1", "T_1", "S_1", "C_1" };
            string[] built = { "beef_On_burger", "cheeze_On_burger", "tomato_On_burger", "salad_On_burger", "cocumber_On_burger" };
            // Each cup is named taste + "_cup" and tagged with its taste; the machine must then
            // show taste.ToLower() + "_m", so "Snick" maps to snick_m.
            string[] tastes = { "cherry", "strawberry", "Snick", "chocolate" };
            Player.BuildScenes.Add("LoadingScene");
            Scene("Making_Scene", () =>
            {
                s = Script<Making_Scene>();
                // The bun is at once the script's Burger and a drop target carrying Ready_Plates.
                s.Burger = bun = Spot("Burger", -3, -3.5f);
                bun.AddComponent<Ready_Plates>();
                s.Plate_Burger = Obj("Plate_Burger");
                s.Stove_Burger = Obj("Stove_Burger");
                stove = Spot("Stove", 3, -3);
                stove.AddComponent<Stove_Collider>();
                // The stove is a child of Stove_Burger, so it is active in the hierarchy only
                // while Stove_Burger is.
                stove.transform.SetParent(s.Stove_Burger.transform);
                oil = Item("oil_jug", 6, -3);
                beef = Item("beef_on_Plate", 0, 0);
                // The beef sits at local (0, 0) in plate_simple, which starts at x 15.84 and must
                // come to -3.23 after the oil.
                beef.transform.SetParent(Obj("plate_simple", 15.84f, -1.21f).transform, false);
                for (int i = 0; i < 5; i++)
                {
                    // Only beef_ready_stove starts with its box on, at (3, -1.5); the other four
                    // wait at x -6 with y -2.5, -4, -5.5 and -7.
                    Item(layers[i], i == 0 ? 3 : -6, i == 0 ? -1.5f : -1 - 1.5f * i, on: i == 0);
                }
                ketchup = Item("Ketchup", 12, -0.87f);
                machine = Spot("Ice_Machine", 6, 3);
                machine.AddComponent<Ice_Cream_Machine>();
                for (int i = 0; i < 4; i++)
                {
                    Item(tastes[i] + "_cup", 9, 1.5f + 1.5f * i, tastes[i]);
                }
                Obj("Ready_Items", 16, 0);
                ObjsOf("Making_Scene");
                ObjsOf("Stove_Collider");
                ObjsOf("Ready_Plates");
                ObjsOf("Ice_Cream_Machine");
                ObjsOf("ralsanix/elnerex");
                Buttons(false, "on", "off", "liver");
                Sprites(false, "beef_ready_stove", "beef_simple_stove", "ketchup_On_burger", "cherry_m", "strawberry_m", "snick_m", "chocolate_m");
                Sprites(false, built);
                foreach (GameObject g in new[] { bun, s.Plate_Burger, s.Stove_Burger })
                {
                    // Burger, Plate_Burger and Stove_Burger start inactive; on this first visit
                    // the script must switch all three on.
                    g.SetActive(false);
                }
            });
            Player.Frames(2);
            Assert.True(bun.activeSelf && s.Plate_Burger.activeSelf && stove.activeInHierarchy);
            Drop(oil, stove);
            Wait(() => At("plate_simple", -3.23f, -1.21f));
            Assert.False(Enabled("on"));
            Drop(beef, stove);
            // Dropping the beef on the stove must enable "on", show beef_simple_stove and hide the
            // plate's beef.
            Assert.True(Enabled("on") && Shown("beef_simple_stove") && !beef.GetComponent<SpriteRenderer>().enabled);
            Press(s, "on", "Stove_On");
            Wait(() => Enabled("off"));
            Assert.True(Shown("beef_ready_stove") && !Shown("beef_simple_stove"));
            Press(s, "off", "Stove_Off");
            Wait(() => At("Ready_Items", 0, 0));
            // Out of order: the cheese can't be taken before the beef is on the bun.
            Assert.False(Player.Drag(Find("Cheeze_1"), bun.transform.position));
            for (int i = 0; i < 5; i++)
            {
                Drop(Find(layers[i]), bun);
                Assert.True(Shown(built[i]) && !Shown(layers[i]));
            }
            Wait(() => At("Ketchup", 3.46f, -0.87f));
            // The ketchup goes on only after it reaches (3.46, -0.87); the camera then moves to x
            // 9.6.
            Drop(ketchup, bun);
            Wait(() => Shown("ketchup_On_burger"));
            Wait(() => At("tk2dCamera", 9.6f, 0));
            for (int i = 0; i < 4; i++)
            {
                // "liver" stays disabled until the fourth cup is in, and is enabled right after
                // it.
                Assert.False(Enabled("liver"));
                Drop(Find(tastes[i] + "_cup"), machine);
                Assert.True(Shown(tastes[i].ToLower() + "_m"));
            }
            Assert.True(Enabled("liver"));
            Press(s, "liver", "Lever_Btn");
            Wait(() => At("next", 9.79f, -2.01f));
            Press(s, "next", "Next_Btn");
            Player.Run(0.2f);
            Assert.Equal(1, PlayerPrefs.GetInt("scene_6"));
            Assert.Equal(1, PlayerPrefs.GetInt("kitchen_making"));
            AssertLS(11);

            // Later visits draw the other dishes: each comes with its own plate, the sauce with its stove.
            bool[] seen = new bool[3];
            // Twelve fresh visits, each starting with all eight dish objects inactive.
            for (int n = 0; n < 12; n++)
            {
                GameObject[] dish = null;
                Scene("Making_Scene", () =>
                {
                    s = Script<Making_Scene>();
                    dish = new[] { s.Burger = Obj("Burger"), s.Sandwich = Obj("Sandwich"), s.Soose = Obj("Soose"),
                        s.Plate_Burger = Obj("Plate_Burger"), s.Plate_Sandwich = Obj("Plate_Sandwich"), s.Plate_Soose = Obj("Plate_Soose"),
                        s.Stove_Burger = Obj("Stove_Burger"), s.Stove_Soose = Obj("Stove_Soose") };
                    Array.ForEach(dish, g => g.SetActive(false));
                });
                Player.Frame();
                // d is the index of the first active object: 0 Burger, 1 Sandwich, 2 Soose; if
                // none is active, d is -1 and seen[d] throws, failing the test.
                int d = Array.FindIndex(dish, g => g.activeSelf);
                seen[d] = true;
                // For d = 1 the pattern is Sandwich, Plate_Sandwich and Stove_Burger active and
                // the rest inactive; for d = 2 it is Soose, Plate_Soose and Stove_Soose.
                Assert.Equal(new[] { d == 0, d == 1, d == 2, d == 0, d == 1, d == 2, d < 2, d == 2 }, Array.ConvertAll(dish, g => g.activeSelf));
            }
            // Each of the three dishes must turn up at least once in the twelve visits.
            Assert.All(seen, Assert.True);
        }
    }
}
