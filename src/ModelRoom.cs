/*
 * Runs a step-by-step room decorating sequence, where each furniture category is unlocked only
 * after the previous one is finished. Start enables just the bed button, switches off every
 * helper's collider and plays an intro. After that, each category runs the same cycle. Its button
 * slides in a prompt and a picker grid. A pick swaps a sprite, moves a numbered "rebot" object in
 * and enables its collider. A public *scale/move method then moves that rebot out and unlocks the
 * next button. When the lamp cycle ends, next_btn switches cameras and canvases and turns on the
 * colour items. Update watches a PlayerPrefs key and a GameManager flag to hide the next button
 * again.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.Advertisements;

using UnityEngine.SceneManagement;

/// <summary>
/// Holds no ordering state of its own: the enabled flag on each UI Button is the only thing that
/// keeps the categories in sequence, and each handler enables exactly one follow-up button. The
/// full order is bed, lantern, window, decor, roof, floor, rug, cupboard, table, wall, lamp, then
/// next.
/// </summary>
public class ModelRoom : MonoBehaviour
{
  /// <summary>
  /// Scene objects whose SpriteRenderer gets its sprite replaced by the matching *_btn1 handler.
  /// Each one needs a SpriteRenderer, or GetComponent returns null and the assignment throws.
  /// </summary>
  public GameObject bedd;
	public GameObject fanoss;
	public GameObject windows;
	public GameObject decors;
	public GameObject roofs;
	public GameObject florr;
	public GameObject rugs;
	public GameObject cubords;
	public GameObject tables;
	public GameObject wals;
	public GameObject lamps;
	/// <summary>
	/// Sprite choices indexed by the int that a picker button passes to its *_btn1 handler. Valid
	/// indices run from 0 to Length-1. Any other index throws IndexOutOfRangeException before the
	/// rebot and grid moves, so that step stalls and the next button stays disabled.
	/// </summary>
	public Sprite[] rmbed;
	public Sprite[] rmfanos;
	public Sprite[] rmwindow;
    public Sprite[] rmdecor;
    public Sprite[] rmroof;
    public Sprite[] rmrug;
    public Sprite[] rmcubord;
    public Sprite[] rmtable;
    public Sprite[] rmwall;
    public Sprite[] rmlamp;
    public Sprite[] rmfloor;
    /// <summary>
    /// next_btn turns Cnvas and cmra off and turns tk2dcmra on, handing the display from the first
    /// camera and canvas to the second.
    /// </summary>
    public GameObject Cnvas;
    public GameObject evnt;
	public GameObject cmra;
	public GameObject tk2dcmra;
	
	/// <summary>
	/// Stay as the scene sets them until next_btn activates them all together with scrlWork.
	/// </summary>
	public GameObject r_convas;
	public GameObject rbtn;
	public GameObject bckbtn;
	public GameObject homebtn;
	/// <summary>
	/// move8 shows this button at the end of the lamp step. next_btn disables its Button component,
	/// and Update deactivates the whole object when the load condition fires.
	/// </summary>
	public GameObject next;
    public GameObject scrlWork;
    /// <summary>
    /// work_p plays after each category is finished. complete_p plays only once, in next_btn.
    /// </summary>
    public ParticleSystem work_p;
    public ParticleSystem complete_p;
    /// <summary>
    /// scmp plays together with both particle systems.
    /// </summary>
    public AudioSource scmp;
    public AudioSource clicksnd;


    /// <summary>
    /// Unity runs this as a coroutine, so the setup below happens at once and the intro unfolds
    /// over time. Timeline: t=0 setup, t=1s text moves in and its voice plays, t=4s text moves out
    /// and contanier1 starts moving to x=-233 over 2s, t=6.2s it moves to x=260 over 2s.
    /// </summary>
    IEnumerator Start()
	{
		// Sets the main camera to a fixed 3:2 width-to-height ratio. This throws if no camera is
		// tagged MainCamera.
		Camera.main.aspect = 1.5f;
		// Resets the key that Update polls, so the load branch can't fire from a value stored in
		// an earlier run.
		PlayerPrefs.SetInt("load", 0);
		GameManager.Instance.clr_room_decoration = 1;
		// Pulses the bed button between scale 1.0 and 1.1 every second, with no end. The click
		// handler later scales it back to 1.
		iTween.ScaleTo(GameObject.Find("bed_btn"), iTween.Hash("scale",new Vector3(1.1f,1.1f,1.1f),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// GameObject.Find only returns active objects. If any of these names is missing or
		// inactive, GetComponent is called on null and Start stops at that line.
		GameObject.Find("bed_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
		// Disabling the Button component makes these buttons ignore clicks while they stay
		// visible. Only bed_btn starts clickable.
		GameObject.Find("fanos_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
		GameObject.Find("window_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
		GameObject.Find("decor_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
		GameObject.Find("roof_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("floor_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("rug_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("cubord_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("table-btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("wall_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        GameObject.Find("lamp_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        // All eight rebot colliders start off. Each *_btn1 handler turns one back on once its
        // rebot has been brought in.
        GameObject.Find("rebot1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot2").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot3").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot4").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot5").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot6").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot7").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rebot8").GetComponent<BoxCollider>().enabled = false;

        // Cleared here and set only by next_btn. Update needs it true, together with load==1,
        // before it hides the next button.
        GameManager.Instance.scenechange2_room_decoration = false;

        yield return new WaitForSeconds(1f);
        // Local (0,0,0) is where prompts are placed while active. (9.37, 0.63, 0) is where they
        // are moved back to afterwards.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position", new Vector3(0,0,0), "time", 1f, "islocal", true));
		GameObject.Find("model_snd").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("position", new Vector3(9.37f,0.63f,0), "time", 1f, "islocal", true));

        iTween.MoveTo(GameObject.Find("contanier1"), iTween.Hash("x",-233f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
        		// The 2.2s wait covers the 2s move to x=-233 plus a short pause before the move to
        		// x=260 begins.
        		yield return new WaitForSeconds(2.2f);
		iTween.MoveTo(GameObject.Find("contanier1"), iTween.Hash("x",260f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
	}


    void Update()
	{
		// Both conditions must hold: load must have been set to 1 while the flag from next_btn is
		// still true. Clearing both at once makes this branch run once per trigger instead of
		// every frame.
		if (PlayerPrefs.GetInt("load") == 1 && GameManager.Instance.scenechange2_room_decoration==true)
		{
			GameManager.Instance.scenechange2_room_decoration = false;
			PlayerPrefs.SetInt("load", 0);
			next.SetActive(false);
		}
		

	}
    
    
    /// <summary>
    /// Opens the bed step. It moves the prompt and grid in, disables this button so a second click
    /// can't restart the step, and scales the button back from its pulse.
    /// </summary>
    public void bed_btn()
	{
		iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position", new Vector3(0,0,0), "time", 1f, "islocal", true));
		GameObject.Find("choose your bed_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
		GameObject.Find("bed_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
		iTween.ScaleTo(GameObject.Find("bed_btn"), iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",1.0f));
		// x=-394 is the grid's open position. bed_btn1 moves it to x=-530 once a bed is picked.
		iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x",-394f,"y",2.5f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear)); 
		// Started by its name string, so renaming the coroutine without updating this text means
		// it won't start.
		StartCoroutine("textmov1");
	}




	 /// <summary>
	 /// Moves the bed prompt back out two seconds after the step opens, whether or not a bed has
	 /// been picked.
	 /// </summary>
	 IEnumerator textmov1()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Choose-your-bed"), iTween.Hash("position", new Vector3(9.37f,0.63f,0), "time", 1f, "islocal", true));
    }

    /// <summary>
    /// Called with the index of the picked bed. It sets the sprite, brings rebot1 to (7.61, -0.7),
    /// enables its collider and moves the grid away. The next button is unlocked only later, by
    /// fanosscale.
    /// </summary>
    public void bed_btn1(int bed_btn1)
	{
		// Debug log lines only.
		print("btn_robiot called");
        clicksnd.Play();
		bedd.GetComponent<SpriteRenderer>().sprite=rmbed[bed_btn1];
      
       
		iTween.MoveTo(GameObject.Find("rebot1"), iTween.Hash("x",7.61f,"y",-0.7f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
        // From this call on, rebot1 has an active collider.
        GameObject.Find("rebot1").GetComponent<BoxCollider>().enabled = true; 
		print("after robt libne   ");
       

        // Moving the grid to x=-530 puts it back where it is before bed_btn opens it.
        iTween.MoveTo(GameObject.Find("bed_grid"), iTween.Hash("x",-530f,"y",2.5f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));

      
	}


    /// <summary>
    /// Public entry that finishes the bed step and unlocks the lantern step, after a 2s delay in
    /// scale1.
    /// </summary>
    public void fanosscale()
    {

        StartCoroutine("scale1");
    }
    /// <summary>
    /// Shared pattern of every *scale coroutine: wait 2s, move the current rebot to (11.97, -0.74),
    /// set its collider to non-trigger, play work_p and scmp, then enable the next category's
    /// button and start its pulse.
    /// </summary>
    IEnumerator scale1()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot1"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Only isTrigger changes here. The collider stays enabled after the rebot has moved away.
        GameObject.Find("rebot1").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        // This line is what unlocks the lantern step, since fanos_btn has been disabled since
        // Start.
        GameObject.Find("fanos_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("fanos_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


    }

    /// <summary>
    /// Same opening pattern as bed_btn, for the lantern prompt and grid. Its prompt is moved back
    /// out by textmov5.
    /// </summary>
    public void fanoss_btn()
    {
        iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("select the classy lantern_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("fanos_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("fanos_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov5");
    }
    IEnumerator textmov5()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("select-the-classy-lantern"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Lantern pick. It uses rebot8, so windowscale must run afterwards to move rebot8 away and
    /// unlock windows.
    /// </summary>
    public void fanos_btn1(int fanos_btn1)
    {
        clicksnd.Play();
        fanoss.GetComponent<SpriteRenderer>().sprite = rmfanos[fanos_btn1];

        iTween.MoveTo(GameObject.Find("rebot8"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot8").GetComponent<BoxCollider>().enabled = true;


        iTween.MoveTo(GameObject.Find("fanos_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the lantern step. scale2 acts on rebot8 and enables window_btn.
    /// </summary>
    public void windowscale()
    {

        StartCoroutine("scale2");
    }
    IEnumerator scale2()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot8"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot8").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        GameObject.Find("window_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("window_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Opens the window step. textmov55 moves its prompt back out after 2s.
    /// </summary>
    public void windowbtn()
    {
        iTween.MoveTo(GameObject.Find("Choose-room-window"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("choose room window_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("window_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("window_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov55");
    }
    IEnumerator textmov55()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Choose-room-window"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Window pick. It brings in rebot7, which decorscale later moves away.
    /// </summary>
    public void window_btn1(int window_btn1)
    {
        clicksnd.Play();
        windows.GetComponent<SpriteRenderer>().sprite = rmwindow[window_btn1];

        iTween.MoveTo(GameObject.Find("rebot7"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot7").GetComponent<BoxCollider>().enabled = true;



        iTween.MoveTo(GameObject.Find("window_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the window step. scale3 acts on rebot7 and enables decor_btn.
    /// </summary>
    public void decorscale()
    {
        StartCoroutine("scale3");
    }
    IEnumerator scale3()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot7"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot7").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        GameObject.Find("decor_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("decor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


    /// <summary>
    /// Opens the decor step using the clock prompt and its voice clip.
    /// </summary>
    public void decorbtn()
    {
        iTween.MoveTo(GameObject.Find("select-room-clock"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("clock_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("decor_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("decor_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov7");
    }
    IEnumerator textmov7()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("select-room-clock"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Decor pick. It brings in rebot4, which roofscale later moves away.
    /// </summary>
    public void decor_btn1(int decor_btn1)
    {
        clicksnd.Play();
        decors.GetComponent<SpriteRenderer>().sprite = rmdecor[decor_btn1];

        iTween.MoveTo(GameObject.Find("rebot4"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot4").GetComponent<BoxCollider>().enabled = true;

        iTween.MoveTo(GameObject.Find("decor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the decor step. scale4 acts on rebot4 and enables roof_btn.
    /// </summary>
    public void roofscale()
    {
        StartCoroutine("scale4");
    }
    IEnumerator scale4()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot4"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot4").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        GameObject.Find("roof_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("roof_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


    /// <summary>
    /// Opens the roof step. textmov3 moves its prompt back out after 2s.
    /// </summary>
    public void roofbtn()
    {
        iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("lets select room roof_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("roof_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("roof_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov3");
    }

    IEnumerator textmov3()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Lets-select-room-roof"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Roof pick completes its step right away, with no rebot and no separate scale call. It plays
    /// the effects and a praise clip and unlocks floor_btn directly.
    /// </summary>
    public void roof_btn1(int roof_btn1)
    {
        clicksnd.Play();
        roofs.GetComponent<SpriteRenderer>().sprite = rmroof[roof_btn1];

        iTween.MoveTo(GameObject.Find("roof_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        work_p.Play();
        scmp.Play();
        GameObject.Find("wonderful_snd").GetComponent<AudioSource>().Play();

        GameObject.Find("floor_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Opens the floor step but starts no coroutine, so the floor prompt stays in place until
    /// floor_btn1 starts textmov9.
    /// </summary>
    public void floorbtn()
    {
        iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("select the floor_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("floor_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("floor_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
       
    }
    /// <summary>
    /// Floor pick. Like the roof step, it completes straight away and unlocks rug_btn itself.
    /// </summary>
    public void floor_btn1(int floor_btn1)
    {
        clicksnd.Play();
        florr.GetComponent<SpriteRenderer>().sprite = rmfloor[floor_btn1];

        iTween.MoveTo(GameObject.Find("floor_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        work_p.Play();
        scmp.Play();
        GameObject.Find("marvellous_snd").GetComponent<AudioSource>().Play();
        
        GameObject.Find("rug_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("rug_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // The floor prompt moves out 2s after the pick, not 2s after the step opened as in the
        // other steps.
        StartCoroutine("textmov9");
    }
    IEnumerator textmov9()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("select-the-floor"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Opens the rug step. textmov8 moves its prompt back out after 2s.
    /// </summary>
    public void rugbtn()
    {
        iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("choose your room carpet_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("rug_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("rug_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov8");
    }

    IEnumerator textmov8()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Choose-your-room-carpet"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Rug pick. It brings in rebot2, which cubordscale later moves away.
    /// </summary>
    public void rug_btn1(int rug_btn1)
    {
        clicksnd.Play();
        rugs.GetComponent<SpriteRenderer>().sprite = rmrug[rug_btn1];

        iTween.MoveTo(GameObject.Find("rebot2"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot2").GetComponent<BoxCollider>().enabled = true;

        iTween.MoveTo(GameObject.Find("rug_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the rug step. scale5 acts on rebot2 and enables cubord_btn.
    /// </summary>
    public void cubordscale()
    {
        StartCoroutine("scale5");
    }
    IEnumerator scale5()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot2"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot2").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        GameObject.Find("cubord_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("cubord_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Opens the cupboard step. textmov88 moves its prompt back out after 2s.
    /// </summary>
    public void cubordbtn()
    {
        iTween.MoveTo(GameObject.Find("Select-your-wardrobe"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("select your wardrobe_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("cubord_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("cubord_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("cubord_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov88");
    }
    IEnumerator textmov88()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Select-your-wardrobe"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Cupboard pick. It brings in rebot6, which tablescale later moves away.
    /// </summary>
    public void cubord_btn1(int cubord_btn1)
    {
        clicksnd.Play();
        cubords.GetComponent<SpriteRenderer>().sprite = rmcubord[cubord_btn1];

        iTween.MoveTo(GameObject.Find("rebot6"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot6").GetComponent<BoxCollider>().enabled = true;



        iTween.MoveTo(GameObject.Find("cubord_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the cupboard step. scale6 acts on rebot6 and enables table-btn.
    /// </summary>
    public void tablescale()
    {
        StartCoroutine("scale6");
    }
    IEnumerator scale6()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot6"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot6").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        // This button's name uses a hyphen, unlike the others. The lookup must match it exactly,
        // or Find returns null.
        GameObject.Find("table-btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("table-btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Opens the table step. textmov6 moves its prompt back out after 2s.
    /// </summary>
    public void tablebtn()
    {
        iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("select your side table_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("table-btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("table-btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov6");
    }
    IEnumerator textmov6()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Select-your-side-table"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Table pick. It brings in rebot3, which wallscale later moves away.
    /// </summary>
    public void table_btn1(int table_btn1)
    {
        clicksnd.Play();
        tables.GetComponent<SpriteRenderer>().sprite = rmtable[table_btn1];

        iTween.MoveTo(GameObject.Find("rebot3"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot3").GetComponent<BoxCollider>().enabled = true;



        iTween.MoveTo(GameObject.Find("table_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the table step. scale7 acts on rebot3 and enables wall_btn.
    /// </summary>
    public void wallscale()
    {
        StartCoroutine("scale7");
    }
    IEnumerator scale7()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot3"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot3").GetComponent<BoxCollider>().isTrigger = false;
        work_p.Play();
        scmp.Play();
        // The only scale coroutine with a second wait. wall_btn unlocks 3s after wallscale is
        // called instead of 2s.
        yield return new WaitForSeconds(1f);
        GameObject.Find("wall_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("wall_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


    /// <summary>
    /// Opens the wall step. textmov2 moves its prompt back out after 2s.
    /// </summary>
    public void wallbtn()
    {
        iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("select the room wall_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("wall_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("wall_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov2");
    }

    IEnumerator textmov2()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Select-the-room-wall"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Wall pick. Like roof and floor, it completes at once and unlocks lamp_btn itself.
    /// </summary>
    public void wall_btn1(int wall_btn1)
    {
        clicksnd.Play();
        wals.GetComponent<SpriteRenderer>().sprite = rmwall[wall_btn1];

        iTween.MoveTo(GameObject.Find("wall_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        work_p.Play();
        scmp.Play();
        GameObject.Find("fantastic_snd").GetComponent<AudioSource>().Play();

        GameObject.Find("lamp_btn").GetComponent<UnityEngine.UI.Button>().enabled = true;
        iTween.ScaleTo(GameObject.Find("lamp_btn"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
    /// <summary>
    /// Opens the lamp step, the last category. textmov22 moves its prompt back out after 2s.
    /// </summary>
    public void lampbtn()
    {
        iTween.MoveTo(GameObject.Find("Select-the-beautiful-lamp"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        GameObject.Find("lamp_snd").GetComponent<AudioSource>().Play();
        clicksnd.Play();
        GameObject.Find("lamp_btn").GetComponent<UnityEngine.UI.Button>().enabled = false;
        iTween.ScaleTo(GameObject.Find("lamp_btn"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 1.0f));
        iTween.MoveTo(GameObject.Find("lamp_grid"), iTween.Hash("x", -394f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        StartCoroutine("textmov22");
    }

    IEnumerator textmov22()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Select-the-beautiful-lamp"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Lamp pick. It brings in rebot5, which lampmove later moves away.
    /// </summary>
    public void lamp_btn1(int lamp_btn1)
    {
        clicksnd.Play();
        lamps.GetComponent<SpriteRenderer>().sprite = rmlamp[lamp_btn1];

        iTween.MoveTo(GameObject.Find("rebot5"), iTween.Hash("x", 7.61f, "y", -0.7f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot5").GetComponent<BoxCollider>().enabled = true;

        iTween.MoveTo(GameObject.Find("lamp_grid"), iTween.Hash("x", -530f, "y", 2.5f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Finishes the lamp step. Instead of unlocking another category button, move8 shows the next
    /// button.
    /// </summary>
    public void lampmove()
    {
        StartCoroutine("move8");
    }
    IEnumerator move8()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("rebot5"), iTween.Hash("x", 11.97f, "y", -0.74f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("rebot5").GetComponent<BoxCollider>().isTrigger = false;

        work_p.Play();
        scmp.Play();
        // Activates the next object. Update deactivates it again if the load condition fires
        // later.
        next.SetActive(true);

    }

    /// <summary>
    /// Switches from decorating to the colour stage. It shows the colour prompt, plays the
    /// completion effects, swaps cameras and canvases, turns on the navigation objects and makes
    /// items 1 to 7 clickable.
    /// </summary>
    public void next_btn()
    {

        iTween.MoveTo(GameObject.Find("Select-your-favourite-colour"), iTween.Hash("position", new Vector3(0, 0, 0), "time", 1f, "islocal", true));
        // Disabling the Button component stops repeat clicks while the object stays visible.
        next.GetComponent<UnityEngine.UI.Button>().enabled = false;
        complete_p.Play();
        scmp.Play();
        cmra.SetActive(false);
		tk2dcmra.SetActive(true);
		Cnvas.SetActive(false);
        scrlWork.SetActive(true);
        r_convas.SetActive(true);
		rbtn.SetActive(true);
		// Counts 1 to 7 inclusive, so objects item1 to item7 must all exist and be active. A
		// missing one makes Find return null, and the loop throws partway through.
		for (int i = 1; i <= 7; i++)
		{
			GameObject.Find("item" + i).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("item" + i).GetComponent<BoxCollider>().enabled = true;
		}
        homebtn.SetActive(true);
		bckbtn.SetActive(true);
        // Arms Update's load check. Together with load==1, it makes Update hide next.
        GameManager.Instance.scenechange2_room_decoration=true;
        StartCoroutine("textmov10");
    }

    /// <summary>
    /// Waits 7s after next_btn, moves the colour prompt back out, then plays its voice clip. The
    /// clip starts only after the prompt has begun moving away.
    /// </summary>
    IEnumerator textmov10()
    {
        yield return new WaitForSeconds(7f);
        iTween.MoveTo(GameObject.Find("Select-your-favourite-colour"), iTween.Hash("position", new Vector3(9.37f, 0.63f, 0), "time", 1f, "islocal", true));
        GameObject.Find("select your favourite colour_snd").GetComponent<AudioSource>().Play();
    }
}
