/*
 * Kids' tasks: scene55 with collider_plate, scene6_dressup, colliderScript1, Eyes_Lashes_Collider,
 * Drag and Drag1.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Drives five Kids' tasks through simulated play. Each test builds its scene inside Scene's
    /// setup callback, parking objects off view and switching off colliders and sprites so that
    /// only the behaviour under test can change them. It then calls Player.Frame once and steers
    /// the scene with drags, taps, presses and timed runs. After each gesture it asserts which
    /// colliders are enabled, which sprites are shown, where objects come to rest and which scene
    /// becomes Active, so the order of gestures follows the order the scripts require. Tools holds
    /// the bathroom cleaning order, and Box reads a named object's BoxCollider.
    /// </summary>
    public class KidsChoresTests : Host
    {
        static BoxCollider Box(string name)
        {
            // The tests read and toggle this collider's enabled flag to tell whether a step is
            // open yet.
            return Find(name).GetComponent<BoxCollider>();
        }

        [Fact]
        public void FishOnThePlateSendsTheBoyOffThenHomeLoadsSelection()
        {
            scene55 s = null;
            GameObject fish = null;
            // Both the plate object and the target of the fish drags sit here.
            Vector3 plate = new Vector3(3, -2, 0);
            Scene("scene55", () =>
            {
                s = Script<scene55>();
                ObjsOf("scene55");
                ObjsOf("collider_plate");
                Obj("dragsound");
                // The boy starts far left so the test can watch him walk in to x -3.32 and later
                // on to 5.9.
                Find("boy").transform.position = new Vector3(-10, 0, 0);
                // The home button starts below view at y -8; its rise to -2.43 marks the end of
                // the task.
                Find("homebutton").transform.position = new Vector3(0, -8, 0);
                Find("fish2").GetComponent<SpriteRenderer>().enabled = false;
                fish = Find("fish");
                fish.transform.position = new Vector3(-1, 1, 0);
                fish.tag = "grillfish";
                // The fish collider starts off; the test treats its switching on as the sign that
                // the fish may be plated.
                fish.GetComponent<BoxCollider>().enabled = false;
                fish.AddComponent<Drag1>();
                GameObject p = Obj("plate", plate.x, plate.y);
                // The plate is a trigger so collider_plate can react to the fish arriving.
                p.GetComponent<BoxCollider>().isTrigger = true;
                p.AddComponent<collider_plate>();
            });
            Player.Frame();
            // The fish collider is still off, so this drag must fail.
            Assert.False(Player.Drag(fish, plate), "the fish is touchable before the boy is there");
            // Allows up to 9 seconds of play for the boy to arrive and the fish collider to come
            // on.
            Assert.True(Player.RunUntil(() => Box("fish").enabled, 9f));
            Assert.True(Near(Find("boy").transform.position.x, -3.32f));
            Assert.True(Player.Drag(fish, plate));
            // A successful plating swaps the sprites: fish2 shows, fish hides, and Drag1 is
            // removed so the fish cannot be dragged again.
            Assert.True(Player.RunUntil(() => Shown("fish2"), 0.5f));
            Assert.False(Shown("fish"));
            Assert.Null(fish.GetComponent<Drag1>());
            Assert.True(Player.RunUntil(() => Near(Find("homebutton").transform.position.y, -2.43f), 10f));
            Assert.True(Near(Find("boy").transform.position.x, 5.9f));
            // Pressing the home button runs next1 on scene55, and selection must become Active
            // within 1.5 seconds.
            Press(s, "homebutton", "next1");
            Assert.True(Player.RunUntil(() => Active == "selection", 1.5f));
        }

        [Fact]
        public void TabsTopsTrousersAndShoesThenNextLoadsDryScene()
        {
            // tabs, opens and sets are matched by index: tab i sends opens[i] and opens grid i+1,
            // which holds sets[i].
            string[] tabs = { "shirtbutton", "pentbutton", "shoesbutton" };
            string[] opens = { "shirt11", "pent11", "shoes11" };
            // The first name in each set is the piece shown at the start, and the rest are the
            // alternatives, which are hidden during setup.
            string[][] sets =
            {
                new[] { "shirt", "bluetop", "purpletop", "redtop" },
                new[] { "pent", "purplepent", "greenpent" },
                new[] { "shoes", "blueshoes", "greenshoes", "redshoes" }
            };
            scene6_dressup s = null;
            Scene("scene6_dressup", () =>
            {
                s = Script<scene6_dressup>();
                ObjsOf("scene6_dressup");
                Obj("next");
                for (int g = 1; g <= 3; g++)
                {
                    // All three grids are parked at local x 7; an opened grid slides to 4.03.
                    Find("grid" + g).transform.localPosition = new Vector3(7, 0, 0);
                }
                foreach (string n in sets.SelectMany(set => set.Skip(1)))
                {
                    Find(n).GetComponent<SpriteRenderer>().enabled = false;
                }
            });
            Player.Frame();
            for (int i = 0; i < 3; i++)
            {
                // Opening tab i disables only that tab's button and re-enables the others, and
                // only grid i+1 moves in while the others return to 7.
                Press(s, tabs[i], opens[i]);
                for (int j = 0; j < 3; j++)
                {
                    Assert.Equal(i != j, Enabled(tabs[j]));
                }
                Assert.True(Player.RunUntil(() => Enumerable.Range(0, 3)
                    .All(g => Near(Find("grid" + (g + 1)).transform.localPosition.x, g == i ? 4.03f : 7f)), 3f), tabs[i]);
            }
            // each pick (blue11, purple11, ..., redshoes11), round the set and back to the first,
            // leaves its own piece alone shown in its set
            foreach (string[] set in sets)
            {
                for (int k = 0; k < set.Length; k++)
                {
                    // For the four-name shirt set, Length-1 is 3, so k = 0,1,2,3 picks bluetop,
                    // purpletop, redtop and then bluetop again, because 3%3+1 is 1.
                    string pick = set[k % (set.Length - 1) + 1];
                    // Dropping "top" turns bluetop into blue11, while purplepent stays
                    // purplepent11 and redshoes becomes redshoes11.
                    s.SendMessage(pick.Replace("top", "") + "11");
                    foreach (string n in set)
                    {
                        // This reads as (n == pick) == Shown(n): the pick must be shown, and every
                        // other piece, including the starting one, must be hidden.
                        Assert.True(n == pick == Shown(n), pick + ": " + n);
                    }
                }
            }
            Press(s, "next", "next1");
            // The scene must still be active at 0.9 seconds and change within the next 0.3, so
            // dry_scene loads between 0.9 and 1.2 seconds after next.
            Player.Run(0.9f);
            Assert.Equal("scene6_dressup", Active);
            Assert.True(Player.RunUntil(() => Active == "dry_scene", 0.3f));
        }

        /// <summary>Each tool holder, its tool, then the tool's targets in order.</summary>
        static readonly string[][] Tools =
        {
            new[] { "dust-cleanerG", "dust-cleaner", "floor-dirt" },
            new[] { "dust-removerG", "dust-remover", "dust1", "dust2", "dust3" },
            new[] { "fungus-removerG", "fungus-remover", "fungus1", "fungus2" },
            new[] { "wall-dust-removerG", "wall-dust-remover", "wall-dust1", "wall-dust2" },
            new[] { "web-removerG", "web-remover", "web1", "web2" },
            new[] { "wiperG", "wiper", "water1", "water2" }
        };

        [Fact]
        public void BathroomThingsInPlaceTheThreeTapsEachToolCleansThenNextComesIn()
        {
            // items and taps are matched by index: the three items are dropped on collider1 first,
            // and only then do the taps open, in this order.
            string[] items = { "brush", "toothpaste", "tissue" };
            string[] taps = { "sink-tab", "comod-hndl", "tub-tab" };
            Vector3 place = new Vector3(-5, -3, 0);
            Scene("bathroom", () =>
            {
                ObjsOf("colliderScript1");
                GameObject c = Obj("collider1", place.x, place.y);
                c.GetComponent<BoxCollider>().isTrigger = true;
                c.AddComponent<colliderScript1>();
                for (int i = 0; i < 3; i++)
                {
                    // The items stack at x -8, with y values of -3, -1.5 and 0.
                    Find(items[i]).transform.position = new Vector3(-8, -3 + 1.5f * i, 0);
                    Find(items[i]).AddComponent<Drag>();
                    Find(taps[i]).AddComponent<colliderScript1>();
                    // Tap colliders start off, so a tap cannot respond before every item is in
                    // place.
                    Box(taps[i]).enabled = false;
                }
                // hand2 through hand16 start hidden; hand2 is expected to appear after the third
                // item.
                for (int h = 2; h <= 16; h++)
                {
                    Find("hand" + h).GetComponent<SpriteRenderer>().enabled = false;
                }
                // Grid below view and next off to the right mark the ends of the tap phase and the
                // tool phase when they slide in.
                Find("Grid").transform.position = new Vector3(0, -8, 0);
                Find("next").transform.position = new Vector3(10, 0, 0);
                int x = 0;
                foreach (string[] step in Tools)
                {
                    Find(step[0]).AddComponent<colliderScript1>();
                    // Only the first holder starts tappable; each later one must open only after
                    // the previous tool is done.
                    Box(step[0]).enabled = step[0] == "dust-cleanerG";
                    Find(step[1]).transform.position = new Vector3(12, -2, 0);
                    Find(step[1]).AddComponent<colliderScript1>();
                    Find(step[1]).AddComponent<Drag>();
                    foreach (string t in step.Skip(2))
                    {
                        // The shared counter x lays all twelve targets in one row at y 3.5, 1.6
                        // apart in Tools order: floor-dirt at x -9, dust1 at -7.4, through water2
                        // at 8.6.
                        Find(t).transform.position = new Vector3(-9 + 1.6f * x++, 3.5f, 0);
                        Box(t).isTrigger = true;
                        // Only dust1 starts with its collider on; the test later expects each
                        // cleared target to switch on the next one.
                        Box(t).enabled = t == "dust1";
                    }
                }
            });
            Player.Frame();
            Assert.False(Player.Tap(Find("sink-tab")), "the sink tab is open before the things are in place");
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Player.Drag(Find(items[i]), place));
                Player.Run(0.3f);
                Assert.Null(Find(items[i]).GetComponent<Drag>());
                Assert.Equal(i == 2, Shown("hand2"));
            }
            // GameObject.Find returns only active objects, so no active object named hand may
            // remain.
            Assert.True(GameObject.Find("hand") == null);
            Assert.True(Player.RunUntil(() => Near(Find("brush").transform.position.x, -2.06f), 1.5f));
            for (int i = 0; i < 3; i++)
            {
                // Before tap i is tapped, tap i+1 must not respond; the i < 2 check skips this for
                // the last tap.
                Assert.False(i < 2 && Player.Tap(Find(taps[i + 1])), "a later tap is open too early");
                Assert.True(Player.Tap(Find(taps[i])), taps[i]);
                Assert.False(Box(taps[i]).enabled);
            }
            Assert.True(Player.RunUntil(() => Near(Find("Grid").transform.position.y, -2.47f), 3.5f));
            for (int s = 0; s < Tools.Length; s++)
            {
                string[] step = Tools[s];
                Assert.False(s + 1 < Tools.Length && Player.Tap(Find(Tools[s + 1][0])), "a later holder is open");
                Assert.True(Player.Tap(Find(step[0])), step[0]);
                GameObject tool = Find(step[1]);
                // The tool slides in from x 12, to 0.25 for the first tool and to 0.72 for the
                // rest.
                Assert.True(Player.RunUntil(() => Near(tool.transform.position.x, s == 0 ? 0.25f : 0.72f), 1.5f));
                for (int k = 2; k < step.Length; k++)
                {
                    bool last = k + 1 == step.Length;
                    Assert.False(!last && Box(step[k + 1]).enabled, "the target after " + step[k] + " is open too early");
                    Vector3 at = Find(step[k]).transform.position;
                    // Drags the tool over the target, with 0.1 seconds of play between drags,
                    // until the target hides; more than 12 drags fails the test.
                    for (int n = 0; Shown(step[k]); n++)
                    {
                        Assert.True(n < 12, step[k] + " is never cleared");
                        Assert.True(Player.Drag(tool, at, 4));
                        Player.Run(0.1f);
                    }
                    Assert.False(Box(step[k]).enabled);
                    // A cleared target's collider goes off, and the next target's collider must be
                    // on unless this target was the last one.
                    Assert.True(last || Box(step[k + 1]).enabled, step[k] + " opens no next target");
                }
                // Unity's overloaded == reports a destroyed object as null, so this waits for the
                // tool to be destroyed after its last target.
                Assert.True(Player.RunUntil(() => tool == null, 0.5f), step[1] + " stays");
            }
            Assert.True(Player.RunUntil(() => Near(Find("next").transform.position.x, 3.63f), 1.5f));
        }

        [Fact]
        public void BrushingBothLashesSendsTheBrushBackAndTheCharacterToFullSize()
        {
            Eyes_Lashes_Collider e = null;
            GameObject[] lashes = new GameObject[2];
            string[] sides = { "right", "left" };
            Scene("eyes", () =>
            {
                ObjsOf("Eyes_Lashes_Collider");
                GameObject b = Find("Eye_Lashes_brush");
                b.transform.position = new Vector3(0, -3, 0);
                e = b.AddComponent<Eyes_Lashes_Collider>();
                b.AddComponent<Drag>();
                // The character starts at scale 1.6; a return to scale 1 signals that both lashes
                // are finished.
                Find("Character").transform.localScale = new Vector3(1.6f, 1.6f, 1);
                for (int i = 0; i < 2; i++)
                {
                    // With i = 0 the right lashes sit at x 2, and with i = 1 the left lashes sit
                    // at x -2, both at y 1.
                    lashes[i] = Obj(sides[i] + "lashes", 2 - 4 * i, 1);
                    lashes[i].tag = "eyeslashes" + sides[i];
                    // The lashes start fully transparent; brushing must raise their alpha to at
                    // least 0.75.
                    lashes[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    lashes[i].GetComponent<BoxCollider>().isTrigger = true;
                }
            });
            Player.Frame();
            GameObject brush = Find("Eye_Lashes_brush");
            Func<bool> full = () => Near(Find("Character").transform.localScale.x, 1f);
            for (int i = 0; i < 2; i++)
            {
                // Brushes until the side's flag is set, e.a for the right and e.b for the left,
                // allowing at most ten drags.
                for (int n = 0; !(i == 0 ? e.a : e.b); n++)
                {
                    Assert.True(n < 10, sides[i] + " lashes never done");
                    Assert.True(Player.Drag(brush, lashes[i].transform.position));
                }
                Assert.True(lashes[i].GetComponent<SpriteRenderer>().color.a >= 0.75f);
                if (i == 0)
                {
                    // One side alone must not restore full size, and the brush must be back at its
                    // starting height of -3.
                    Assert.False(Player.RunUntil(full, 1.5f), "one side alone finished the lashes");
                    Assert.True(Near(brush.transform.position.y, -3f));
                }
            }
            // Once both sides are done, the character returns to scale 1, the brush ends at
            // (-8.94, 0.06) and both flags are cleared.
            Assert.True(Player.RunUntil(full, 2f));
            Assert.True(Near(brush.transform.position.x, -8.94f) && Near(brush.transform.position.y, 0.06f));
            Assert.False(e.a || e.b);
        }

        [Fact]
        public void PressHidesTheHintTheItemFollowsThePointerReleasePutsItBack()
        {
            GameObject cur = null;
            string hint = null;
            bool pressed = false;
            int moves = 0;
            float gap = 0;
            // At press time, records whether the hint is hidden and the drag sound is playing.
            Action down = () => pressed = !Shown(hint) && Find("dragsound").GetComponent<AudioSource>().isPlaying;
            Action move = () =>
            {
                Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector3 o = cur.transform.position;
                // Keeps the largest Manhattan distance seen between the item and the pointer's
                // world point, so gap shows how closely the item tracks the pointer.
                gap = System.Math.Max(gap, Mathf.Abs(o.x - p.x) + Mathf.Abs(o.y - p.y));
                moves++;
            };
            Scene("drag", () =>
            {
                Objs("dragsound", "handrobot", "handpaper");
                Drag d = Obj("item1", -2, -1).AddComponent<Drag>();
                d.ActionDownEvent += down;
                d.ActionMoveEvent += move;
                Drag1 d1 = Obj("paper", 2, -1).AddComponent<Drag1>();
                d1.ActionDownEvent += down;
                d1.ActionMoveEvent += move;
            });
            Player.Frame();
            foreach (string n in new[] { "item1", "paper" })
            {
                cur = Find(n);
                hint = n == "item1" ? "handrobot" : "handpaper";
                // Resets the sound and every counter per item, so the paper's checks do not
                // inherit results from item1.
                Find("dragsound").GetComponent<AudioSource>().Stop();
                pressed = false;
                moves = 0;
                gap = 0;
                Vector3 start = cur.transform.position;
                Assert.True(Player.Drag(cur, new Vector3(1, 3, 0)));
                Assert.True(pressed, n + ": the press left " + hint + " shown or no drag sound");
                // One drag is expected to deliver exactly ten move events to the handler.
                Assert.Equal(10, moves);
                Assert.True(gap < 0.01f, n + " does not follow the pointer");
                // On release the item returns to its start and its hint is shown again.
                Assert.True(Near(cur.transform.position.x, start.x) && Near(cur.transform.position.y, start.y));
                Assert.True(Shown(hint));
            }
            Assert.Equal(8, Find("paper").GetComponent<SpriteRenderer>().sortingOrder);
        }
    }
}
