/*
 * Room decoration, the rooms built step by step: FashionRoom, ModelRoom with the *working places
 * and the robots rebot1..8, and DoctorRoom.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Walks the step-by-step rooms FashionRoom, ModelRoom and DoctorRoom through their steps in
    /// order. Room&lt;T&gt; wires each room script by reflection, filling every unset field by its
    /// type. It also adds a choice-1 button to each grid and leaves colliders and item buttons off.
    /// Prompt, Pick and Next hold the assertions shared by every step: the step's Button disables
    /// itself, choice 1 shows its sprite, the following step stays locked until the pick, and next
    /// switches to colouring. FashionRoom's robots arrive after picks and leave on the following
    /// prompt. ModelRoom's robots must be dragged onto trigger places to deliver their items.
    /// </summary>
    public class RoomStepsTests : Host
    {
        /// <summary>Objects a room keeps hidden until its step comes (the colouring stage, next, the arrows).</summary>
        static readonly string[] Later =
        {
            "tk2dcmra", "r_convas", "rbtn", "bckbtn", "homebtn", "next", "scrlWork",
            "u_btn", "d_btn", "r_btn", "le_btn", "upp", "downn", "rightt", "leftt"
        };

        /// <summary>ModelRoom's eleven steps: prompt handler, robot (0: none), item, its place's script and spot.</summary>
        static readonly (string step, string prompt, int robot, int item, string place, float x, float y)[] Model =
        {
            ("bed", "bed_btn", 1, 1, "bed_working", 2, -3),
            ("fanos", "fanoss_btn", 8, 2, "fanosworking", 2, 3.4f),
            ("window", "windowbtn", 7, 3, "windowworking", 4, 3.4f),
            ("decor", "decorbtn", 4, 4, "decorworking", 6.9f, 3.4f),
            ("roof", "roofbtn", 0, 0, null, 0, 0),
            ("floor", "floorbtn", 0, 0, null, 0, 0),
            ("rug", "rugbtn", 2, 5, "rugworking", 3.5f, -3),
            ("cubord", "cubordbtn", 6, 6, "cubordworking", 6.9f, -3),
            ("table", "tablebtn", 3, 7, "tableworking", 5, -3),
            ("wall", "wallbtn", 0, 0, null, 0, 0),
            ("lamp", "lampbtn", 5, 8, "lampworking", 6.9f, 1.7f)
        };

        /// <summary>The local x each robot rebot1..8 is held at or right of.</summary>
        static readonly float[] Floors = { 1.04011f, 1.06692f, 1.0746f, 5.97441f, 6.42f, 6.37f, 1.04011f, 1.04011f };

        /// <summary>The room's script with its fields wired as the editor would: each "field=object" of wiring to that
        /// object, sprite lists of two, sounds and particles on their own objects, cmra the main camera, the later
        /// objects hidden; a pick Button "step_btn1" in each grid; no box on yet (the canvas's objects have none, robots and
        /// items get theirs from their steps); the items not yet colourable.</summary>
        static T Room<T>(string wiring) where T : MonoBehaviour
        {
            // The script sits on an object named by the lowercased type name, and ObjsOf then
            // builds that room's objects.
            T room = Script<T>(typeof(T).Name.ToLower());
            ObjsOf(typeof(T).Name);
            // Each "field=object" pair sets the field to that object, reusing an active object
            // found by name or creating it. For example "rof=roof" gives the rof field the roof
            // object.
            foreach (string[] p in wiring.Split(' ').Select(w => w.Split('=')))
            {
                typeof(T).GetField(p[0]).SetValue(room, GameObject.Find(p[1]) ?? Obj(p[1]));
            }
            // Only public fields still null after the wiring are filled; fields set by the wiring
            // or by the script itself are left alone.
            foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.GetValue(room) == null))
            {
                if (f.FieldType == typeof(Sprite[]))
                {
                    f.SetValue(room, new[] { new Sprite(), new Sprite() });
                }
                else if (f.FieldType == typeof(GameObject))
                {
                    // cmra takes the main camera; any other GameObject field gets a new object of
                    // its own name, hidden when listed in Later. For example next starts hidden
                    // while Cnvas stays shown.
                    GameObject go = f.Name == "cmra" ? Find("Main Camera") : Obj(f.Name);
                    go.SetActive(!Later.Contains(f.Name));
                    f.SetValue(room, go);
                }
                else if (f.FieldType.IsSubclassOf(typeof(Component)))
                {
                    // Component fields take that component from an object named after the field,
                    // or null when that object has none.
                    f.SetValue(room, Obj(f.Name).GetComponent(f.FieldType));
                }
            }
            // Every active "_grid" object gets a child "_btn1", for example bed_grid gets
            // bed_btn1. Pick clicks that child.
            foreach (Transform grid in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name.EndsWith("_grid")))
            {
                Obj(grid.name.Replace("_grid", "_btn1"), grid.gameObject);
            }
            // Every active collider starts disabled. Robots, places and items must receive theirs
            // from the room's steps or from ModelScene.
            foreach (BoxCollider b in UnityEngine.Object.FindObjectsOfType<BoxCollider>())
            {
                b.enabled = false;
            }
            // Items are counted from item1 up to the first number with no active object, and each
            // one's tk2dButton is switched off.
            for (int i = 1; GameObject.Find("item" + i) != null; i++)
            {
                Find("item" + i).GetComponent<tk2dButton>().enabled = false;
            }
            return room;
        }

        static GameObject Field(Component room, string name)
        {
            // Reads a public field of the room and casts it; a field of another type would throw
            // InvalidCastException.
            return (GameObject)room.GetType().GetField(name).GetValue(room);
        }

        static Button Btn(string name)
        {
            return Find(name).GetComponent<Button>();
        }

        static string ButtonOf(string step)
        {
            // Only "table" uses a hyphen; every other step's Button is step + "_btn", for example
            // "rug_btn".
            return step == "table" ? "table-btn" : step + "_btn";
        }

        static bool Near(Vector3 a, Vector3 b)
        {
            return Vector3.Distance(a, b) < 0.01f;
        }

        /// <summary>The next step's Button, or the next object after the last step, is open.</summary>
        static bool Open(Component room, string next)
        {
            // A null next means the last step, whose unlock shows the next object instead of
            // enabling a Button.
            return next == null ? Field(room, "next").activeSelf : Btn(next).enabled;
        }

        /// <summary>The step's Button (it must be enabled) shows its prompt and is disabled by it.</summary>
        static void Prompt(Component room, string step, string handler)
        {
            Click(room, ButtonOf(step), handler);
            Assert.False(Btn(ButtonOf(step)).enabled, step + " stays enabled");
        }

        /// <summary>Choice 1 of the step's grid puts that sprite on holder; what comes next was locked until then.</summary>
        static void Pick(Component room, string step, string holder, string next)
        {
            // The check comes before the click, so it proves the following step only opens because
            // of this pick.
            Assert.False(Open(room, next), (next ?? "next") + " open before the " + step + " pick");
            // Argument 1 selects the grid's second choice, which must match rm<step>[1] exactly by
            // reference.
            Click(room, step + "_btn1", step + "_btn1", 1);
            Sprite[] sprites = (Sprite[])room.GetType().GetField("rm" + step).GetValue(room);
            Assert.Same(sprites[1], Find(holder).GetComponent<SpriteRenderer>().sprite);
        }

        /// <summary>next_btn: the colouring stage replaces the decoration canvas and the items become buttons.</summary>
        static void Next(Component room, int items)
        {
            // items counts how many item objects, from item1 up, must have become enabled
            // colouring buttons.
            Click(room, "next", "next_btn");
            Assert.False(Field(room, "next").GetComponent<Button>().enabled);
            foreach (string f in new[] { "tk2dcmra", "scrlWork", "r_convas", "rbtn", "homebtn", "bckbtn" })
            {
                Assert.True(Field(room, f).activeSelf, f + " hidden");
            }
            // The decoration canvas and main camera must both be hidden once the colouring stage
            // is up.
            Assert.False(Field(room, "Cnvas").activeSelf || Field(room, "cmra").activeSelf);
            for (int i = 1; i <= items; i++)
            {
                Assert.True(Enabled("item" + i), "item" + i);
            }
        }

        [Fact]
        public void FashionRoomStepsBringTheirRobotsTheArrowMovesItWithinBoundsThenNext()
        {
            GameObject[] robots = null;
            FashionRoom room = null;
            Scene("FashionRoom", () =>
            {
                // All eight robots share the name "rebot". Since GameObject.Find sees only active
                // objects, it returns the one robot on stage.
                robots = Enumerable.Range(0, 8).Select(i => Obj("rebot", 12, 0.01f)).ToArray();
                room = Room<FashionRoom>("walls=wall floors=floor rof=roof fanoss=item1 windo=item2 decoration=item3 " +
                    "bedd=item4 rugg=item5 cubordd=item6 tablee=item7");
                // The robots are hidden only after Room has wired the fields and disabled the
                // active colliders.
                foreach (GameObject r in robots)
                {
                    r.SetActive(false);
                }
                room.rebot = robots;
                // A bool array of five, as the room script expects.
                room.butns = new bool[5];
            });
            Player.Frame();
            // steps, holders and brings are parallel. brings gives the robot that a step's pick
            // sends on stage; 0 means no robot, which is the case for floor, roof and wall.
            // robots[0] is never brought.
            string[] steps = "floor fanos window decor roof bed rug cubord table wall".Split(' ');
            string[] holders = "floor item1 item2 item3 roof item4 item5 item6 item7 wall".Split(' ');
            int[] brings = { 0, 1, 2, 3, 0, 4, 5, 6, 7, 0 };
            int onStage = 0;
            for (int k = 0; k < steps.Length; k++)
            {
                Prompt(room, steps[k], steps[k] + "_btn");
                // The robot brought by the previous pick must leave within 2 s once the following
                // prompt opens. The previous holder is then reparented: item1 goes under roof when
                // the window step begins, and any other item goes under wall.
                if (onStage > 0)
                {
                    GameObject gone = robots[onStage];
                    Assert.True(Player.RunUntil(() => !gone.activeSelf, 2), "robot " + onStage + " stays");
                    Assert.Equal(k == 2 ? "roof" : "wall", Find(holders[k - 1]).transform.parent.name);
                }
                Pick(room, steps[k], holders[k], k + 1 < steps.Length ? ButtonOf(steps[k + 1]) : null);
                onStage = brings[k];
                if (onStage > 0)
                {
                    Transform t = robots[onStage].transform;
                    // The brought robot must reach local position (7.63, 0.01, 0) within 2 s and
                    // be the only active "rebot".
                    Assert.True(Player.RunUntil(() => Near(t.localPosition, new Vector3(7.63f, 0.01f, 0)), 2));
                    Assert.Same(robots[onStage], GameObject.Find("rebot"));
                }
                // After the fanos pick, robot 1 is moved with the up arrow. A 0.2 s hold lifts y
                // to between 0.9 and 1.2, and releasing stops it. A further 1 s hold is stopped by
                // the upper bound, between 2.63 and 2.74.
                if (k == 1)
                {
                    Transform t = robots[1].transform;
                    Click(room, "u_btn", "up_btn_down");
                    Player.Run(0.2f);
                    Click(room, "u_btn", "up_btn_up");
                    float y = t.position.y;
                    Assert.InRange(y, 0.9f, 1.2f);
                    Player.Run(0.2f);
                    Assert.Equal(y, t.position.y);
                    Click(room, "u_btn", "up_btn_down");
                    Player.Run(1f);
                    Assert.InRange(t.position.y, 2.63f, 2.74f);
                    Click(room, "u_btn", "up_btn_up");
                }
            }
            // After the tenth pick, next is active. FashionRoom's seven items become buttons, and
            // the flag for the third scene change is set.
            Assert.True(room.next.activeSelf);
            Next(room, 7);
            Assert.True(GameManager.Instance.scenechange3_room_decoration);
        }

        static ModelRoom ModelScene()
        {
            ModelRoom room = null;
            Scene("ModelRoom", () =>
            {
                room = Room<ModelRoom>("bedd=item1 fanoss=item2 windows=item3 decors=item4 roofs=roof florr=floor " +
                    "rugs=item5 cubords=item6 tables=item7 wals=wall lamps=item8");
                // Only the eight steps with a robot get a place. The place object is named after
                // the step, carries the script named in Model and is moved to its spot with an
                // enabled trigger collider.
                foreach (var s in Model.Where(s => s.robot > 0))
                {
                    ObjsOf(s.place);
                    GameObject place = Find(s.step);
                    place.AddComponent(typeof(ModelRoom).Assembly.GetType(s.place));
                    place.transform.position = new Vector3(s.x, s.y, 0);
                    place.GetComponent<BoxCollider>().enabled = true;
                    place.GetComponent<BoxCollider>().isTrigger = true;
                    GameObject r = Find("rebot" + s.robot);
                    // The robot's tag is the step name plus "1", for example "bed1". It starts at
                    // (12, -0.7) with a trigger collider, a Drag and its own rebotN script.
                    r.tag = s.step + "1";
                    r.transform.position = new Vector3(12, -0.7f, 0);
                    r.GetComponent<BoxCollider>().isTrigger = true;
                    r.AddComponent<Drag>();
                    r.AddComponent(typeof(ModelRoom).Assembly.GetType("rebot" + s.robot));
                }
            });
            Player.Frame();
            return room;
        }

        [Fact]
        public void ModelRoomEachRobotDraggedOntoItsPlaceDeliversItsItemAndOpensTheNextStep()
        {
            ModelRoom room = ModelScene();
            // The drop sound is stopped before each delivery, so its playing afterwards shows that
            // this delivery started it.
            AudioSource drop = Find("item_drop_snd").GetComponent<AudioSource>();
            // Before any pick, dragging robot 1 onto the bed's place must be refused.
            Assert.False(Player.Drag(Find("rebot1"), Find("bed").transform.position), "a robot before its pick");
            for (int k = 0; k < Model.Length; k++)
            {
                var s = Model[k];
                string next = k + 1 < Model.Length ? ButtonOf(Model[k + 1].step) : null;
                Prompt(room, s.step, s.prompt);
                // Steps with a robot put their sprite on their item; roof, floor and wall put it
                // on their own object.
                Pick(room, s.step, s.robot > 0 ? "item" + s.item : s.step, next);
                if (s.robot > 0)
                {
                    GameObject r = Find("rebot" + s.robot), item = Find("item" + s.item), place = Find(s.step);
                    // Each robot must arrive at local (7.61, -0.7, 0) within 2 s of its pick.
                    Vector3 arrived = new Vector3(7.61f, -0.7f, 0);
                    Assert.True(Player.RunUntil(() => Near(r.transform.localPosition, arrived), 2), s.step + " robot");
                    // The fanos robot is first dropped on the bed's place. The drag is accepted,
                    // but the fanos place stays shown and the item stays unparented. The robot
                    // returns to its arrival point with its Drag kept.
                    if (s.step == "fanos")
                    {
                        Assert.True(Player.Drag(r, Find("bed").transform.position));
                        Assert.True(Shown("fanos") && item.transform.parent == null, "dropped on the bed's place");
                        Assert.True(Near(r.transform.position, arrived) && r.GetComponent<Drag>() != null);
                    }
                    drop.Stop();
                    // A drop on the right place plays the sound, hides the place and removes the
                    // robot's Drag. The item is moved under wall, and the following step is still
                    // locked at that moment.
                    Assert.True(Player.Drag(r, place.transform.position));
                    Assert.True(drop.isPlaying && !Shown(s.step) && r.GetComponent<Drag>() == null, s.step + " not delivered");
                    Assert.Same(Find("wall").transform, item.transform.parent);
                    Assert.False(Open(room, next), s.step + ": the next step opened at once");
                }
                // The following step opens within 5 s of the delivery, or of the pick for steps
                // without a robot.
                Assert.True(Player.RunUntil(() => Open(room, next), 5), (next ?? "next") + " stays locked");
                if (s.step == "window")
                {
                    Assert.True(Near(Find("item3").transform.position, Find("window").transform.position), "window not on its place");
                }
            }
            // Within 1.1 s after the last step, every robot must sit near local (11.97, -0.74, 0).
            Vector3 gone = new Vector3(11.97f, -0.74f, 0);
            Assert.True(Player.RunUntil(() => Model.All(s => s.robot == 0 || Near(Find("rebot" + s.robot).transform.localPosition, gone)), 1.1f));
            Next(room, 7);
        }

        [Fact]
        public void EachRobotIsHeldAtOrRightOfItsFloor()
        {
            ModelScene();
            for (int n = 1; n <= 8; n++)
            {
                Transform t = Find("rebot" + n).transform;
                // Each robot is placed 3 to the left of its floor value at y 1.5. After one frame
                // x must equal the floor exactly and y must be unchanged. For rebot5, 3.42 is
                // pulled back to 6.42.
                t.localPosition = new Vector3(Floors[n - 1] - 3, 1.5f, 0);
                Player.Frame();
                Assert.Equal(Floors[n - 1], t.localPosition.x);
                Assert.Equal(1.5f, t.localPosition.y);
            }
        }

        [Fact]
        public void DoctorRoomEightStepsInOrderThenNext()
        {
            DoctorRoom room = null;
            // DoctorRoom has no robots: its eight steps are prompt then pick, and its five items
            // become buttons at next.
            Scene("DoctorRoom", () => room = Room<DoctorRoom>(
                "walls=wall floors=floor rof=roof fanoss=item1 decoration=item2 bedd=item3 rugg=item4 tablee=item5"));
            Player.Frame();
            string[] steps = "floor fanos decor roof bed rug table wall".Split(' ');
            string[] holders = "floor item1 item2 roof item3 item4 item5 wall".Split(' ');
            for (int k = 0; k < steps.Length; k++)
            {
                Prompt(room, steps[k], steps[k] + "_btn");
                Pick(room, steps[k], holders[k], k + 1 < steps.Length ? ButtonOf(steps[k + 1]) : null);
            }
            Assert.True(room.next.activeSelf);
            Next(room, 5);
        }
    }
}
