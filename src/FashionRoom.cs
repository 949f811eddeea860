/*
 * Runs a guided room-decorating sequence in which each category button is enabled only after an
 * item has been picked in the category before it. Each category has two handlers: the one without
 * a parameter slides that category's item grid in, shows a prompt for two seconds and, for window,
 * decor, roof, rug, cubord, table and wall, sends the previous rebot off screen. The one taking an
 * int applies the chosen sprite, usually brings the next rebot in, and enables and pulses the next
 * button. The order is floor, fanos, window, decor, roof, bed, rug, cubord, table and wall, and
 * then next_btn switches to a second camera and canvas. Update moves the object named "rebot"
 * while an arrow is held, and i_rebotVal tells setRebot which rebot to hide.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FashionRoom : MonoBehaviour
{

    /// <summary>
    /// Scene objects whose SpriteRenderer sprite is replaced by the matching int handler. fanoss,
    /// windo, decoration, bedd, rugg, cubordd and tablee are also reparented once the next category
    /// opens.
    /// </summary>
    public GameObject walls, floors, fanoss, windo, decoration, rof, bedd, rugg, tablee, cubordd;

	/// <summary>
	/// Sprite sets indexed by the int each item button passes to its handler. An index outside an
	/// array's length throws, so each grid's button values must stay within its array.
	/// </summary>
	public Sprite[] rmwall, rmfloor, rmfanos, rmwindow, rmdecor, rmroof, rmbed, rmrug, rmtable, rmcubord;

	/// <summary>
	/// Held-arrow flags read by Update: index 1 up, 2 down, 3 right, 4 left. The array needs at
	/// least five entries, and this class never reads index 0.
	/// </summary>
	public bool[] butns;

    /// <summary>
    /// Index into rebot of the helper that is currently on screen. It is written by the int
    /// handlers (and by fanos_btn) and read by setRebot when an exit tween finishes.
    /// </summary>
    public int i_rebotVal;

	/// <summary>
	/// Helper objects used at indices 1 to 7, one per category that has a rebot, so the array needs
	/// at least eight entries. Index 0 is not used here.
	/// </summary>
	public GameObject[] rebot;

	/// <summary>
	/// Objects that setRebot shows after a rebot leaves and that next_btn hides again.
	/// </summary>
	public GameObject upp, downn, rightt, leftt;

	/// <summary>
	/// Arrow buttons shown and enabled while a rebot is on screen and hidden by setRebot. Their
	/// Button components stay disabled from Start until fanos_btn1.
	/// </summary>
	public GameObject u_btn, d_btn, r_btn, le_btn;
	
	/// <summary>
	/// Objects swapped by next_btn: the first camera and canvas are turned off and the tk2d camera,
	/// r_convas, scrolling view and navigation buttons are turned on.
	/// </summary>
	public GameObject Cnvas, evnt, cmra, tk2dcmra, r_convas, rbtn, bckbtn, homebtn, next, scrlWork;

	/// <summary>
	/// work_p plays when most category grids open. complete_p plays once, when next_btn ends the
	/// decorating phase.
	/// </summary>
	public ParticleSystem work_p, complete_p;

    public AudioSource scmp, clicksnd;

	// Use this for initialization
	IEnumerator Start () {

        // Forces a 3:2 aspect on the main camera whatever the screen shape, so the fixed positions
        // used below keep the same layout.
        Camera.main.aspect = 1.5f;

		// Clears the "load" key so that Update's first block cannot fire from a value left over by
		// an earlier visit.
		PlayerPrefs.SetInt("load", 0);

        // No rebot is on screen yet; fanos_btn sets the first index.
        i_rebotVal = 0;

		GameManager.Instance.clr_room_decoration = 1;

		//main ui animation
		iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// floor is the only category that can be pressed at first. Every other category button is
		// disabled here and is re-enabled, one at a time, by the int handler of the category
		// before it.
		GameObject.Find("floor_btn").GetComponent<Button>().enabled = true;

        // GameObject.Find returns null for missing or inactive objects, so each of these names
        // must belong to an active scene object or the chained call throws.
        GameObject.Find("wall_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("fanos_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("window_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("decor_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("roof_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("bed_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("rug_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("cubord_btn").GetComponent<Button>().enabled = false;
        GameObject.Find("table-btn").GetComponent<Button>().enabled = false;

		// The arrow buttons stay non-interactive until fanos_btn1 brings the first rebot in.
		u_btn.GetComponent<Button>().enabled = false;
		d_btn.GetComponent<Button>().enabled = false;
		r_btn.GetComponent<Button>().enabled = false;
		le_btn.GetComponent<Button>().enabled = false;

        // Cleared so Update's "load" block stays idle until next_btn sets this flag again.
        GameManager.Instance.scenechange3_room_decoration = false;


        // Start runs as a coroutine. The intro takes about five seconds: a 1 s pause, the "text"
        // prompt in for 3 s, then the container nudge for 1 s.
        yield return new WaitForSeconds(1);

        // Slides the intro prompt to its local origin, the on-screen spot every prompt in this
        // class uses.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position", new Vector3(0f, 0f, 0), "time", 1, "islocal", true));

        GameObject.Find("fashion_snd").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(3);

        // (9.37, 0.63) is the local off-screen resting point that every prompt returns to.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));
        // Ping-pongs the container toward x = 213 over 0.6 s legs. With the 1 s wait below it goes
        // out and is about two thirds of the way back when it is stopped.
        iTween.MoveTo(GameObject.Find("contanier"), iTween.Hash("x", 213.0f, "y", 0f, "time", 0.6f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1);

        // Stops the looping tween, which would otherwise run for ever, and snaps the container to
        // x = 214 so it always ends in the same place.
        iTween.Stop(GameObject.Find("contanier"));
        GameObject.Find("contanier").transform.localPosition = new Vector3(214f, 0.0f, 0f);

    }

    /// <summary>
    /// Each frame, handles the return flag and moves the object named "rebot" while an arrow is
    /// held. Movement is 5 units per second along the object's own axes, scaled by frame time.
    /// </summary>
    void Update()
    {
        // Both conditions are needed: next_btn must have set the scene flag, and some other code
        // must have set "load" to 1, which nothing in this class does. Resetting both makes this
        // run once and hides the next button.
        if (PlayerPrefs.GetInt("load") == 1 && GameManager.Instance.scenechange3_room_decoration == true)
        {
            GameManager.Instance.scenechange3_room_decoration = false;

            PlayerPrefs.SetInt("load", 0);

            next.SetActive(false);

        }

        // Movement needs both the butns flag and the PlayerPrefs key set by the same press
        // handler. Releasing the button clears both, and reaching a bound clears only the flag.
        if (butns[1] == true && PlayerPrefs.GetInt("up") == 1)
        {
            // The bound is tested before the step, so the object can end one frame past it. At y =
            // 2.62 with a 0.02 s frame it moves 0.1 to 2.72, and the next frame clears the flag.
            // Pressing again moves it only on frames where it is still at or below the bound.
            if (GameObject.Find("rebot").transform.position.y <= 2.63f)
            {
                GameObject.Find("rebot").transform.Translate(0, 5 * Time.deltaTime, 0);
            }
            else
            {
                // Stops upward motion until the up button is pressed again, even while the
                // PlayerPrefs key stays at 1.
                butns[1] = false;
            }
        }
        // Lower bound is y = -1.97, using the same test-then-step overshoot as the upper bound.
        if (butns[2] == true && PlayerPrefs.GetInt("down") == 1)
        {
            if (GameObject.Find("rebot").transform.position.y >= -1.97f)
            {
                GameObject.Find("rebot").transform.Translate(0, -5 * Time.deltaTime, 0);
            }
            else
            {
                butns[2] = false;
            }
        }
        // Left stops once world x drops below 1.25. The Debug.Log here prints every frame while
        // left is held.
        if (butns[4] == true && PlayerPrefs.GetInt("left") == 1)
        {
            Debug.Log("pressed");
            if (GameObject.Find("rebot").transform.position.x >= 1.25f)
            {
                GameObject.Find("rebot").transform.Translate(-5 * Time.deltaTime, 0, 0);
            }
            else
            {
                butns[4] = false;
            }
        }
        // Right stops once world x passes 8.
        if (butns[3] == true && PlayerPrefs.GetInt("right") == 1)
        {
            if (GameObject.Find("rebot").transform.position.x <= 8f)
            {
                GameObject.Find("rebot").transform.Translate(5 * Time.deltaTime, 0, 0);
            }
            else
            {
                butns[3] = false;
            }
        }

    }


    #region floor
    
    //floor_btn
    public void floor_btn()
    {

        // Slides the floor prompt in and plays its voice line. textmov9 slides the prompt back out
        // after two seconds.
        iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));
        GameObject.Find("select the floor_snd").GetComponent<AudioSource>().Play();


		clicksnd.Play ();
        // Disabling the button and ending the pulse keeps this category from being opened twice.
        GameObject.Find("floor_btn").GetComponent<Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));

		// Grid layout used by every category: the chosen grid moves to local x = -394 (visible)
		// and all others to x = -530 (hidden), both at y = 2.5, over one second.
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Timed prompt exit, in the same pattern as every textmovN coroutine.
        StartCoroutine(textmov9());

    }

    /// <summary>
    /// After 2 s, returns the floor prompt to its off-screen point. A second press within that time
    /// would start another copy, but the button is already disabled.
    /// </summary>
    IEnumerator textmov9()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

    }

    //floor_btn1
    public void floor_btn1(int floor_btn1)
    {

		work_p.Play();

		scmp.Play();

		GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        // Applies the picked floor sprite. The index comes from the grid item's button and must be
        // a valid index into rmfloor.
        floors.GetComponent<SpriteRenderer>().sprite = rmfloor[floor_btn1];

        // Unlocks the next step in the chain, fanos, and starts its pulse to draw attention to it.
        GameObject.Find("fanos_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("fanos_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    #endregion

    #region fanos

    //fanos_btn
    public void fanos_btn()
    {

        // Opens the fanos grid. Unlike the other category handlers it sends no rebot away, because
        // none is on screen yet.
        iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));

		GameObject.Find("select the classy lantern_snd").GetComponent<AudioSource>().Play();

		clicksnd.Play ();
        GameObject.Find("fanos_btn").GetComponent<Button>().enabled = false;
		// Set here and not in fanos_btn1, so it already names rebot[1] when window_btn's exit
		// tween later calls setRebot.
		i_rebotVal = 1;
        iTween.ScaleTo(GameObject.Find("fanos_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

		StartCoroutine(textmov5());

    }

    IEnumerator textmov5()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

    }


    //fanos_btn1
    public void fanos_btn1(int fanos_btn1)
    {

        clicksnd.Play();

        // Applies the chosen fanos sprite to fanoss, which window_btn later moves under "roof".
        fanoss.GetComponent<SpriteRenderer>().sprite = rmfanos[fanos_btn1];

        // Brings in the first rebot and shows the arrow buttons that drive Update's movement.
        rebot[1].SetActive(true);


		u_btn.SetActive(true);
		d_btn.SetActive(true);
		r_btn.SetActive(true);
		le_btn.SetActive(true);

		// Every rebot enters at local (7.63, 0.01) and leaves toward local x = 20, y = 0.46.
		iTween.MoveTo(rebot[1], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("window_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("window_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// First point where the arrow buttons become interactive. Start left their Button
		// components disabled.
		u_btn.GetComponent<Button>().enabled = true;
		d_btn.GetComponent<Button>().enabled = true;
		le_btn.GetComponent<Button>().enabled = true;
		r_btn.GetComponent<Button>().enabled = true;
    }

	#endregion

	#region window

	//window_btn
    public void window_btn()
    {
        // Opens the window step: it shows the prompt, plays the effects, and sends rebot[1] away.
        iTween.MoveTo(GameObject.Find("Choose-room-window"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));
        GameObject.Find("choose room window_snd").GetComponent<AudioSource>().Play();



		work_p.Play ();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        Debug.Log("a");

        GameObject.Find("window_btn").GetComponent<Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("window_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));

        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Reparents the placed fanos under "roof" so it follows that object from now on. Assigning
        // parent keeps its current world position.
        fanoss.transform.parent = GameObject.Find("roof").transform;

		// iTween calls setRebot on this object when the move ends, one second later. setRebot
		// hides rebot[i_rebotVal], so the value must still be 1 at that moment.
		iTween.MoveTo(rebot[1], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","setRebot","OnCompleteTarget",gameObject));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));


        StartCoroutine(textmov55());

    }

    IEnumerator textmov55()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("Choose-room-window"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

    }

    //window_btn1
    public void window_btn1(int window_btn1)
    {

        clicksnd.Play();

		i_rebotVal = 2;

        // i_rebotVal is set to 2 before the swap, so decor_btn's exit tween will hide rebot[2].
        windo.GetComponent<SpriteRenderer>().sprite = rmwindow[window_btn1];

        // Only one rebot is active at a time. The previous one is turned off here in case setRebot
        // has not already done so.
        rebot[1].SetActive(false);
        rebot[2].SetActive(true);

		// Shows the arrows again, since setRebot hid them when the previous rebot left.
		u_btn.SetActive(true);
		d_btn.SetActive(true);
		r_btn.SetActive(true);
		le_btn.SetActive(true);

		iTween.MoveTo(rebot[2], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));


        // Unlocks decor as the next step.
        GameObject.Find("decor_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("decor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


    }

	#endregion

	#region decor

    //decor_btn
    public void decor_btn()
    {

        // Opens decor: it shows the prompt, plays the effects, fixes the window in place, and
        // sends rebot[2] away.
        iTween.MoveTo(GameObject.Find("Lets-set-all-the-furniture"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));
        GameObject.Find("lets select all the furniture_snd").GetComponent<AudioSource>().Play();

		work_p.Play();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        iTween.ScaleTo(GameObject.Find("decor_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));
        GameObject.Find("decor_btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Attaches the placed window to "wall" so it moves with that object from now on.
        windo.transform.parent = GameObject.Find("wall").transform;


		// Exit of rebot[2]. setRebot will hide rebot[i_rebotVal], which is 2 at this point.
		iTween.MoveTo(rebot[2], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","setRebot", "OnCompleteTarget",gameObject));

        Debug.Log("set false");

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));


        StartCoroutine(textmov7());
    }

    IEnumerator textmov7()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("Lets-set-all-the-furniture"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

    }

    //decor_btn1
    public void decor_btn1(int decor_btn1)
    {

        clicksnd.Play();
		// Third rebot. roof_btn's exit tween relies on this value.
		i_rebotVal = 3;

        // Applies the chosen decor sprite to decoration.
        decoration.GetComponent<SpriteRenderer>().sprite = rmdecor[decor_btn1];


        rebot[2].SetActive(false);
        rebot[3].SetActive(true);

		u_btn.SetActive(true);
		d_btn.SetActive(true);
		r_btn.SetActive(true);
		le_btn.SetActive(true);

		iTween.MoveTo(rebot[3], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Unlocks roof as the next step.
        GameObject.Find("roof_btn").GetComponent<Button>().enabled = true;

        iTween.ScaleTo(GameObject.Find("roof_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

Debug.Log (i_rebotVal);
    }

	#endregion

	#region roof

	//roof_btn
    public void roof_btn()
    {

        // Opens roof, fixes the decor piece under "wall" and sends rebot[3] away. No new rebot
        // follows until bed_btn1.
        iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));

        GameObject.Find("lets select room roof_snd").GetComponent<AudioSource>().Play();

		work_p.Play();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();


        iTween.ScaleTo(GameObject.Find("roof_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));
        GameObject.Find("roof_btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // The decor object is moved under "wall" so it follows that object from now on.
        decoration.transform.parent = GameObject.Find("wall").transform;

        // Exit of rebot[3], which setRebot then deactivates because i_rebotVal is 3.
        iTween.MoveTo(rebot[3], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "setRebot", "OnCompleteTarget", gameObject));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        Debug.Log(i_rebotVal);

        StartCoroutine(textmov3());
    }

    IEnumerator textmov3()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

    }

    //roof_btn1
    public void roof_btn1(int roof_btn1)
    {

        clicksnd.Play();



        // Roof step only swaps the sprite and unlocks bed; it brings in no rebot.
        rof.GetComponent<SpriteRenderer>().sprite = rmroof[roof_btn1];


        GameObject.Find("bed_btn").GetComponent<Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("bed_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	#endregion

	#region bed

	//bed_btn
    public void bed_btn()
    {

        // Opens bed without moving any rebot, since rebot[3] already left in roof_btn. It also
        // plays no item-drop sound.
        iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));
        GameObject.Find("choose your bed_snd").GetComponent<AudioSource>().Play();

		work_p.Play();
		scmp.Play ();


        iTween.ScaleTo(GameObject.Find("bed_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));
        GameObject.Find("bed_btn").GetComponent<Button>().enabled = false;

        // Shows the bed grid and hides the rest. roof_grid is sent to the hidden position twice,
        // which leaves the same end state.
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));


		StartCoroutine(textmov1());
    }

    IEnumerator textmov1()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time",1,"islocal",true));

    }

    //bed_btn1
    public void bed_btn1(int bed_btn1)
    {

        clicksnd.Play();

		// Fourth rebot. rug_btn's exit tween relies on this value.
		i_rebotVal = 4;

        bedd.GetComponent<SpriteRenderer>().sprite = rmbed[bed_btn1];

        // rebot[3] is normally already off by now, set so by setRebot after roof_btn, and turning
        // it off again has no further effect.
        rebot[3].SetActive(false);
        rebot[4].SetActive(true);

        u_btn.SetActive(true);
        d_btn.SetActive(true);
        r_btn.SetActive(true);
        le_btn.SetActive(true);

        iTween.MoveTo(rebot[4], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        GameObject.Find("rug_btn").GetComponent<Button>().enabled = true;

        iTween.ScaleTo(GameObject.Find("rug_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	#endregion

	#region rug

    //rug_btn
    public void rug_btn()
    {

        iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));
        GameObject.Find("choose your room carpet_snd").GetComponent<AudioSource>().Play();

		work_p.Play();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        iTween.ScaleTo(GameObject.Find("rug_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));
        GameObject.Find("rug_btn").GetComponent<Button>().enabled = false;

        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Fixes the placed bed under "wall" before the rug step begins.
        bedd.transform.parent = GameObject.Find("wall").transform;

        // Exit of rebot[4], hidden by setRebot when i_rebotVal is 4.
        iTween.MoveTo(rebot[4], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "setRebot", "OnCompleteTarget", gameObject));

        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));


        StartCoroutine(textmov8());
    }

    IEnumerator textmov8()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));


    }

    //rug_btn1
    public void rug_btn1(int rug_btn1)
    {

        clicksnd.Play();


		// Fifth rebot, used by cubord_btn's exit tween.
		i_rebotVal = 5;
        // Applies the chosen rug sprite, then swaps rebot[4] for rebot[5].
        rugg.GetComponent<SpriteRenderer>().sprite = rmrug[rug_btn1];
        rebot[4].SetActive(false);
        rebot[5].SetActive(true);

		u_btn.SetActive(true);
		d_btn.SetActive(true);
		r_btn.SetActive(true);
		le_btn.SetActive(true);

		iTween.MoveTo(rebot[5], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));



        // Unlocks cubord as the next step.
        GameObject.Find("cubord_btn").GetComponent<Button>().enabled = true;

        iTween.ScaleTo(GameObject.Find("cubord_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


    }

	#endregion

	#region cupoard

    //cubord_btn
    public void cubord_btn()
    {

        // Opens cubord: it shows the prompt, plays the effects, fixes the rug under "wall" and
        // sends rebot[5] away.
        iTween.MoveTo(GameObject.Find("Select-your-wardrobe"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));
        GameObject.Find("select your wardrobe_snd").GetComponent<AudioSource>().Play();

		work_p.Play();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        iTween.ScaleTo(GameObject.Find("cubord_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));
        GameObject.Find("cubord_btn").GetComponent<Button>().enabled = false;

        // Shows cubord_grid. Only this handler and table_btn move that grid; the other category
        // handlers leave it where it is.
        iTween.MoveTo(GameObject.Find("cubord_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // The rug is moved under "wall" so it follows that object from now on.
        rugg.transform.parent = GameObject.Find("wall").transform;

		// Exit of rebot[5], hidden by setRebot when i_rebotVal is 5.
		iTween.MoveTo(rebot[5], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","setRebot", "OnCompleteTarget",gameObject));

        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

		StartCoroutine(textmov88());
    }

	IEnumerator textmov88()
	{
		yield return new WaitForSeconds (2);
		iTween.MoveTo(GameObject.Find("Select-your-wardrobe"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));
	}

    //cubord_btn1
    public void cubord_btn1(int cubord_btn1)
    {

        clicksnd.Play();

        cubordd.GetComponent<SpriteRenderer>().sprite = rmcubord[cubord_btn1];

		// Sixth rebot, used by table_btn's exit tween.
		i_rebotVal = 6;
        rebot[5].SetActive(false);
        rebot[6].SetActive(true);

        u_btn.SetActive(true);
        d_btn.SetActive(true);
        r_btn.SetActive(true);
        le_btn.SetActive(true);

        iTween.MoveTo(rebot[6], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

       
        // The table button is found as "table-btn" with a hyphen, unlike the other names, and must
        // match the scene object exactly.
        GameObject.Find("table-btn").GetComponent<Button>().enabled = true;

        iTween.ScaleTo(GameObject.Find("table-btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	#endregion

	#region table

	//table_btn
    public void table_btn()
    {

        // Opens table: it shows the prompt, plays the effects, fixes the wardrobe under "wall" and
        // sends rebot[6] away.
        iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));

        GameObject.Find("select your side table_snd").GetComponent<AudioSource>().Play();

		work_p.Play();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();


        iTween.ScaleTo(GameObject.Find("table-btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));
        GameObject.Find("table-btn").GetComponent<Button>().enabled = false;

        // Shows table_grid and hides the others, including cubord_grid.
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // The cubord object is moved under "wall" so it follows that object from now on.
        cubordd.transform.parent = GameObject.Find("wall").transform;

		// Exit of rebot[6], hidden by setRebot when i_rebotVal is 6.
		iTween.MoveTo(rebot[6], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","setRebot", "OnCompleteTarget",gameObject));

        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("cubord_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

		StartCoroutine(textmov6());
    }

	IEnumerator textmov6()
	{
		yield return new WaitForSeconds (2);
		iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));
	}

    //table_btn1
    public void table_btn1(int table_btn1)
    {

        clicksnd.Play();

        tablee.GetComponent<SpriteRenderer>().sprite = rmtable[table_btn1];

		// Seventh and last rebot, index 7, which sets rebot's minimum length to eight.
		i_rebotVal = 7;
        rebot[6].SetActive(false);
        rebot[7].SetActive(true);


      u_btn.SetActive(true);
        d_btn.SetActive(true);
		r_btn.SetActive(true);
		le_btn.SetActive(true);


		iTween.MoveTo(rebot[7], iTween.Hash("x", 7.63f, "y", 0.01f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Unlocks wall, the last category.
        GameObject.Find("wall_btn").GetComponent<Button>().enabled = true;

        iTween.ScaleTo(GameObject.Find("wall_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	#endregion

	#region wall

	//wall_btn
    public void wall_btn()
    {
        // Opens wall: it shows the prompt, plays the effects, fixes the table under "wall" and
        // sends rebot[7] away.
        iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));

        GameObject.Find("select the room wall_snd").GetComponent<AudioSource>().Play();

		work_p.Play();

        scmp.Play();

        GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();

        GameObject.Find("wall_btn").GetComponent<Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("wall_btn"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 1));

        // The table is moved under "wall" so it follows that object from now on.
        tablee.transform.parent = GameObject.Find("wall").transform;

		// Last exit tween. setRebot hides rebot[7], and no further rebot is brought in.
		iTween.MoveTo(rebot[7], iTween.Hash("x", 20f, "y", 0.46f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","setRebot", "OnCompleteTarget",gameObject));

        // Shows wall_grid. cubord_grid is not moved here, so it stays wherever table_btn put it.
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -394.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        StartCoroutine(textmov2());
    }


    IEnumerator textmov2()
    {

        yield return new WaitForSeconds(2);

        iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

    }

	/// <summary>
	/// iTween's oncomplete target for every exit tween. It hides the rebot named by i_rebotVal and
	/// trades the u_btn arrow set for the upp set.
	/// </summary>
	void setRebot()
	{
		// The index is read when the tween finishes, not when it starts. If an int handler changes
		// i_rebotVal during that one second, a different rebot is hidden.
		rebot[i_rebotVal].SetActive(false);

		// Hides the arrow controls that belong to the rebot that has just left.
		u_btn.SetActive(false);
		d_btn.SetActive(false);
		r_btn.SetActive(false);
		le_btn.SetActive(false);

		// Shows the other control set, which stays visible until next_btn hides it.
		upp.SetActive(true);
		downn.SetActive(true);
		rightt.SetActive(true);
		leftt.SetActive(true);

	}

    //wall_btn1
    public void wall_btn1(int wall_btn1)
    {

        clicksnd.Play();

        // Applies the chosen wall sprite. This is the last item choice, and it unlocks no further
        // category button.
        walls.GetComponent<SpriteRenderer>().sprite = rmwall[wall_btn1];


        // Plays the praise line that marks the end of the decorating chain.
        GameObject.Find("wonderful_snd").GetComponent<AudioSource>().Play();

        // Sends only wall_grid away, since it is the only grid left on screen.
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530.0f, "y", 2.5f, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));

        // Reveals the next button, which calls next_btn. Update hides it again when the "load"
        // flag returns.
        next.SetActive(true);
    }

	#endregion

	#region next_done

	//next_btn
    public void next_btn()
    {
        // Ends decorating and switches to the colouring view: it swaps cameras and canvases,
        // enables the item buttons and sets the scene flag Update watches.
        iTween.MoveTo(GameObject.Find("Select-your-favourite-colour"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1, "islocal", true));


        // Disables the next button so the switch cannot run twice.
        next.GetComponent<Button>().enabled = false;

		complete_p.Play();

		scmp.Play();

        // The main camera object is turned off and the tk2d camera object on, so the tk2d items
        // below become the active view.
        cmra.SetActive(false);
        tk2dcmra.SetActive(true);

        // Replaces the decorating canvas with the scrolling work view and the second canvas.
        Cnvas.SetActive(false);
        scrlWork.SetActive(true);

        r_convas.SetActive(true);
        rbtn.SetActive(true);

		// Hides the control set that setRebot had shown.
		upp.SetActive(false);
		downn.SetActive(false);
		rightt.SetActive(false);
		leftt.SetActive(false);

        // "right1" must be active at this moment, because Find skips inactive objects and would
        // return null.
        GameObject.Find("right1").SetActive(false);

		// Enables the tk2dButton and BoxCollider on "item1" through "item7". All seven must be
		// active and carry both components, or the call throws.
		for (int i = 1; i <= 7; i++) {
			
			GameObject.Find ("item"+i).GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("item"+i).GetComponent<BoxCollider> ().enabled = true;
		}

        homebtn.SetActive(true);
        bckbtn.SetActive(true);

        // Arms Update's "load" check, which resets this flag and hides next once "load" becomes 1.
        GameManager.Instance.scenechange3_room_decoration = true;

        StartCoroutine(textmov10());

	}

    /// <summary>
    /// Keeps the colour prompt on screen for 7 s, longer than the 2 s used for the category
    /// prompts, then slides it out and plays its voice line.
    /// </summary>
    IEnumerator textmov10()
    {

        yield return new WaitForSeconds(7);

        iTween.MoveTo(GameObject.Find("Select-your-favourite-colour"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1, "islocal", true));

        GameObject.Find("colour_snd").GetComponent<AudioSource>().Play();

    }
   
	#endregion

#region down

    /// <summary>
    /// Pointer-down handler for up: it sets the flag and the PlayerPrefs key that Update requires
    /// together. up_btn_up clears both.
    /// </summary>
    public void up_btn_down()
	{
        clicksnd.Play();
        // Index 1 is the up slot, the one Update tests against the 2.63 height bound.
        butns[1] = true;

        PlayerPrefs.SetInt("up", 1);
	}

	/// <summary>
	/// Release clears both the flag and the key, so the object stops even if the flag was still
	/// set.
	/// </summary>
	public void up_btn_up()
	{
        clicksnd.Play();
        butns[1] = false;

        PlayerPrefs.SetInt("up", 0);
	}

	/// <summary>
	/// Pointer-down for down, using slot 2 and the "down" key. The click sound plays after the flag
	/// is set, unlike the other handlers, which makes no difference to the result.
	/// </summary>
	public void down_btn_down()
	{

        butns[2] = true;

        clicksnd.Play();
        PlayerPrefs.SetInt("down", 1);

	}

	/// <summary>
	/// Release for down clears slot 2 and its key.
	/// </summary>
	public void down_btn_up()
	{
        clicksnd.Play();
        butns[2] = false;

        PlayerPrefs.SetInt("down", 0);
	}

	/// <summary>
	/// Pointer-down for right, using slot 3 and the "right" key, bounded in Update at x = 8.
	/// </summary>
	public void right_btn_down()
	{
        clicksnd.Play();
        butns[3] = true;
        PlayerPrefs.SetInt("right", 1);

	}

	/// <summary>
	/// Release for right clears slot 3 and its key.
	/// </summary>
	public void right_btn_up()
	{
        clicksnd.Play();
        butns[3] = false;

        PlayerPrefs.SetInt("right", 0);
	}

	/// <summary>
	/// Pointer-down for left, using slot 4 and the "left" key, bounded in Update at x = 1.25.
	/// </summary>
	public void left_btn_down()
	{
        clicksnd.Play();
        butns[4] = true;

        PlayerPrefs.SetInt("left", 1);
        Debug.Log("play");

	}

	/// <summary>
	/// Release for left clears slot 4 and its key. The log line pairs with the "play" log in
	/// left_btn_down.
	/// </summary>
	public void left_btn_up()
	{
        clicksnd.Play();
        butns[4] = false;

        PlayerPrefs.SetInt("left", 0);
        Debug.Log("stop");
	}


#endregion




}
