/*
 * Princess dress-up: country choice, the princess's dress, the unicorn's dress, the wedding scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class DressUpTests : Host
    {
        static GameObject[] Row(string prefix, int count, bool active = true)
        {
            // Names are one-based while the array is zero-based, so Row("panel", 3) gives panel1,
            // panel2 and panel3 at indexes 0 to 2; this is why a press on "jewelTab2" or
            // "dressTab3" below reaches element 1 or 2 of the script's array.
            GameObject[] row = Enumerable.Range(1, count).Select(i => Obj(prefix + i)).ToArray();
            foreach (GameObject g in row)
            {
                g.SetActive(active);
            }
            return row;
        }

        static Sprite[] Sprites()
        {
            // Each slot gets two distinct sprites, and the asserts compare them by reference, so a
            // pick with argument n must land on element n-1.
            return new[] { new Sprite(), new Sprite() };
        }

        static SpriteRenderer Look(string name, GameObject parent = null)
        {
            // The returned renderer is both the one the script writes its sprite into and the one
            // the asserts read back.
            return Obj(name, parent).GetComponent<SpriteRenderer>();
        }

        static void Near(float expected, float actual, float within = 0.05f)
        {
            // The range is inclusive on both ends: with the default width, an expected 335 accepts
            // any value from 334.95 to 335.05.
            Assert.InRange(actual, expected - within, expected + within);
        }

        /// <summary>
        /// Three panels start with only the first shown, and Next and Back must move the single
        /// visible panel while stopping at both ends.
        /// </summary>
        [Fact]
        public void CountryPanelsStepWithinBoundsAndACountryIsStored()
        {
            Scene2manager s = null;
            GameObject[] panels = null;
            // Build is a local function so the same scene can be set up twice; each call replaces
            // s and panels with the new objects.
            void Build()
            {
                ObjsOf("Scene2manager");
                Objs("next", "back", "india", "home");
                panels = Row("panel", 3, false);
                panels[0].SetActive(true);
                s = Script<Scene2manager>("Scene2manager");
                s._BarreAzam = panels;
                s.NextButton = Find("NextButton");
            }
            Scene("scene 2", Build);
            Player.Frame();
            // Each pair is a handler and the panel index expected to be visible afterwards; the
            // third Next stays on 2 and the third Back stays on 0, which shows both ends are
            // clamped.
            var steps = new[] { ("OnClickNext", 1), ("OnClickNext", 2), ("OnClickNext", 2), ("OnClickBack", 1), ("OnClickBack", 0), ("OnClickBack", 0) };
            foreach (var (handler, shown) in steps)
            {
                Press(s, handler == "OnClickNext" ? "next" : "back", handler);
                // Exactly one panel may be active: for shown = 1 the expected sequence is false,
                // true, false.
                Assert.Equal(new[] { 0, 1, 2 }.Select(i => i == shown), panels.Select(p => p.activeSelf));
            }
            Assert.True(Find("bell4 (1)").GetComponent<AudioSource>().isPlaying);
            // The extra argument 11 is the one that must come back as UserCountry, and my_int must
            // be 1 after the pick.
            Press(s, "india", "asia_india", 11);
            Player.Frame();
            AssertLS(28);
            Assert.Equal(11, PlayerPrefs.GetInt("UserCountry"));
            Assert.Equal(1, PlayerPrefs.GetInt("my_int"));

            // A fresh build gives the home button its own run with a new script and new panels.
            Scene("scene 2", Build);
            Player.Frame();
            Press(s, "home", "Home_Btn_2");
            Player.Frame();
            AssertLS(30);
        }

        /// <summary>
        /// With these two prefs set before the scene starts, only the third body dress (index 2)
        /// may be shown and the plain dress must be hidden.
        /// </summary>
        [Fact]
        public void JewelleryThenTheCountrysDressAndNextLoadsScene4()
        {
            PlayerPrefs.SetInt("UserCountry", 21);
            PlayerPrefs.SetInt("my_int", 3);
            Scene3Manager s = null;
            Sprite[] ear = Sprites(), neck = Sprites(), shoes = Sprites(), dress = Sprites(), trousers = Sprites();
            Scene("scene 3", () =>
            {
                ObjsOf("Scene3Manager");
                // NextButton starts at x = 6, so its slide to x ≈ 3.87 checked below can be
                // observed.
                Find("NextButton").transform.position = new Vector3(6, 0, 0);
                s = Script<Scene3Manager>("Scene3Manager");
                s._Grids = Row("jewelGrid", 3, false);
                s._Grids[0].SetActive(true);
                // One pick object is placed under each jewel grid, with names that the presses
                // below use.
                string[] picks = { "earring1", "neckless2", "shoe1" };
                for (int i = 0; i < 3; i++)
                {
                    Obj(picks[i], s._Grids[i]);
                }
                s._Btns = Row("jewelTab", 3);
                s._OkBtn = Obj("OkBtn");
                s._OkBtn.SetActive(false);
                s._EarRing = Look("EarRing");
                s._Neckless = Look("Neckless");
                s._Shoes = Look("Shoes");
                s._EarRingSprt = ear;
                s._NecklessSprt = neck;
                s._ShoesSprt = shoes;
                s._sadaDress = Obj("sadaDress");
                s._GirlBodyDress = Row("body", 6, false);
                s._AsiaGrids = Row("asiaGrid", 2, false);
                s._EuropeGrids = Row("europeGrid", 2, false);
                s._AfricaGrids = Row("africaGrid", 2, false);
                s._DressBtns = Row("dressParent", 7, false);
                s.all_btn = Row("dressTab", 6);
                s.new_dress_grids = Row("dressGrid", 6, false);
                // The dress pick sits under dressGrid3 (index 2), the grid that dressTab3 is
                // expected to open.
                Obj("europeDress2", s.new_dress_grids[2]);
                s.shoe_grid = Obj("shoeGrid");
                s._europDress1Obj = Look("europDress1");
                s._EuropDress1TroserObj = Look("europTrousers1");
                s._europDress1Sprt = dress;
                s._europDress1TrowserSprt = trousers;
            });
            Player.Frame();
            Assert.True(s._GirlBodyDress[2].activeSelf);
            Assert.False(s._GirlBodyDress.Where((g, i) => i != 2).Any(g => g.activeSelf) || s._sadaDress.activeSelf);

            // Earring pick 1 must show ear[0] and disable the first tab's button.
            Press(s, "earring1", "OnClickEarRing", 1);
            Assert.Same(ear[0], s._EarRing.sprite);
            Assert.False(s._Btns[0].GetComponent<tk2dButton>().enabled);
            Press(s, "jewelTab2", "OnClickParentBtn", 2);
            Assert.False(s._Grids[0].activeSelf);
            // Choosing a necklace is what must bring up the OK button.
            Press(s, "neckless2", "OnClickNeckless", 2);
            Assert.Same(neck[1], s._Neckless.sprite);
            Assert.True(s._OkBtn.activeSelf);
            Press(s, "jewelTab3", "OnClickParentBtn", 3);
            Press(s, "shoe1", "OnClickShoes", 1);
            Assert.Same(shoes[0], s._Shoes.sprite);
            // RunUntil polls for up to 2 seconds until NextButton is within 0.01 of x = 3.87.
            Assert.True(Player.RunUntil(() => Mathf.Abs(Find("NextButton").transform.position.x - 3.87f) < 0.01f, 2f));

            // OK must close the jewel stage and open dress parents 2 and 6; of the six dress tabs,
            // only the third stays active.
            Press(s, "OkBtn", "OnClickOk");
            Assert.False(s._OkBtn.activeSelf || s._Btns[0].activeSelf || s._Btns[1].activeSelf || s._Grids[0].activeSelf || s._Grids[1].activeSelf);
            Assert.True(s._DressBtns[2].activeSelf && s._DressBtns[6].activeSelf);
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }.Select(i => i == 2), s.all_btn.Select(b => b.activeSelf));

            Press(s, "dressTab3", "dress_btn", 3);
            Assert.True(s.new_dress_grids[2].activeSelf);
            Assert.False(s.shoe_grid.activeSelf);
            // Dress pick 2 sets the second sprite of both the dress and the trousers.
            Press(s, "europeDress2", "OnClickEuropDress1GridBtn", 2);
            Assert.Same(dress[1], s._europDress1Obj.sprite);
            Assert.Same(trousers[1], s._EuropDress1TroserObj.sprite);
            // The shoes button swaps the open grid: the dress grid hides and the shoe grid shows.
            Press(s, "dressParent7", "shoes_btn", 1);
            Assert.False(s.new_dress_grids[2].activeSelf);
            Assert.True(s.shoe_grid.activeSelf);

            Press(s, "NextButton", "NextBtn");
            Player.Frame();
            Assert.Equal("scene 4", Active);
        }

        /// <summary>
        /// At the start, tabs 1 and 2 have enabled buttons, tabs 1 to 3 are visible, and tabs 4 to
        /// 6 are hidden until OK.
        /// </summary>
        [Fact]
        public void TabsUnlockInTurnDressTheUnicornAndNextKeepsUni()
        {
            string[] parts = { "Dress", "Hair", "Horn", "Wings", "Tail", "Shoes" };
            Sprite[][] looks = parts.Select(p => Sprites()).ToArray();
            scene4manager s = null;
            Scene("scene 4", () =>
            {
                ObjsOf("scene4manager");
                Find("NextButton").transform.position = new Vector3(15.32f, 0, 0);
                s = Script<scene4manager>("scene4manager");
                s._Grid = Row("grid", 6, false);
                s._GridsParentBtn = Row("tab", 6);
                s._OkBTn = Obj("OkBtn");
                s._OkBTn.SetActive(false);
                for (int i = 0; i < 6; i++)
                {
                    Obj(parts[i] + "Item", s._Grid[i]);
                    Look(parts[i], Find("unicorn"));
                    // The button's enabled flag is the tab's lock, and activeSelf is whether the
                    // tab is on screen; these are two separate states.
                    s._GridsParentBtn[i].GetComponent<tk2dButton>().enabled = i < 2;
                    s._GridsParentBtn[i].SetActive(i < 3);
                }
                // R reads back the renderers that Look created under "unicorn", in the same order
                // as parts.
                SpriteRenderer R(int i) => Find(parts[i]).GetComponent<SpriteRenderer>();
                s._Dress = R(0);
                s._Hair = R(1);
                s._Horn = R(2);
                s._Wings = R(3);
                s._Tail = R(4);
                s._Shoes = R(5);
                s._DressSprt = looks[0];
                s._HairSprt = looks[1];
                s._HornSprt = looks[2];
                s._WingsSprt = looks[3];
                s._TailSprt = looks[4];
                s._ShoeSprt = looks[5];
            });
            // On reports whether a tab's button is unlocked, which is what the loop checks before
            // and after each pick.
            bool On(int tab) => s._GridsParentBtn[tab].GetComponent<tk2dButton>().enabled;
            Player.Frame();
            for (int i = 0; i < 6; i++)
            {
                // After the third part (Horn), OK must hide tabs 1 to 3, show tabs 4 to 6 and hide
                // itself.
                if (i == 3)
                {
                    Press(s, "OkBtn", "OnClickOkBtn");
                    Assert.Equal(new[] { false, false, false, true, true, true }, s._GridsParentBtn.Select(b => b.activeSelf));
                    Assert.False(s._OkBTn.activeSelf);
                }
                Press(s, "tab" + (i + 1), "OnClickParentBtns", i + 1);
                Player.Run(0.6f);
                // After 0.6 s the opened grid must sit at local x ≈ 335, and the one before it at
                // 750; i = 0 has no earlier grid.
                Near(335f, s._Grid[i].transform.localPosition.x);
                Assert.True(i == 0 || Mathf.Abs(s._Grid[i - 1].transform.localPosition.x - 750f) < 0.05f);
                // For i from 1 to 4, the next tab stays locked until a pick is made. Example i = 2
                // (Horn): before the pick, On(3) is false; after it, On(3) is true, On(2) is
                // false, and OK shows, because i == 2.
                Assert.True(i == 0 || i == 5 || !On(i + 1), "tab " + (i + 2) + " opened early");
                Press(s, parts[i] + "Item", "OnClick" + parts[i] + "Btn", 1);
                Assert.Same(looks[i][0], Find(parts[i]).GetComponent<SpriteRenderer>().sprite);
                Assert.True(i == 0 || i == 5 || (On(i + 1) && !On(i)), "tab " + (i + 2) + " still locked");
                // The last tab (Shoes) must end disabled after its pick.
                Assert.True(i != 5 || !On(5), "the shoes tab stays open after a pick");
                Assert.Equal(i == 2, s._OkBTn.activeSelf);
            }
            // NextButton slides from x = 15.32 to about 3.42 within 5 seconds.
            Assert.True(Player.RunUntil(() => Mathf.Abs(Find("NextButton").transform.position.x - 3.42f) < 0.01f, 5f));

            Press(s, "NextButton", "NextBtn");
            // After Next, the loading scene must arrive within 0.5 s; the unicorn is then under
            // "Uni" at x = -22 and keeps its chosen dress.
            Assert.True(Player.RunUntil(() => Active == "LoadingScene", 0.5f));
            AssertLS(32);
            Assert.Equal(-22f, Find("Uni").transform.position.x);
            Assert.Same(Find("Uni").transform, Find("unicorn").transform.parent);
            Assert.Same(looks[0][0], Find("Dress").GetComponent<SpriteRenderer>().sprite);
        }

        [Fact]
        public void UnicornWalksPrincessJoinsGroomAndMainKeepsTheUnicorn()
        {
            LastSceneManager s = null;
            Scene("last scene", () =>
            {
                // The unicorn starts at x = -22 with its Shoes child, which must begin hidden.
                Obj("unicorn", -22, 0);
                Obj("Shoes", Find("unicorn"));
                ObjsOf("LastSceneManager");
                Obj("mainbtn");
                s = Script<LastSceneManager>("LastSceneManager");
                s.character = Obj("character");
                // The princess sits under the inactive character, so she stays hidden until the
                // character is shown.
                Find("princess").transform.SetParent(s.character.transform);
                s.character.SetActive(false);
                Find("princess_loc").transform.position = new Vector3(2, -1, 0);
                Find("princess_loc").transform.localScale = new Vector3(0.5f, 0.5f, 1);
                Find("Groom").transform.position = new Vector3(3, -1, 0);
            });
            Transform unicorn = Find("unicorn").transform;
            Assert.False(Shown("Shoes"));
            Player.Run(2.5f);
            // Halfway, at 2.5 s, the unicorn must be near x = -11 (within 0.5) and still animated;
            // it ends at x = 0 with its animator off.
            Near(-11f, unicorn.position.x, 0.5f);
            Assert.True(unicorn.GetComponent<Animator>().enabled);
            Assert.False(s.character.activeSelf);
            Assert.True(Player.RunUntil(() => s.character.activeSelf, 2.6f));
            Player.Frame();
            Near(0f, unicorn.position.x);
            Assert.False(unicorn.GetComponent<Animator>().enabled);
            Transform princess = Find("princess").transform;
            // When the character appears, the princess moves under the Groom and takes
            // princess_loc's position (2, -1, 0) and scale 0.5.
            Assert.Same(Find("Groom").transform, princess.parent);
            Assert.Equal(new Vector3(2, -1, 0), princess.position);
            Assert.Equal(new Vector3(0.5f, 0.5f, 1), princess.localScale);

            // The main button waits between 0.9 and 1.1 s before the loading scene, and the same
            // unicorn transform must still exist afterwards.
            Press(s, "mainbtn", "mainbtn");
            Player.Run(0.9f);
            Assert.Equal("last scene", Active);
            Assert.True(Player.RunUntil(() => Active == "LoadingScene", 0.2f));
            AssertLS(27);
            Assert.Same(unicorn, Find("unicorn").transform);
        }
    }
}
