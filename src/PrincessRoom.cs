/*
 * Drives a step-by-step room decorating scene. Start locks every step button except the bed's.
 * Each prompt handler then slides its option grid into place and shows a timed prompt, and each
 * pick handler applies the chosen sprite and enables the next step's button: bed, wall, roof,
 * curtain, lantern, table, furniture, rug, floor, then the next button. The zoom, rotate and flip
 * handlers only set flags on GameManager.Instance, which Update consumes once each and applies
 * with iTween to the object named "item" plus item_room_decoration. next_btn swaps cameras and
 * canvases for the colouring stage and sets a scene-change flag that Update later clears.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class PrincessRoom : MonoBehaviour
{


	/// <summary>
	/// Step buttons in unlock order, plus the bar and the item edit buttons. Start disables the
	/// Button component on all but bedbtn, which blocks clicks while leaving the objects visible.
	/// </summary>
	public GameObject bedbtn, wallbtn, roofbtn, curtainbtn, fanosbtn, tablebtn, decrobtn, rugbtn, floorbtn, btnbar, zoombtn_in, zoombtn_out, left_btn, right_btn, flip_btn;
	/// <summary>
	/// Sprite choices for each step. Each pick handler indexes one of these with its int argument,
	/// so the argument must be less than that array's length or an IndexOutOfRangeException is
	/// thrown.
	/// </summary>
	public Sprite[] rmbed, rmwall, rmroof, rmcurtain, rmfanos, rmtable, rmdecor, rmrug, rmfloor;
	/// <summary>
	/// Renderers whose sprite is replaced directly for the wall and floor steps, unlike the other
	/// steps, which place an item object.
	/// </summary>
	public GameObject walls, floors;
	/// <summary>
	/// Flip toggle state. flip_function only acts when this is 1 or 2 and switches between them, so
	/// it must start at 1 or 2; any other value makes every press do nothing.
	/// </summary>
	public int flp;
	/// <summary>
	/// Shown by floor_btn1 to finish decoration. next_btn disables its Button, and Update hides it
	/// once the load flag is seen.
	/// </summary>
	public GameObject next;
	public GameObject scrlWork;
	/// <summary>
	/// next_btn switches cmra and Cnvas off and switches tk2dcmra, r_convas, rbtn, scrlWork and the
	/// home and back buttons on.
	/// </summary>
	public GameObject Cnvas, evnt, cmra, tk2dcmra, r_convas, rbtn, bckbtn, homebtn; 
	/// <summary>
	/// work_p and scmp play after placements and prompts; complete_p plays only in next_btn.
	/// </summary>
	public ParticleSystem work_p, complete_p;
	public AudioSource scmp, clicksnd;


	/// <summary>
	/// Runs as a coroutine. The setup below finishes before the first yield, and the intro
	/// animation then continues for several seconds while the bed button is already clickable.
	/// </summary>
	IEnumerator Start()
	{
		// Forces a 3:2 width-to-height ratio on the main camera whatever the screen's shape.
		Camera.main.aspect = 1.5f;
		// Clears the load flag so Update's reset branch cannot fire until something sets it back
		// to 1.
		PlayerPrefs.SetInt ("load", 0);
		GameManager.Instance.clr_room_decoration = 1;
		// Only the bed step starts unlocked. Each later step button is enabled by the pick handler
		// of the step before it, so the chain cannot be skipped.
		bedbtn.GetComponent<Button> ().enabled = true;
		wallbtn.GetComponent<Button> ().enabled = false;
		roofbtn.GetComponent<Button> ().enabled = false;
		curtainbtn.GetComponent<Button> ().enabled = false;
		fanosbtn.GetComponent<Button> ().enabled = false;
		tablebtn.GetComponent<Button> ().enabled = false;
		decrobtn.GetComponent<Button> ().enabled = false;
		rugbtn.GetComponent<Button> ().enabled = false;
		floorbtn.GetComponent<Button> ().enabled = false;
		zoombtn_in.GetComponent<Button> ().enabled = false;
		zoombtn_out.GetComponent<Button> ().enabled = false;
		left_btn.GetComponent<Button> ().enabled = false; 
		right_btn.GetComponent<Button> ().enabled = false; 
		flip_btn.GetComponent<Button> ().enabled = false;
		// Turns off colliders on item1 through item6 (i runs 1 to 6), so they ignore touches until
		// a pick handler gives each one a sprite and re-enables it.
		for (int i = 1; i < 7; i++) {
			GameObject.Find ("item" + i).GetComponent<BoxCollider> ().enabled = false;

		}


		// Resets the shared selection index and all edit flags, so a flag already set on
		// GameManager cannot make Update scale or rotate an item on the first frame.
		GameManager.Instance.item_room_decoration = 0;
		GameManager.Instance.z_in_room_decoration = false;
		GameManager.Instance.z_out_room_decoration = false;
		GameManager.Instance.r_down_room_decoration = false;
		GameManager.Instance.r_up_room_decoration = false;
		GameManager.Instance.scenechange_room_decoration = false;
		btnbar.SetActive (false);


		// Intro: after 1s the "text" object slides to the local origin over 1s while princess_snd
		// plays. After 3s it returns to local (9.37, 0.63, 0), the same resting point every prompt
		// uses.
		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("princess_snd").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (3);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));

		// contanier1 moves to local x -233 over 2s. The 2.2s wait lets that tween finish before
		// the return move to x 260 starts, so the two moves do not overlap.
		iTween.MoveTo(GameObject.Find("contanier1"), iTween.Hash("x", -233f, "islocal", true, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		iTween.MoveTo(GameObject.Find("contanier1"), iTween.Hash("x", 260f, "islocal", true, "time", 2f,"easetype", iTween.EaseType.linear));

	}
	/// <summary>
	/// Polls the flags set by the edit button handlers below. Each branch clears its flag after
	/// acting, so one press yields one iTween call rather than one call per frame.
	/// </summary>
	void Update()
	{

		// Both conditions are needed. scenechange is set only by next_btn, and load is cleared by
		// Start, so this branch runs once after the colouring stage has begun and load has been
		// set to 1. It hides the next button and clears both flags.
		if (PlayerPrefs.GetInt ("load") == 1 && GameManager.Instance.scenechange_room_decoration) 
		{
			GameManager.Instance.scenechange_room_decoration = false;
			PlayerPrefs.SetInt ("load", 0);
			next.SetActive (false);
		}

		if (GameManager.Instance.z_in_room_decoration) 
		{
			// The target is looked up by name as "item" followed by item_room_decoration; for
			// example, 4 gives item4, the side table. Start sets the index to 0.
			iTween.ScaleTo (GameObject.Find ("item" + GameManager.Instance.item_room_decoration), iTween.Hash ("scale", new Vector3 (1.5f, 1.5f, 1f), "time", 2.5f, "easetype",iTween.EaseType.linear));
			// Resumes any paused iTween on the same item so the new scale tween runs.
			iTween.Resume (GameObject.Find ("item" + GameManager.Instance.item_room_decoration));
			GameManager.Instance.z_in_room_decoration = false;
		}
		if (GameManager.Instance.z_out_room_decoration) 
		{
			// Scales back to 1,1,1 with the same 2.5s linear settings as zooming in.
			iTween.ScaleTo (GameObject.Find ("item" + GameManager.Instance.item_room_decoration), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 2.5f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.z_out_room_decoration = false;
		}
		if (GameManager.Instance.r_down_room_decoration) 
		{
			// Each press adds 10 degrees about z over 2.5s, and presses stack: three presses give
			// 30 degrees on top of the current rotation.
			iTween.RotateAdd (GameObject.Find ("item" + GameManager.Instance.item_room_decoration), iTween.Hash ("z",10f, "time", 2.5f, "easetype", iTween.EaseType.linear));
			iTween.Resume (GameObject.Find ("item" + GameManager.Instance.item_room_decoration));
			GameManager.Instance.r_down_room_decoration = false;
		}
		if (GameManager.Instance.r_up_room_decoration) 
		{
			// The opposite direction, -10 degrees per press. One press of each returns the item to
			// its earlier angle once both tweens finish.
			iTween.RotateAdd (GameObject.Find ("item" + GameManager.Instance.item_room_decoration), iTween.Hash ("z", -10f, "time", 2.5f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.r_up_room_decoration = false;
		}
	}

	/// <summary>
	/// Prompt handler for the bed step. It disables its own button so the step cannot restart,
	/// hides the bar, shows the bed prompt for 2s and brings bed_grid in while every other grid
	/// moves aside.
	/// </summary>
	public void bed_btn()

	{
		clicksnd.Play ();
		bedbtn.GetComponent<Button> ().enabled = false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("choose your bed_snd").GetComponent<AudioSource> ().Play ();
		// All prompt handlers share this layout: the current step's grid goes to local x -394 and
		// every other grid to -530, all at y 2.5 over 1s linear. After the move exactly one grid
		// sits at -394, whichever step was shown before.
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -394f, "y", 2.5f,"islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x",-530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time", 1f,"easetype", iTween.EaseType.linear));
		// Started by name, so the string must match the coroutine method's name exactly.
		StartCoroutine ("textmov1");
	}



	/// <summary>
	/// Waits 2s so the prompt stays visible, then returns it to the resting position over 1s.
	/// textmov2 to textmov9 repeat this for their own prompts.
	/// </summary>
	IEnumerator textmov1 ()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}




	
	/// <summary>
	/// Pick handler for the bed. The argument indexes rmbed; the handler shows item1 with that
	/// sprite, enables its collider for touch and unlocks the wall step. Picking again swaps the
	/// sprite and resets the position.
	/// </summary>
	public void  bed_btn1 (int bed_btn1 )
	{
		clicksnd.Play ();
		GameObject.Find ("item1").GetComponent<SpriteRenderer> ().sprite = rmbed[bed_btn1];
		GameObject.Find("item1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item1").GetComponent<BoxCollider> ().enabled = true;
		// Assigning a Vector2 sets the world z to 0. The bed sits at y -0.59, while every other
		// placed item starts at y -1.99.
		GameObject.Find ("item1").transform.position = new Vector2 (0f, -0.59f);
		wallbtn.GetComponent<Button> ().enabled = true;
	}
	/// <summary>
	/// Prompt handler for the wall step. Along with the prompt it plays the drop sound, the work
	/// particles and scmp, a pattern the later prompt handlers follow. The bed and roof prompts
	/// play clicksnd instead.
	/// </summary>
	public void wall_btn ()
	{
		iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("select the room wall_snd").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		wallbtn.GetComponent<Button> ().enabled = false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov2");
	}

	IEnumerator textmov2()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}






	/// <summary>
	/// Changes the sprite on the shared walls renderer instead of placing an item, so this step
	/// leaves nothing to drag or edit. It unlocks the roof step and plays the feedback effects on
	/// every call, even when the same wall is picked twice.
	/// </summary>
	public void wall_btn1 (int wall_btn1)
	{
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		walls.GetComponent<SpriteRenderer> ().sprite = rmwall[wall_btn1];
		roofbtn.GetComponent<Button> ().enabled = true;
		print ("working_wall_btn");
	}
	/// <summary>
	/// Same grid and prompt pattern as wall_btn, with roof_grid moved to -394 and clicksnd in place
	/// of the drop effects.
	/// </summary>
	public void roof_btn ()
	{print ("roof_btn");
		iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("lets select room roof_snd").GetComponent<AudioSource> ().Play ();
		clicksnd.Play ();
		roofbtn.GetComponent<Button> ().enabled = false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov3");
	}

	/// <summary>
	/// Holds the roof prompt for 2s before returning it to rest.
	/// </summary>
	IEnumerator textmov3()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Roof choices go on item7, which lies outside Start's 1-to-6 collider loop. Item numbers do
	/// not follow step order: bed 1, curtain 2, lantern 3, table 4, furniture 5, rug 6, roof 7.
	/// This matters when reading item_room_decoration.
	/// </summary>
	public void roof_btn1 (int roof_btn1)
	{
		clicksnd.Play ();
			GameObject.Find ("item7").GetComponent<SpriteRenderer> ().sprite = rmroof [roof_btn1];
		GameObject.Find("item7").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item7").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("item7").transform.position = new Vector2 (0f, -1.99f);
		
		// Unlocks the curtain step only after a roof has been placed.
		curtainbtn.GetComponent<Button> ().enabled = true;
	}
	/// <summary>
	/// Prompt handler for curtains. It brings curtain_grid to -394 and sends all the others to
	/// -530.
	/// </summary>
	public void curtain_btn ()
	{
		iTween.MoveTo(GameObject.Find("choose-room-curtains"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("curtain_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		curtainbtn.GetComponent<Button> ().enabled = false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x",-394f, "y", 2.5f, "islocal",true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time", 1f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov4");
	}
	IEnumerator textmov4()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("choose-room-curtains"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Places the chosen curtain on item2 at (0, -1.99) and enables its collider. Calling it again
	/// replaces the sprite and moves the item back to that spot, undoing any drag.
	/// </summary>
	public void curtain_btn1 (int curtain_btn1)
	{
		clicksnd.Play ();
			GameObject.Find ("item2").GetComponent<SpriteRenderer> ().sprite = rmcurtain[curtain_btn1];
		GameObject.Find("item2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item2").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("item2").transform.position = new Vector2 (0f, -1.99f);
		// Unlocks the lantern step.
		fanosbtn.GetComponent<Button> ().enabled = true;
	}
	/// <summary>
	/// Prompt handler for the lantern step, using the shared grid layout with fanos_grid at -394.
	/// </summary>
	public void fanos_btn ()
	{
		iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("select the classy lantern_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		fanosbtn.GetComponent<Button> ().enabled =false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -394f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov5");
	}
	IEnumerator textmov5()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Places the chosen lantern on item3 at the shared start position and unlocks the side table
	/// step.
	/// </summary>
	public void fanos_btn1 (int fanos_btn1)
	{
		clicksnd.Play ();
			GameObject.Find ("item3").GetComponent<SpriteRenderer> ().sprite = rmfanos[fanos_btn1];
		GameObject.Find("item3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item3").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("item3").transform.position = new Vector2 (0f, -1.99f);
		tablebtn.GetComponent<Button> ().enabled = true;
	}
	/// <summary>
	/// Prompt handler for the side table step, with table_grid at -394.
	/// </summary>
	public void table_btn ()
	{
		iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("select your side table_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		tablebtn.GetComponent<Button> ().enabled = false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -394f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov6");
	}

	IEnumerator textmov6()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Places the chosen table on item4 and unlocks the furniture step. As with the other picks,
	/// the argument must index within rmtable.
	/// </summary>
	public void table_btn1 (int table_btn1)
	{
		clicksnd.Play ();
			GameObject.Find ("item4").GetComponent<SpriteRenderer> ().sprite = rmtable[table_btn1];
		GameObject.Find("item4").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item4").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("item4").transform.position = new Vector2 (0f, -1.99f);
		decrobtn.GetComponent<Button> ().enabled = true;
	}
	/// <summary>
	/// Prompt handler for the furniture step, with decor_grid at -394.
	/// </summary>
	public void decor_btn (){
		iTween.MoveTo(GameObject.Find("Lets-set-all-the-furniture"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("lets select all the furniture_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		decrobtn.GetComponent<Button> ().enabled =false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -394f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true,"time",1f,"easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov7");
	}
	IEnumerator textmov7()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Lets-set-all-the-furniture"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Places the chosen furniture piece on item5 and unlocks the rug step.
	/// </summary>
	public void decor_btn1 (int decor_btn1){
		clicksnd.Play ();
			GameObject.Find ("item5").GetComponent<SpriteRenderer> ().sprite = rmdecor [decor_btn1];
		GameObject.Find("item5").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item5").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("item5").transform.position = new Vector2 (0f, -1.99f);
		rugbtn.GetComponent<Button> ().enabled = true;
	}
	/// <summary>
	/// Prompt handler for the rug step, with rug_grid at -394.
	/// </summary>
	public void rug_btn ()
	{
		iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("choose your room carpet_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		rugbtn.GetComponent<Button> ().enabled =false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -394f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov8");
	}
	IEnumerator textmov8()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Places the chosen rug on item6, the last item covered by Start's collider loop, and unlocks
	/// the floor step.
	/// </summary>
	public void rug_btn1 (int rug_btn1)
	{
		clicksnd.Play ();
			GameObject.Find ("item6").GetComponent<SpriteRenderer> ().sprite = rmrug[rug_btn1];
		GameObject.Find("item6").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("item6").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("item6").transform.position = new Vector2 (0f, -1.99f);
		floorbtn.GetComponent<Button> ().enabled = true;

	}
	/// <summary>
	/// Prompt handler for the floor, the last step in the chain, with floor_grid at -394.
	/// </summary>
	public void floor_btn ()
	{
		iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		GameObject.Find ("select the floor_snd").GetComponent<AudioSource> ().Play ();
		work_p.Play ();
		scmp.Play ();
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		floorbtn.GetComponent<Button> ().enabled =false;
		btnbar.SetActive (false);
		iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -394f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("curtain_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x", -530f, "y", 2.5f, "islocal", true, "time",1f,"easetype", iTween.EaseType.linear));
		StartCoroutine ("textmov9");
	}
	IEnumerator textmov9()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
	}
	/// <summary>
	/// Final pick: swaps the floors sprite as the wall step does and shows the next button instead
	/// of unlocking another step. Picking again only changes the sprite, since next is already
	/// active.
	/// </summary>
	public void floor_btn1 (int floor_btn1)
	{Debug.Log ("abcc");
		next.SetActive (true);
			floors.GetComponent<SpriteRenderer> ().sprite = rmfloor[floor_btn1];
		work_p.Play ();
		scmp.Play ();

	}

	/// <summary>
	/// Ends decoration. It disables the next Button against a second press, swaps the main camera
	/// and canvas for the tk2d camera and colouring canvases, and turns every item into a
	/// tk2dButton target.
	/// </summary>
	public void next_btn (){
		iTween.MoveTo(GameObject.Find("Select-your-favourite-colour"), iTween.Hash("position",new Vector3(0, 0, 0), "time", 1f, "islocal", true));
		next.GetComponent<Button> ().enabled = false;
		complete_p.Play ();
		scmp.Play ();
		cmra.SetActive (false);
		tk2dcmra.SetActive (true);
		Cnvas.SetActive (false);
		scrlWork.SetActive (true);
		r_convas.SetActive (true);
		rbtn.SetActive (true);
		// Removes Drag1_room_decoration from all seven items. Destroy takes effect at the end of
		// the frame, after the loop below has run.
		Destroy (GameObject.Find ("item1").GetComponent<Drag1_room_decoration>());
		Destroy (GameObject.Find ("item2").GetComponent<Drag1_room_decoration>());
		Destroy (GameObject.Find ("item3").GetComponent<Drag1_room_decoration>());
		Destroy (GameObject.Find ("item4").GetComponent<Drag1_room_decoration>());
		Destroy (GameObject.Find ("item5").GetComponent<Drag1_room_decoration>());
		Destroy (GameObject.Find ("item6").GetComponent<Drag1_room_decoration>());
		Destroy (GameObject.Find ("item7").GetComponent<Drag1_room_decoration>());

		// Enables tk2dButton and the collider on item1 to item7. The loop covers all seven,
		// including item7 and any item never picked.
		for (int i = 1; i <= 7; i++) {
			GameObject.Find ("item" + i).GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("item" + i).GetComponent<BoxCollider> ().enabled = true;
		}
		homebtn.SetActive (true);
		bckbtn.SetActive (true);
		// Arms the branch in Update that hides next once load becomes 1.
		GameManager.Instance.scenechange_room_decoration = true;
		StartCoroutine ("textmov10");
	}


	/// <summary>
	/// Waits 7s, much longer than the 2s used by the other prompts, before sliding the colour
	/// prompt out. Its sound plays as the prompt leaves, not when it arrives.
	/// </summary>
	IEnumerator textmov10()
	{
		yield return new WaitForSeconds (7f);
		iTween.MoveTo(GameObject.Find("Select-your-favourite-colour"), iTween.Hash("position",new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
		GameObject.Find ("select your favourite colour_snd").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Press handler for zoom in. It sets a flag that Update applies once on the next frame and
	/// then clears.
	/// </summary>
	public void zoom_btn_downin()
	{
		GameManager.Instance.z_in_room_decoration = true;
		clicksnd.Play ();
	}

	/// <summary>
	/// Release handler. It only has an effect if Update has not run since the press, because Update
	/// already clears the flag after using it.
	/// </summary>
	public void zoom_btn_upin()
	{
		GameManager.Instance.z_in_room_decoration = false;
		clicksnd.Play ();
	}



	/// <summary>
	/// Sets the flag that makes Update scale the selected item back to 1,1,1.
	/// </summary>
	public void zoom_btnUp()
	{
		GameManager.Instance.z_out_room_decoration = true;
		clicksnd.Play ();
	}

	/// <summary>
	/// Clears the scale-back flag if Update has not consumed it yet.
	/// </summary>
	public void zoom_btn_outUp()
	{
		GameManager.Instance.z_out_room_decoration = false;
		clicksnd.Play ();
	}
	/// <summary>
	/// Sets the flag for a +10 degree z rotation; rotate_downin clears it if Update has not.
	/// </summary>
	public void rotate_down ()
	{
		GameManager.Instance.r_down_room_decoration = true;
		clicksnd.Play ();
	}
	public void rotate_downin()
	{		
		GameManager.Instance.r_down_room_decoration = false;
		clicksnd.Play ();
	}
	/// <summary>
	/// Sets the flag for a -10 degree z rotation; rotate_upout clears it if Update has not.
	/// </summary>
	public void rotate_up()
	{
		GameManager.Instance.r_up_room_decoration = true;
		clicksnd.Play ();
	}
	public void rotate_upout()
	{
		GameManager.Instance.r_up_room_decoration = false;
		clicksnd.Play ();
	}
	/// <summary>
	/// Mirrors the selected item horizontally on one press and restores it on the next. For
	/// example, flp 1 sets flipX true and moves flp to 2; the next press sets flipX false and moves
	/// flp back to 1. The phase lives in flp, not in the renderer, so after the player switches to
	/// another item the first press may set flipX false rather than true.
	/// </summary>
	public void flip_function()
	{
		if (flp == 1) 
		{
			GameObject.Find ("item" + GameManager.Instance.item_room_decoration).GetComponent<SpriteRenderer> ().flipX = true;
			flp++;
		} 
		else if (flp == 2) 
		{
			GameObject.Find ("item" + GameManager.Instance.item_room_decoration).GetComponent<SpriteRenderer> ().flipX = false;
			flp--;

		}
	}

}
