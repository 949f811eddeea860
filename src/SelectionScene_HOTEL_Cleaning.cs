/*
 * Drives the hotel task-selection screen. Start shows a banner, sets a ping-pong tween on
 * Indication and fixes the camera aspect. If all six task flags in PlayerPrefs are 1, it slides
 * Home_Btn in and sets start, which makes StartFunction skip the zoom-and-walk intro.
 * Order_Display reveals two task entries, chosen by the first pair of scene_N keys that still
 * holds a 0, and activates a tick for each finished task. Each per-task coroutine stores a number
 * in the static LoadingScene.SceneNumber and then loads LoadingScene, while Home_Btn first wipes
 * every saved key.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SelectionScene_HOTEL_Cleaning : MonoBehaviour
{
    public GameObject Garden, Receiption, Pool, Room, Kitchen_Cleaning, Kitchen_Making;

    public GameObject Ok_garden, Ok_receiption, Ok_pool, Ok_room, Ok_kitchen_cl, Ok_kitchen_making;


    int tick_ok;
    /// <summary>
    /// Set to true by Start only when all six tasks are done, and read by StartFunction to skip the
    /// intro; being public, it can also be preset in the inspector.
    /// </summary>
    public bool start = false;


    // Use this for initialization
    void Start()
    {

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopSmart);


        // Indication moves back and forth between its position and local (0.77, 0.24) every 0.3
        // seconds with no end, but stays invisible until the intro enables its sprite.
        iTween.MoveTo(GameObject.Find("Indication"), iTween.Hash("x", 0.77f, "y", 0.24f, "time", 0.3f, "easetype", iTween.EaseType.linear,

                        "islocal", true, "looptype", iTween.LoopType.pingPong));


        // Forces a width-to-height ratio of 1.5, e.g. 3:2, whatever the screen shape.
        Camera.main.aspect = 1.5f;
        // GetInt returns 0 for a key that was never saved, so on a fresh start this test fails and
        // the intro plays.
        if (PlayerPrefs.GetInt("garden") == 1 && PlayerPrefs.GetInt("pool") == 1
            && PlayerPrefs.GetInt("room") == 1 && PlayerPrefs.GetInt("kitchen_cl") == 1
            && PlayerPrefs.GetInt("kitchen_making") == 1 && PlayerPrefs.GetInt("receiption") == 1)
        {
            iTween.MoveTo(GameObject.Find("Home_Btn"), iTween.Hash("x", 0f, "y", -1.99f, "time", 2f,
                "easetype", iTween.EaseType.easeInBounce,
                       "islocal", true));
            Debug.Log("Complete");
            start = true;
        }



        // Started only after start has been decided above, so StartFunction sees the completion
        // result.
        StartCoroutine(StartFunction());
    }

    void Update()
    {
    }


    IEnumerator StartFunction()
    {
        // When start is true the coroutine ends at once, with no tweens and no Indication sprite.
        if (start == false)
        {
            yield return new WaitForSeconds(0.1f);

            // Zoom and pan run together for 2.7 seconds, and each 2.7-second wait lets one phase
            // finish before the next begins. The whole intro lasts 0.1 + 2.7 + 2.7 + 2.7 = 8.2
            // seconds.
            iTween.ScaleTo(GameObject.Find("Selection_Scene"), iTween.Hash("x", 1.7F, "y", 1.7f, "time", 2.7f,
                                                                "easetype", iTween.EaseType.linear,
                                                                 "islocal", true));

            iTween.MoveTo(GameObject.Find("Selection_Scene"), iTween.Hash("x", 0.075829F, "y", -0.68f, "time", 2.7f,
                                                                "easetype", iTween.EaseType.linear,
                                                                 "islocal", true));

            yield return new WaitForSeconds(2.7f);
            iTween.ScaleTo(GameObject.Find("Selection_Scene"), iTween.Hash("x", 1f, "y", 1f, "time", 2.7f,
                                                                "easetype", iTween.EaseType.linear,
                                                                 "islocal", true));

            iTween.MoveTo(GameObject.Find("Selection_Scene"), iTween.Hash("x", 0f, "y", 0f, "time", 2.7f,
                                                                "easetype", iTween.EaseType.linear,
                                                                 "islocal", true));
            yield return new WaitForSeconds(2.7f);


            // Order_Ch moves for the same 2.7 seconds while both legs swing in ping-pong every 0.3
            // seconds, which gives a walking motion.
            iTween.MoveTo(GameObject.Find("Order_Ch"), iTween.Hash("x", -0.06f, "y", 0.14f, "time", 2.7f,
                                                                "easetype", iTween.EaseType.linear,
                                                                 "islocal", true));


            //Foot**************************************************************Borm
            iTween.RotateTo(GameObject.Find("leg1borm"), iTween.Hash("z", -19f, "time", 0.3f, "easetype", iTween.EaseType.linear,

                          "islocal", true, "looptype", iTween.LoopType.pingPong));

            iTween.RotateTo(GameObject.Find("leg2borm"), iTween.Hash("z", 16f, "time", 0.3f, "easetype", iTween.EaseType.linear,

                         "islocal", true, "looptype", iTween.LoopType.pingPong));


            yield return new WaitForSeconds(2.7f);

            // These rotations back to 0 have no loop type, so they end the walk pose once the move
            // is over.
            iTween.RotateTo(GameObject.Find("leg1borm"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear,

                          "islocal", true));
            iTween.RotateTo(GameObject.Find("leg2borm"), iTween.Hash("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear,
                         "islocal", true));

            // The hand animation plays only after the intro; Order_Display turns it off again.
            GameObject.Find("hand_borm").GetComponent<Animator>().enabled = true;

            GameObject.Find("Indication").GetComponent<SpriteRenderer>().enabled = true;
        }




    }

    IEnumerator Order_Display()
    {
        yield return new WaitForSeconds(0.1f);

        // Hides the pointer, shows the dark layer and turns off the task button component before
        // the order sequence animates.
        GameObject.Find("Indication").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Black_Layer").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("task").GetComponent<tk2dButton>().enabled = false;

        // Raises task's sorting order to 113 so it draws above sprites with a lower order in its
        // sorting layer.
        GameObject.Find("task").GetComponent<SpriteRenderer>().sortingOrder = 113;
        GameObject.Find("hand_borm").GetComponent<Animator>().enabled = false;


        yield return new WaitForSeconds(0.1f);
        // The hand turns to 19 degrees over 0.3 seconds, and the matching wait holds before task
        // starts moving.
        iTween.RotateTo(GameObject.Find("hand_borm"), iTween.Hash("z", 19f, "time", 0.3f, "easetype", iTween.EaseType.linear,

                         "islocal", true));
        yield return new WaitForSeconds(0.3f);

        iTween.MoveTo(GameObject.Find("task"), iTween.Hash("x", -2f, "y", 3.8f, "time", 2f,
                                                             "easetype", iTween.EaseType.easeInBounce,
                                                              "islocal", true));
        iTween.RotateTo(GameObject.Find("task"), iTween.Hash("z", 90f, "time", 2f, "easetype", iTween.EaseType.linear,

                    "islocal", true));
        yield return new WaitForSeconds(2f);

        // Stretches only the y scale of Chart to 0.9 over 1.5 seconds; the wait below lets it
        // finish before entries appear.
        iTween.ScaleTo(GameObject.Find("Chart"), iTween.Hash("y", 0.9f, "time", 1.5f, "easetype", iTween.EaseType.linear,

                          "islocal", true));
        yield return new WaitForSeconds(1.5f);

        // Branches are checked in order and the first pair with any key at 0 wins, e.g. scene_1=1,
        // scene_2=1, scene_3=0 shows Pool and Room. If all six scene keys are 1, no branch runs
        // and no entry is revealed.
        if (PlayerPrefs.GetInt("scene_1") == 0 || PlayerPrefs.GetInt("scene_2") == 0)
        {
            Garden.SetActive(true);
            Receiption.SetActive(true);

            GameObject.Find("today_t").GetComponent<SpriteRenderer>().enabled = true;

            // Entries appear one after another, 0.3 seconds apart, for 1.2 seconds in total.
            yield return new WaitForSeconds(0.3f);
            GameObject.Find("check_box1").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Garden_Text").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("check_box2").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Receiption_Text").GetComponent<SpriteRenderer>().enabled = true;

        }
        else
        if (PlayerPrefs.GetInt("scene_3") == 0 || PlayerPrefs.GetInt("scene_4") == 0)
        {
            Pool.SetActive(true);
            Room.SetActive(true);

            GameObject.Find("today_t").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("check_box1").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            // Every branch enables the same today_t, check boxes and Garden_Text sprites; only the
            // second label differs between branches.
            GameObject.Find("Garden_Text").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("check_box2").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Room_Text").GetComponent<SpriteRenderer>().enabled = true;

        }
        else if (PlayerPrefs.GetInt("scene_5") == 0 || PlayerPrefs.GetInt("scene_6") == 0)
        {
            Kitchen_Cleaning.SetActive(true);
            Kitchen_Making.SetActive(true);

            GameObject.Find("today_t").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("check_box1").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Garden_Text").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("check_box2").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Making_Text").GetComponent<SpriteRenderer>().enabled = true;

        }




        // Ticks are checked for all six tasks, whichever pair was shown above, so a tick can
        // become active while its task object stays inactive.
        if (PlayerPrefs.GetInt("garden") == 1)
        {
            Ok_garden.SetActive(true);
        }


        if (PlayerPrefs.GetInt("receiption") == 1)
        {
            Ok_receiption.SetActive(true);
        }



        if (PlayerPrefs.GetInt("pool") == 1)
        {
            Ok_pool.SetActive(true);
        }


        if (PlayerPrefs.GetInt("room") == 1)
        {
            Ok_room.SetActive(true);
        }



        if (PlayerPrefs.GetInt("kitchen_cl") == 1)
        {
            Ok_kitchen_cl.SetActive(true);

        }


        if (PlayerPrefs.GetInt("kitchen_making") == 1)
        {
            Ok_kitchen_making.SetActive(true);
        }


    }

    /// <summary>
    /// The six scene coroutines differ only in the number they store: garden 12, kitchen cleaning
    /// 13, kitchen making 14, pool 15, room 16, reception 17.
    /// </summary>
    IEnumerator Garden_Scene()
    {
        yield return new WaitForSeconds(0.1f);

        ralsanix.elnerex.click();
        // This coroutine runs on this component, so it stops when this object is destroyed by the
        // scene change below.
        StartCoroutine(ralsanix.elnerex.particles_1());
        
        // SceneNumber is static, so its value survives loading LoadingScene.
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene");
    }


    IEnumerator Kitchen_Clean_Scene()
    {
        yield return new WaitForSeconds(0.1f);

        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        
        LoadingScene.SceneNumber = 13;
        SceneManager.LoadScene("LoadingScene");
    }


    IEnumerator Kitchen_Making_Scene()
    {
        yield return new WaitForSeconds(0.1f);

        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        
        LoadingScene.SceneNumber = 14;
        SceneManager.LoadScene("LoadingScene");
    }


    IEnumerator Pool_Scene()
    {
        yield return new WaitForSeconds(0.1f);

        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        
        LoadingScene.SceneNumber = 15;
        SceneManager.LoadScene("LoadingScene");
    }


    IEnumerator Room_Scene()
    {
        yield return new WaitForSeconds(0.1f);

        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        
        LoadingScene.SceneNumber = 16;
        SceneManager.LoadScene("LoadingScene");
    }


    IEnumerator Reception_Scene()
    {
        yield return new WaitForSeconds(0.1f);

        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        
        LoadingScene.SceneNumber = 17;
        SceneManager.LoadScene("LoadingScene");
    }

    /// <summary>
    /// Returns with number 30 but keeps all saved progress, unlike Home_Btn.
    /// </summary>
    public void Home_Btn_2()
    {
		ElneRexAds.Show_Unity_video_Ad();

        LoadingScene.SceneNumber = 30;
        SceneManager.LoadScene("LoadingScene");
    }

    IEnumerator Home_Btn()
    {
        yield return new WaitForSeconds(0.1f);

        // Removes every PlayerPrefs key, including ones other scripts may store, so every task
        // flag and scene_N key reads 0 afterwards.
        PlayerPrefs.DeleteAll();
        LoadingScene.SceneNumber = 30;
        SceneManager.LoadScene("LoadingScene");
    }


}
