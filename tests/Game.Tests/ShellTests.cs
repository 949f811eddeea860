/*
 * Start-up and shell: splash, LoadingScene, home menu, title, hub, privacy and exit popups, back
 * button, exit popup handler, level timer, music object.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Covers the start-up and shell scenes: splash, LoadingScene, two home menus, the hub, the
    /// popup scripts, the back button, the level timer and the music object. Each test builds its
    /// scene through Host's Scene callback, advances Player time and asserts the scene that ends up
    /// active, recorded URLs, quit requests, scales and time scale. LoadingSceneObjects is shared:
    /// the hub test attaches it to sceneLoaded so that the real loader runs after each hub choice.
    /// Popup and Escape build one PopUpScript scene per build index, named by Names. This shows how
    /// the same script acts on different indices.
    /// </summary>
    public class ShellTests : Host
    {
        /// <summary>The LoadingScene scene: its bar and the loading script; SceneNumber is loaded once the bar is full.</summary>
        internal static void LoadingSceneObjects()
        {
            // Builds the LoadingScene scene: a Canvas with LoadingScene, and a bar with an Image
            // and the loading script that fills it.
            GameObject canvas = new GameObject("Canvas");
            canvas.AddComponent<LoadingScene>();
            GameObject bar = new GameObject("bar");
            bar.AddComponent<Image>();
            bar.AddComponent<loading>();
        }

        static GameObject Hidden(string name, GameObject parent = null)
        {
            GameObject go = Obj(name, parent);
            go.SetActive(false);
            return go;
        }

        static void Names(int count)
        {
            // Registers build scenes named "scene0" onwards, so build index i carries the name
            // "scene" + i.
            for (int i = 0; i < count; i++)
            {
                Player.BuildScenes.Add("scene" + i);
            }
        }

        [Fact]
        public void SplashShowsItsLoaderFillsTheBarThenLoadsMainScene()
        {
            GameObject loader = null;
            Scene("Splash", () =>
            {
                GameObject splash = new GameObject("splash");
                Obj("logo", splash);
                loader = Hidden("loader", splash);
                GameObject bar = new GameObject("bar");
                bar.transform.SetParent(loader.transform, false);
                bar.AddComponent<Image>();
                bar.AddComponent<loading>();
                splash.AddComponent<splashscript>();
            });
            // The loader is shown within two frames, and after 100 more frames the bar is roughly
            // half full while Splash is still active. MainScene follows within 3 s.
            Player.Frames(2);
            Assert.True(loader.activeSelf);
            Player.Frames(100);
            Assert.InRange(Find("bar").GetComponent<Image>().fillAmount, 0.4f, 0.6f);
            Assert.Equal("Splash", Active);
            Assert.True(Player.RunUntil(() => Active == "MainScene", 3f));
        }

        [Fact]
        public void LoadingSceneLoadsTheChosenBuildIndexOnceTheBarIsFull()
        {
            // The static target must be set before the scene is built; LoadingScene only switches
            // after its bar is full.
            LoadingScene.SceneNumber = 12;
            Scene("LoadingScene", LoadingSceneObjects);
            Player.Frames(100);
            Assert.Equal("LoadingScene", Active);
            Assert.True(Player.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 12, 5f));
        }

        [Fact]
        public void HomeMenuKeepsTheMusicOpensTheStorePagesAndPlayGoesToTheHub()
        {
            mainscene menu = null;
            Scene("MainScene", () =>
            {
                ObjsOf("mainscene");
                menu = Script<mainscene>();
            });
            Player.Frames(5);
            // The rate and more-games handlers open their pages, checked after 0.6 s in this
            // order. Play starts the hit1 particles, and after 0.4 s the menu is still active.
            // Within 0.2 s more LoadingScene is active with target 30.
            Press(menu, "rateus", "rateus1");
            Press(menu, "moregames", "moregames1");
            Player.Run(0.6f);
            Assert.Equal(new[] { "http://itunes.com/apps/examplestudio/houseroomcleaninggames", "http://itunes.com/apps/examplestudio" }, Player.OpenedUrls);
            Press(menu, "play", "play1");
            Assert.True(Find("hit1").GetComponent<ParticleSystem>().isPlaying);
            Player.Run(0.4f);
            Assert.Equal("MainScene", Active);
            Assert.True(Player.RunUntil(() => Active == "LoadingScene", 0.2f));
            AssertLS(30);
            // bgsound is looked up after the load, while play, an object of the menu scene, is
            // gone.
            Find("bgsound");
            Assert.Null(GameObject.Find("play"));
        }

        [Fact]
        public void TitleTweensInParticlesReplayEveryTwoSecondsPagesOpenAndNextLoadsSelection()
        {
            Main main = null;
            Scene("Main", () =>
            {
                ObjsOf("Main");
                ObjsOf("ralsanix/elnerex");
                Objs("rate", "more", "next");
                main = Script<Main>();
            });
            AudioSource sound = Find("particle_1").GetComponent<AudioSource>();
            ParticleSystem set = Find("particles_set_1").GetComponent<ParticleSystem>();
            // Three rounds: the particle sound and set start within 0.5 s, and once stopped they
            // stay silent for 1.7 s. This shows they replay about every two seconds.
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Player.RunUntil(() => sound.isPlaying && set.isPlaying, 0.5f), "round " + i);
                sound.Stop();
                set.Stop();
                Player.Run(1.7f);
                Assert.False(sound.isPlaying || set.isPlaying);
            }
            // The title's tween ends at local (-0.17, -0.02), compared to three decimals.
            Vector3 title = Find("title-1").transform.localPosition;
            Assert.Equal(-0.17f, title.x, 3);
            Assert.Equal(-0.02f, title.y, 3);
            Click(main, "rate", "rateUs");
            Click(main, "more", "moreGames");
            // Rate and more each open one store page.
            Assert.Equal(2, Player.OpenedUrls.Count(u => u.StartsWith("https://play.google.com/store/apps/")));
            Click(main, "next", "Next_Btn");
            Player.Frame();
            Assert.Equal("SelectionScene", Active);
        }

        [Fact]
        public void HubSendsUpBalloonsStopsItsAnimatorAndLoadsTheChosenGameThroughLoadingScene()
        {
            MergeGameController hub = null;
            Scene("hub", () =>
            {
                ObjsOf("MergeGameController");
                Objs("game1", "game2", "game3", "game4");
                hub = Script<MergeGameController>("GameController");
                hub.Baloon = Player.Prefab("Baloon");
                hub.Baloon.AddComponent<SpriteRenderer>();
            });
            // Instances of the balloon prefab keep Unity's "(Clone)" suffix, which is how they are
            // counted.
            Transform[] Balloons() => Object.FindObjectsOfType<Transform>().Where(t => t.name == "Baloon(Clone)").ToArray();
            Player.Run(2f);
            // Two seconds give 10 or 11 balloons, all within the spawn band x -7.45 to 5.96 and y
            // -6.18 to -5.51.
            Assert.InRange(Balloons().Length, 10, 11);
            Assert.All(Balloons(), b => Assert.True(b.position.x >= -7.45f && b.position.x <= 5.96f && b.position.y >= -6.18f && b.position.y <= -5.51f));
            Animator animator = Find("Container").GetComponent<Animator>();
            // The Container's Animator is still on at 3.6 s and off by 3.8 s.
            Player.Run(1.6f);
            Assert.True(animator.enabled);
            Player.Run(0.2f);
            Assert.False(animator.enabled);
            // Each load of LoadingScene gets its loader objects, so the chosen build index can
            // actually be reached.
            SceneManager.sceneLoaded += (s, m) =>
            {
                if (s.name == "LoadingScene")
                {
                    LoadingSceneObjects();
                }
            };
            // Games 1, 3, 4 and 2 set target 1, 20, 27 and 11; the last click, game 2, is the one
            // loaded.
            int[] games = { 1, 3, 4, 2 };
            int[] numbers = { 1, 20, 27, 11 };
            for (int i = 0; i < 4; i++)
            {
                Click(hub, "game" + games[i], "LoadLevel", games[i]);
                Assert.Equal(numbers[i], LoadingScene.SceneNumber);
            }
            Player.Frame();
            AssertLS(11);
            // After the load the balloons are gone, and build index 11 becomes active within 5 s.
            Assert.Empty(Balloons());
            Assert.True(Player.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 11, 5f));
        }

        static PopUpScript Popup(int index)
        {
            PopUpScript p = null;
            Scene(Player.BuildScenes[index], () =>
            {
                // The PopUp's Animator is switched off so that the assertions can see the script
                // turn it on.
                p = Script<PopUpScript>("PopUp");
                p.GetComponent<Animator>().enabled = false;
                p.privacy_policy = Hidden("privacy_policy", p.gameObject);
                Obj("accept", p.privacy_policy);
                p.exit_game = Hidden("exit_game", p.gameObject);
                p.rate_game = Hidden("rate_game", p.gameObject);
                Obj("game_link", p.rate_game);
                // The animation sound and click sound share the one AudioSource.
                p.anim_sound = p.click_sound = p.GetComponent<AudioSource>();
                p.particles = p.GetComponent<ParticleSystem>();
                p.In_House_Game_links = new[] { "https://example.com/game1", "https://example.com/game2" };
                p.Android_Rate_us_link = "https://example.com/rate";
                p.Android_MoreGame_link = "https://example.com/more";
                p.Android_Privacy_policy_link = "https://example.com/privacy";
            });
            Player.Frame();
            return p;
        }

        static PopUpScript Escape(int index)
        {
            PopUpScript p = Popup(index);
            // Escape is held for exactly one frame before being released.
            Player.Hold(KeyCode.Escape);
            Player.Frame();
            Player.Release(KeyCode.Escape);
            return p;
        }

        [Fact]
        public void PrivacyPopupUntilAcceptedThenStraightOnEscapePopupsAndLinks()
        {
            // Sixteen named build scenes give the popup indices 0, 1, 2, 5 and 14.
            Names(16);
            PopUpScript p = Popup(0);
            // Until accept is pressed, index 0 shows the privacy panel with its animator and
            // particles, and stays on build index 0.
            Player.Frames(20);
            Assert.True(p.privacy_policy.activeSelf && p.GetComponent<Animator>().enabled && p.particles.isPlaying);
            Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
            // Accept stores 1 under "privacy_policy_scene" and loads build index 1. Opening index
            // 0 again then skips the panel and goes straight to scene1.
            Click(p, "accept", "accept_btn_fun");
            Player.Frame();
            Assert.Equal(1, PlayerPrefs.GetInt("privacy_policy_scene"));
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
            p = Popup(0);
            Assert.False(p.privacy_policy.activeSelf);
            Assert.Equal("scene1", Active);
            // Escape on index 2 shows the exit panel at scale (105, 106, 1).
            p = Escape(2);
            Assert.True(p.exit_game.activeSelf && !p.rate_game.activeSelf);
            Assert.Equal(new Vector3(105, 106, 1), p.transform.localScale);
            // Escape on index 5 shows the rate panel and rebinds the animator once.
            p = Escape(5);
            Assert.True(p.rate_game.activeSelf && !p.exit_game.activeSelf && p.GetComponent<Animator>().rebinds == 1);
            // Escape on index 14 also shows the rate panel, at scale (105, 105, 1).
            p = Escape(14);
            Assert.True(p.rate_game.activeSelf && !p.exit_game.activeSelf);
            Assert.Equal(new Vector3(105, 105, 1), p.transform.localScale);
            // Argument 2 opens the second in-house link, so the index is counted from 1. The rate,
            // more and privacy handlers follow in that order.
            Click(p, "game_link", "In_House_Advertisement", 2);
            foreach (string link in new[] { "rate_btn_fun", "more_btn_fun", "privacy_btn_fun" })
            {
                Click(p, "game_link", link);
            }
            Assert.Equal(new[] { "game2", "rate", "more", "privacy" }.Select(n => "https://example.com/" + n), Player.OpenedUrls);
            // Closing shrinks the popup to scale (0, 0, 1), and the exit handler asks to quit.
            Click(p, "PopUp", "Clos_Panel");
            Assert.Equal(new Vector3(0, 0, 1), p.transform.localScale);
            Click(p, "PopUp", "exit_game_btn_fun");
            Assert.True(Player.QuitAsked);
            p = Escape(2);
            // no_btn shrinks the popup and hides the exit panel; later_btn_fun reloads build index
            // 2, the popup's own scene.
            Click(p, "PopUp", "no_btn");
            Assert.True(p.transform.localScale == new Vector3(0, 0, 1) && !p.exit_game.activeSelf);
            Click(p, "PopUp", "later_btn_fun");
            Player.Frame();
            Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        }

        [Fact]
        public void EscapeShowsTheExitPanelAndLocksTheMenuUntilItsBackgroundIsPressed()
        {
            exit_script script = null;
            GameObject exit = null;
            string[] menu = { "play", "rateus", "morefun" };
            string[] buttons = { "yes", "no", "background", "more" };
            Scene("MainScene", () =>
            {
                Objs(menu);
                exit = Hidden("exit");
                foreach (string b in buttons)
                {
                    Obj(b, exit);
                }
                script = Script<exit_script>();
                script.exit = exit;
            });
            Player.Frame();
            // A one-frame Escape shows the exit panel and disables all three menu Buttons.
            Player.Hold(KeyCode.Escape);
            Player.Frame();
            Player.Release(KeyCode.Escape);
            Assert.True(exit.activeSelf);
            Assert.All(menu, n => Assert.False(Find(n).GetComponent<Button>().enabled));
            // Handlers 1, 4 and 2 together open two URLs and ask to quit; the assertions check
            // only the totals.
            foreach (int b in new[] { 1, 4, 2 })
            {
                Click(script, buttons[b - 1], "exit_btns", b);
            }
            Assert.Equal(2, Player.OpenedUrls.Count);
            Assert.True(Player.QuitAsked);
            // Handler 3, the background, hides the panel on the next frame and re-enables the menu
            // Buttons.
            Click(script, "background", "exit_btns", 3);
            Player.Frame();
            Assert.False(exit.activeSelf);
            Assert.All(menu, n => Assert.True(Find(n).GetComponent<Button>().enabled));
        }

        [Fact]
        public void BackButtonStretchesTheCameraGrowsAndShrinksTheExitPanelAndGoesBack()
        {
            back_btn back = null;
            GameObject exit = null;
            Scene("level", () =>
            {
                Obj("tk2dCamera").AddComponent<tk2dCamera>();
                exit = Obj("exit");
                exit.transform.localScale = new Vector3(0, 0, 1);
                Objs("No", "Yes", "rate", "back");
                back = Script<back_btn>();
                back.exit = exit;
                back.gotoscene = "Main";
            });
            Player.Frame();
            // On start the tk2dCamera's resolution override is set to stretch to fit.
            Assert.Equal(tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit, Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode);
            // Holding Escape for 1.1 s grows the exit panel to full scale. No shrinks it back to
            // (0, 0, 1) within 0.6 s.
            Player.Hold(KeyCode.Escape);
            Player.Run(1.1f);
            Player.Release(KeyCode.Escape);
            Assert.Equal(new Vector3(1, 1, 1), exit.transform.localScale);
            Press(back, "No", "No_Btn");
            Player.Run(0.6f);
            Assert.Equal(new Vector3(0, 0, 1), exit.transform.localScale);
            // Yes asks to quit and rate opens one page; back loads gotoscene, here "Main".
            Press(back, "Yes", "Yes_Btn");
            Press(back, "rate", "rate");
            Assert.True(Player.QuitAsked);
            Assert.Single(Player.OpenedUrls);
            Press(back, "back", "back");
            Player.Frame();
            Assert.Equal("Main", Active);
        }

        [Fact]
        public void ExitPopUpsShowAndHideByScaleYesQuitsRateOpensThePageAndLeaves()
        {
            ExitPopUpHandler h = null;
            string[] popups = { "_PopUp", "_RatePopUp", "video_NotPoup", "EnterNet_NotPoup" };
            Scene("level", () =>
            {
                h = Script<ExitPopUpHandler>("ExitPopUps");
                GameObject[] p = popups.Select(n => Obj(n)).ToArray();
                h._PopUp = p[0];
                h._RatePopUp = p[1];
                h.video_NotPoup = p[2];
                h.EnterNet_NotPoup = p[3];
                foreach (GameObject g in p)
                {
                    g.transform.localScale = new Vector3(0, 0, 1);
                }
                Obj("yes", p[0]);
                Obj("rate", p[1]);
                Object.DontDestroyOnLoad(Obj("car_body"));
            });
            Player.Frame();
            // The show handlers, then the hide handlers, are each given 0.9 s to scale all four
            // popups to 1 and then to 0.
            foreach (float scale in new[] { 1f, 0f })
            {
                foreach (string m in scale == 1f
                    ? new[] { "ShowPopUp", "ShowRatePopUp", "ShowVidoeNotPopUp", "ShowEnternetPopUp" }
                    : new[] { "HidePopUp", "HideRatePopUp", "HideVideoNotPopUp", "HideNotEnternetPopUp" })
                {
                    Press(h, "ExitPopUps", m);
                }
                Player.Run(0.9f);
                Assert.All(popups, n => Assert.Equal(new Vector3(scale, scale, 1), Find(n).transform.localScale));
            }
            // Yes asks to quit. Rate opens one page, and by the next frame it leaves for
            // LoadingScene and destroys car_body, even though that object was kept with
            // DontDestroyOnLoad.
            Press(h, "yes", "OnClickYesBtn");
            Assert.True(Player.QuitAsked);
            Press(h, "rate", "RateUs");
            Assert.Single(Player.OpenedUrls);
            Player.Frame();
            Assert.Equal("LoadingScene", Active);
            Assert.Null(GameObject.Find("car_body"));
        }

        [Fact]
        public void TimeRunsOutStopsTimeAndShowsTheDialogRewardRefillsReplayReloads()
        {
            Names(6);
            // Build index 5 is named "level", so a reload by replay can be checked by index.
            Player.BuildScenes[5] = "level";
            Level_Failed_Handler h = null;
            GameObject mask = null;
            System.Action<string> level = button => Scene("level", () =>
            {
                mask = Obj("mask");
                h = Script<Level_Failed_Handler>("LevelFailed");
                h.mask = mask;
                h.dialogue_box = Hidden("dialogue_box");
                Obj(button, h.dialogue_box);
                h.reward_btn = Obj("reward_btn");
                // With 2 s allowed, the mask's x scale is about 0.5 after 1 s.
                h.time_allowed = 2;
            });
            level("replay");
            Player.Run(1f);
            Assert.InRange(mask.transform.localScale.x, 0.4f, 0.6f);
            // The reward disables its own button and refills the timer: 0.5 s later the mask is
            // above 0.95.
            Press(h, "reward_btn", "reward_the_user");
            Assert.False(h.reward_btn.GetComponent<tk2dButton>().enabled);
            Player.Run(0.5f);
            Assert.True(mask.transform.localScale.x > 0.95f);
            // 1.8 s after that the dialog is not yet up and time still runs. Within 0.4 s more,
            // the dialog shows with the mask at 0 and time scale 0.
            Player.Run(1.8f);
            Assert.False(h.dialogue_box.activeSelf);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(Player.RunUntil(() => h.dialogue_box.activeSelf, 0.4f));
            Assert.Equal(0f, mask.transform.localScale.x);
            Assert.Equal(0f, Time.timeScale);
            // Replay restores time scale 1 and reloads the level, recorded twice as "level" and
            // active at index 5.
            Press(h, "replay", "replay");
            Player.Frame();
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(new[] { "level", "level" }, Player.LoadedScenes);
            Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
            // home_btn and selection_btn each restore time scale 1 and load Main or
            // SelectionScene. Each is checked in a fresh level with the dialog reached within 2.2
            // s.
            foreach (string[] leave in new[] { new[] { "home_btn", "Main" }, new[] { "selection_btn", "SelectionScene" } })
            {
                level(leave[0]);
                Assert.True(Player.RunUntil(() => h.dialogue_box.activeSelf, 2.2f));
                Press(h, leave[0], leave[0]);
                Player.Frame();
                Assert.Equal(1f, Time.timeScale);
                Assert.Equal(leave[1], Active);
            }
        }

        [Fact]
        public void MusicObjectSurvivesSceneLoads()
        {
            // The music object is created in MainScene, then LoadingScene and hub are loaded in
            // turn. It must still be found after both loads.
            Scene("MainScene", () => Script<BgSoundScript>("bgsound"));
            Player.Frame();
            foreach (string next in new[] { "LoadingScene", "hub" })
            {
                SceneManager.LoadScene(next);
                Player.Frame();
                Assert.Equal(next, Active);
            }
            Find("bgsound");
        }
    }
}
