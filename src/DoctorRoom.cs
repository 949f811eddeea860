/*
 * Runs a fixed, step-by-step room decorating sequence in this order: floor, lantern, decoration,
 * roof, bed, rug, side table, wall. Each category button shows a prompt and its item grid. Picking
 * an item sets a sprite and unlocks the next category button. Every step looks up scene objects by
 * name with GameObject.Find, which only returns active objects, so each named object must exist
 * and be active when its handler runs. After the wall pick, next_btn moves on to a colouring stage
 * by swapping cameras and canvases and setting GameManager.Instance.scenechange4_room_decoration,
 * which Update checks together with the PlayerPrefs key "load".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The button handlers are public so UI Button events can call them; each *_btn1 handler takes an
/// int that indexes the matching sprite array.
/// </summary>
public class DoctorRoom : MonoBehaviour {

    /// <summary>
    /// Scene objects whose SpriteRenderer sprite is replaced when an item is picked; fanoss,
    /// decoration, bedd, rugg and tablee are also reparented under "roof" or "wall" once the
    /// following category starts.
    /// </summary>
    public GameObject walls, floors, fanoss, decoration, rof, bedd, rugg, tablee;
    /// <summary>
    /// Sprite choices per category, indexed by the int passed to the matching *_btn1 handler; an
    /// index outside an array's length throws IndexOutOfRangeException, the rest of that handler
    /// does not run, and the next category stays locked.
    /// </summary>
    public Sprite[] rmwall, rmfloor, rmfanos, rmdecor, rmroof, rmbed, rmrug, rmtable;
    /// <summary>
    /// Objects switched on or off in next_btn to leave the decorating stage; next is also shown by
    /// wall_btn1 and hidden by Update.
    /// </summary>
    public GameObject Cnvas, evnt, cmra, tk2dcmra, r_convas, rbtn, bckbtn, homebtn, next, scrlWork;
    /// <summary>
    /// work_p plays in floor_btn1 and in the decor, roof, bed, rug, table and wall button handlers;
    /// complete_p plays only in next_btn.
    /// </summary>
    public ParticleSystem work_p, complete_p;
    /// <summary>
    /// scmp plays alongside each particle burst; clicksnd plays on the floor and lantern buttons
    /// and on every item pick except the floor pick.
    /// </summary>
    public AudioSource scmp, clicksnd;


    // Use this for initialization
    IEnumerator Start()
    {
        // Forces a 3:2 width-to-height ratio on the main camera whatever the screen size;
        // Camera.main needs a camera tagged MainCamera or this line throws.
        Camera.main.aspect = 1.5f;

        // Clears the "load" flag so Update does not act on a value left from an earlier run until
        // it is set to 1 again.
        PlayerPrefs.SetInt("load", 0);

        GameManager.Instance.clr_room_decoration = 1;

        // Pulses floor_btn between scale 1 and 1.1 in a ping-pong loop to mark it as the first
        // step; floor_btn later tweens it back to scale 1.
        iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Only floor_btn starts enabled. Each other category button is unlocked by the item pick
        // before it, which is what enforces the fixed order.
        GameObject.Find("floor_btn").GetComponent<Button>().enabled = true;
        GameObject.Find("wall_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("fanos_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("decor_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("roof_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("bed_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("rug_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("table-btn").GetComponent<Button>().enabled = false;

        // The colliders on the rebot_* objects stay off until the matching lantern, decoration,
        // bed, rug or table item is picked.
        GameObject.Find("rebot_f").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot_d").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot_b").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot_r").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot_t").GetComponent<BoxCollider>().enabled = false;

        // Cleared here so Update cannot hide the next button before next_btn has set it again.
        GameManager.Instance.scenechange4_room_decoration = false;

        // Start runs as a coroutine. The text slides in at 1 s and out at 4 s. Then contanier1
        // slides to x -233 over 2 s, and 2.2 s later (about 6.2 s in) it slides to x 260.
        yield return new WaitForSeconds(1f);
        // Local (0,0,0) is the on-screen spot for each prompt, and local (9.37, 0.63, 0) is where
        // it is parked; every textmov coroutine uses the same pair.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("doctor_snd").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(3f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));


        iTween.MoveTo(GameObject.Find("contanier1"), iTween.Hash("x", -233, "islocal", true, "time", 2f, "easetype", iTween.EaseType.linear));
        // The extra 0.2 s after the 2 s move lets the first slide finish before the reverse slide
        // starts.
        yield return new WaitForSeconds(2.2f);
        iTween.MoveTo(GameObject.Find("contanier1"), iTween.Hash("x", 260, "islocal", true, "time", 2f, "easetype", iTween.EaseType.linear));
    }


    // Update is called once per frame
    void Update()
    {

        // Both conditions must hold: next_btn sets the scene flag to true, and "load" must read 1.
        // Both are reset at once, so this block runs once for each time they are set.
        if (PlayerPrefs.GetInt("load") == 1 && GameManager.Instance.scenechange4_room_decoration == true)
        {

            GameManager.Instance.scenechange4_room_decoration = false;

            PlayerPrefs.SetInt("load", 0);

            // Hides the second child by index, so the order of children under this object decides
            // what disappears.
            gameObject.transform.GetChild(1).gameObject.SetActive(false);

            next.SetActive(false);

        }

    }


    /// <summary>
    /// First category handler. The other category handlers follow the same pattern: show the
    /// prompt, disable the button, slide its grid to x -394 and every other grid to x -530, then
    /// start a coroutine that parks the prompt 2 s later.
    /// </summary>
    public void floor_btn ()
    {

        iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time",1f, "islocal", true));
        GameObject.Find("select the floor_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        // Disabled so a second tap cannot replay the prompt; wall_btn1 turns it back on for
        // another round.
        GameObject.Find("floor_btn").GetComponent<Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));

        // x -394 is the visible slot and -530 is off to the side. All grids share y 2.5 and a 1 s
        // linear move, so only one grid is in view at a time.
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -394f,"y",2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Started by name, so the coroutine is found by its method name at run time; renaming
        // textmov9 breaks this call without a compile error.
        StartCoroutine("textmov9");

    }

    /// <summary>
    /// Parks the floor prompt 2 s after floor_btn showed it; the move itself takes another 1 s.
    /// </summary>
    IEnumerator textmov9()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Floor item pick, with the int used as an index into rmfloor. Unlike the later picks, it
    /// plays the particle and drop sounds itself and moves no rebot object. Picking again replaces
    /// the sprite and enables the lantern button again.
    /// </summary>
    public void floor_btn1(int floor_btn1)
    {

        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        // Example: floor_btn1(2) shows rmfloor[2]; with a three-sprite array, floor_btn1(3) would
        // throw before the lantern button is unlocked.
        floors.GetComponent<SpriteRenderer>().sprite = rmfloor[floor_btn1];
        // Unlocks the next step in the chain; the lantern button stays disabled until a floor is
        // picked.
        GameObject.Find("fanos_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("fanos_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Same pattern as floor_btn for the lantern grid, with a click but no particle burst.
    /// </summary>
    public void fanos_btn()
    {

        iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("select the classy lantern_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("fanos_btn").GetComponent<Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("fanos_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov5");

    }

    /// <summary>
    /// Parks the lantern prompt 2 s after fanos_btn showed it.
    /// </summary>
    IEnumerator textmov5()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Lantern pick: sets the sprite, brings rebot_f to local (6.06, 0.12), enables its collider,
    /// then unlocks decor_btn.
    /// </summary>
    public void fanos_btn1(int fanos_btn1)
    {
        clicksnd.Play();
        fanoss.GetComponent<SpriteRenderer>().sprite = rmfanos[fanos_btn1];
        iTween.MoveTo(GameObject.Find("rebot_f"), iTween.Hash("x", 6.06f, "y", 0.12f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot_f").GetComponent<BoxCollider>().enabled = true;
       
        GameObject.Find("decor_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("decor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Starting the decoration category also settles the lantern. fanoss is reparented under the
    /// object named roof, and rebot_f moves back to local (8.82, 0.46), the spot each rebot object
    /// returns to when its category is done.
    /// </summary>
    public void decor_btn()
    {
        iTween.MoveTo(GameObject.Find("Lets-set-all-the-furniture"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("lets select all the furniture_snd").GetComponent<AudioSource>().Play();
        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("decor_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));
        GameObject.Find("decor_btn").GetComponent<Button>().enabled = false;

        // Assigning transform.parent keeps the world position, so the lantern stays where it is on
        // screen but from now on moves with roof.
        fanoss.transform.parent = GameObject.Find("roof").transform;

        iTween.MoveTo(GameObject.Find("rebot_f"), iTween.Hash("x", 8.82f, "y", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));


        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov7");

    }

    /// <summary>
    /// Parks the furniture prompt 2 s after decor_btn showed it.
    /// </summary>
    IEnumerator textmov7()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Lets-set-all-the-furniture"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Decoration pick: brings rebot_d to local (5.7, 0.14), enables its collider and unlocks
    /// roof_btn.
    /// </summary>
    public void decor_btn1(int decor_btn1)
    {
        clicksnd.Play();
        decoration.GetComponent<SpriteRenderer>().sprite = rmdecor[decor_btn1];
        iTween.MoveTo(GameObject.Find("rebot_d"), iTween.Hash("x", 5.7f, "y", 0.14f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot_d").GetComponent<BoxCollider>().enabled = true;
     
        GameObject.Find("roof_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("roof_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Shows the roof grid after settling the decoration under wall and parking rebot_d.
    /// </summary>
    public void roof_btn()
    {

        iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("lets select room roof_snd").GetComponent<AudioSource>().Play();
        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("roof_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));
        GameObject.Find("roof_btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // decoration now follows the object named wall; rug_btn, table_btn and wall_btn do the
        // same for the bed, rug and table.
        decoration.transform.parent = GameObject.Find("wall").transform;
        iTween.MoveTo(GameObject.Find("rebot_d"), iTween.Hash("x", 8.82f, "y", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov3");

    }

    /// <summary>
    /// Parks the roof prompt 2 s after roof_btn showed it.
    /// </summary>
    IEnumerator textmov3()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Roof pick only sets the sprite and unlocks bed_btn; it moves no rebot object, and rof is not
    /// reparented anywhere in this class.
    /// </summary>
    public void roof_btn1(int roof_btn1)
    {
        clicksnd.Play();
        rof.GetComponent<SpriteRenderer>().sprite = rmroof[roof_btn1];
        


        GameObject.Find("bed_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("bed_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Same pattern for the bed grid; among the handlers after decor_btn, this is the only one that
    /// reparents nothing and parks no rebot object.
    /// </summary>
    public void bed_btn()
    {
        iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("choose your bed_snd").GetComponent<AudioSource>().Play();
        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("bed_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));
        GameObject.Find("bed_btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov1");

    }

    /// <summary>
    /// Parks the bed prompt 2 s after bed_btn showed it.
    /// </summary>
    IEnumerator textmov1()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Bed pick: brings rebot_b to local (5.18, -0.14), the same spot rebot_t uses later, enables
    /// its collider and unlocks rug_btn.
    /// </summary>
    public void bed_btn1(int bed_btn1)
    {
        clicksnd.Play();
        bedd.GetComponent<SpriteRenderer>().sprite = rmbed[bed_btn1];

        iTween.MoveTo(GameObject.Find("rebot_b"), iTween.Hash("x", 5.18f, "y", -0.14f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot_b").GetComponent<BoxCollider>().enabled = true;
        
        GameObject.Find("rug_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("rug_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Shows the rug grid after settling the bed under wall and parking rebot_b.
    /// </summary>
    public void rug_btn()
    {
        iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("choose your room carpet_snd").GetComponent<AudioSource>().Play();
        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("rug_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));
        GameObject.Find("rug_btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        bedd.transform.parent = GameObject.Find("wall").transform;
        iTween.MoveTo(GameObject.Find("rebot_b"), iTween.Hash("x", 8.82f, "y", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov8");

    }

    /// <summary>
    /// Parks the carpet prompt 2 s after rug_btn showed it.
    /// </summary>
    IEnumerator textmov8()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

        /// <summary>
        /// Rug pick: rebot_r goes lower than the other rebot objects, to local (5.1, -1.48), and
        /// then table-btn is unlocked.
        /// </summary>
        public void rug_btn1(int rug_btn1)
    {
        clicksnd.Play();
        rugg.GetComponent<SpriteRenderer>().sprite = rmrug[rug_btn1];
        iTween.MoveTo(GameObject.Find("rebot_r"), iTween.Hash("x", 5.1f, "y", -1.48f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot_r").GetComponent<BoxCollider>().enabled = true;
        
        // The button name uses a hyphen ("table-btn") while its grid uses an underscore
        // ("table_grid"); both must match the scene names exactly.
        GameObject.Find("table-btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("table-btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Shows the side-table grid after settling the rug under wall and parking rebot_r.
    /// </summary>
    public void table_btn()
    {

        iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("select your side table_snd").GetComponent<AudioSource>().Play();
        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(GameObject.Find("table-btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));
        GameObject.Find("table-btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        rugg.transform.parent = GameObject.Find("wall").transform;
        iTween.MoveTo(GameObject.Find("rebot_r"), iTween.Hash("x", 8.82f, "y", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov6");

    }

    /// <summary>
    /// Parks the side-table prompt 2 s after table_btn showed it.
    /// </summary>
    IEnumerator textmov6()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Table pick: places rebot_t, enables its collider and unlocks wall_btn, the last category.
    /// </summary>
    public void table_btn1(int table_btn1)
    {
        clicksnd.Play();
        tablee.GetComponent<SpriteRenderer>().sprite = rmtable[table_btn1];
        iTween.MoveTo(GameObject.Find("rebot_t"), iTween.Hash("x", 5.18f, "y", -0.14f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot_t").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("wall_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("wall_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Last category: settles the table under wall, parks rebot_t and shows the wall grid.
    /// </summary>
    public void wall_btn()
    {

        iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("select the room wall_snd").GetComponent<AudioSource>().Play();
        work_p.Play();
        scmp.Play();
        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
        GameObject.Find("wall_btn").GetComponent<Button>().enabled = false;

        tablee.transform.parent = GameObject.Find("wall").transform;
        iTween.MoveTo(GameObject.Find("rebot_t"), iTween.Hash("x", 8.82f, "y", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("wall_btn"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine("textmov2");

    }

    /// <summary>
    /// Parks the wall prompt 2 s after wall_btn showed it.
    /// </summary>
    IEnumerator textmov2()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// The wall pick ends the pass. It slides the wall grid away itself rather than waiting for
    /// another category button. It also shows next and re-enables floor_btn, so another round of
    /// choices can start from the floor.
    /// </summary>
    public void wall_btn1(int wall_btn1)
    {
        clicksnd.Play();
        walls.GetComponent<SpriteRenderer>().sprite = rmwall[wall_btn1];
        GameObject.Find("floor_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // next appears only after a wall is picked; Update hides it again once "load" is 1 and the
        // scene flag is set.
        next.SetActive(true);
    }

    /// <summary>
    /// Leaves the decorating stage: shows the colour prompt, swaps cmra for tk2dcmra, hides Cnvas,
    /// turns on the colouring objects, then raises scenechange4_room_decoration for Update.
    /// </summary>
    public void next_btn()
    {
        iTween.MoveTo(GameObject.Find("select_color"), iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 1f, "islocal", true));
        // Only the Button component is disabled, so the object stays visible but taps on it do
        // nothing.
        next.GetComponent<Button>().enabled = false;
        complete_p.Play();
        scmp.Play();
        cmra.SetActive(false);
        tk2dcmra.SetActive(true);
        Cnvas.SetActive(false);
        scrlWork.SetActive(true);
        r_convas.SetActive(true);
        rbtn.SetActive(true);
        // Enables the tk2dButton and BoxCollider on item1 through item5 inclusive. Each must be
        // active by now, or Find returns null and the GetComponent call throws
        // NullReferenceException.
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("item" + i).GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("item" + i).GetComponent<BoxCollider>().enabled = true;


        }
        homebtn.SetActive(true);
        bckbtn.SetActive(true);

        // Read by Update together with PlayerPrefs "load"; when both are set, the next button and
        // child 1 are hidden and both flags are cleared.
        GameManager.Instance.scenechange4_room_decoration = true;

        StartCoroutine("textmov10");
    }

    /// <summary>
    /// Keeps the colour prompt up for 7 s, far longer than the 2 s of the other prompts, then parks
    /// it and plays the audio on "select your favourite colour_snd".
    /// </summary>
    IEnumerator textmov10()
    {
        yield return new WaitForSeconds(7f);
        iTween.MoveTo(GameObject.Find("select_color"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0f), "time", 1f, "islocal", true));
        GameObject.Find("select your favourite colour_snd").GetComponent<AudioSource>().Play();
    }


}
