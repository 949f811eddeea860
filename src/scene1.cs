/*
 * Runs a scripted, button-driven construction sequence in one Unity scene, then loads
 * LoadingScene. Each stage coroutine plays click feedback, switches off its own button's Animator
 * and tk2dButton, swaps sprites, and starts particles, sounds and iTween moves. After a fixed wait
 * it switches on the Animator and tk2dButton of the next stage's object, so the stages form a
 * chain: handle, pipe, water switch, truck, four building passes, three windows, next. The class
 * calls none of the stage handlers itself; only tyres is named, as the OnComplete message of the
 * truck tween. All shared state lives in scene objects looked up with GameObject.Find on every
 * use, so a renamed or missing object gives a NullReferenceException partway through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using DG.Tweening;

/// <summary>
/// Holds no fields: each handler finds the objects it needs by name, so handlers depend only on the
/// scene hierarchy, not on one another's locals.
/// </summary>
public class scene1 : MonoBehaviour {
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, which lets the intro use timed waits before
	/// the first button is switched on.
	/// </summary>
	IEnumerator Start () {
		
		Debug.Log ("staring..");
		// Forces the main camera to a 3:2 aspect ratio whatever the screen shape, so the fixed
		// world positions used by the tweens frame the same way on every device.
		Camera.main.aspect = 1.5f;
		
		
		// With looptype loop, iTween jumps the cloud back to its start each time it reaches x 14,
		// so the cloud drifts forever at 1 unit per second.
		iTween.MoveTo(GameObject.Find("cloudm"), iTween.Hash("x",14.0f,"easetype", iTween.EaseType.linear, "speed", 1.0f,"looptype",iTween.LoopType.loop));
		
		// Fixed delays are used throughout, not tween completion, so each wait only roughly
		// matches how long a move takes at the given speed.
		yield return new WaitForSeconds(1.5f);
		// The pipe descends to y 3.88; iTween's speed is in units per second, so the travel time
		// depends on where the pipe starts.
		iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("y",3.88f,"easetype", iTween.EaseType.linear, "speed", 2.0f));
		yield return new WaitForSeconds(1.0f);
		// Switching on both the Animator and the tk2dButton of an object is the unlock step for
		// every stage; the matching handler switches the same two components off first thing.
		GameObject.Find("handle").GetComponent<Animator> ().enabled = true;
		GameObject.Find("handle").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	
	/// <summary>
	/// First press on the handle: the lever sprite is swapped for handle2, the sand particles and
	/// ps sound start, and after 3 seconds the completion sound and gud particles play and handle2
	/// is unlocked.
	/// </summary>
	IEnumerator handle1(){
		
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("handle").GetComponent<Animator> ().enabled = false;
		GameObject.Find("handle").GetComponent<tk2dButton> ().enabled = false;
		
		// The lever is shown as on by hiding one sprite and showing another, rather than by
		// animating a single object.
		GameObject.Find ("handle").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("handle2").GetComponent<SpriteRenderer> ().enabled = true;
		
		
		GameObject.Find ("sandp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds(3.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("handle2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("handle2").GetComponent<tk2dButton> ().enabled = true;
		
		
	}
	
	/// <summary>
	/// Second press on the lever: stops the sand started by handle1, then swaps pipes by raising
	/// pipe to 6.08 and lowering pipec to the same 3.88 stop used for pipe in Start.
	/// </summary>
	IEnumerator handle11(){
		
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("handle2").GetComponent<Animator> ().enabled = false;
		GameObject.Find("handle2").GetComponent<tk2dButton> ().enabled = false;
		
		
		// ps and sandp must be stopped here because handle1 left them running after its wait.
		GameObject.Find ("ps").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("sandp").GetComponent<ParticleSystem> ().Stop();
		
		iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("y",6.08f,"easetype", iTween.EaseType.linear, "speed", 2.0f));
		iTween.MoveTo(GameObject.Find("pipec"), iTween.Hash("y",3.88f,"easetype", iTween.EaseType.linear, "speed", 2.0f));
		yield return new WaitForSeconds(1.0f);
		// handlec is unlocked after 1 second, before pipec has necessarily reached 3.88 at speed
		// 2.
		GameObject.Find("handlec").GetComponent<Animator> ().enabled = true;
		GameObject.Find("handlec").GetComponent<tk2dButton> ().enabled = true;
	}
	
	/// <summary>
	/// Same pattern as handle1, but pours cement particles from the second pipe instead of sand.
	/// </summary>
	IEnumerator handlec1(){
		
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find("handlec").GetComponent<Animator> ().enabled = false;
		GameObject.Find("handlec").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("handlec").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("handlec2").GetComponent<SpriteRenderer> ().enabled = true;
		
		
		GameObject.Find ("cementp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ps").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds(3.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("handlec2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("handlec2").GetComponent<tk2dButton> ().enabled = true;
		
		
	}
	
	/// <summary>
	/// Stops the cement flow, retracts pipec to the 6.08 height, and lowers wmachine to 3.68, then
	/// unlocks the on switch.
	/// </summary>
	IEnumerator handlec11(){
		
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("handlec2").GetComponent<Animator> ().enabled = false;
		GameObject.Find("handlec2").GetComponent<tk2dButton> ().enabled = false;
		
		
		GameObject.Find ("ps").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("cementp").GetComponent<ParticleSystem> ().Stop();

		iTween.MoveTo(GameObject.Find("pipec"), iTween.Hash("y",6.08f,"easetype", iTween.EaseType.linear, "speed", 2.0f));
		iTween.MoveTo(GameObject.Find("wmachine"), iTween.Hash("y",3.68f,"easetype", iTween.EaseType.linear, "speed", 2.0f));
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("on").GetComponent<Animator> ().enabled = true;
		GameObject.Find("on").GetComponent<tk2dButton> ().enabled = true;
	}
	
	/// <summary>
	/// Turns the water on: the on sprite gives way to off, waterp and the sws sound start, and
	/// after 3 seconds the off switch is unlocked.
	/// </summary>
	IEnumerator on1(){
		
		
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("on").GetComponent<Animator> ().enabled = false;
		GameObject.Find("on").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("on").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("off").GetComponent<SpriteRenderer> ().enabled = true;
		
		
		GameObject.Find ("waterp").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("sws").GetComponent<AudioSource> ().Play ();
		
		
		yield return new WaitForSeconds(3.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("off").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("off").GetComponent<tk2dButton> ().enabled = true;
		
		
	}
	
	/// <summary>
	/// Turns the water off and runs the mixer: the rotator Animator runs for the 3 seconds of the
	/// ms sound, then the truck drives in and the camera pans.
	/// </summary>
	IEnumerator off1(){
		
		
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("off").GetComponent<Animator> ().enabled = false;
		GameObject.Find("off").GetComponent<tk2dButton> ().enabled = false;
		
		// Enabled here and disabled again after the wait, so the rotator animation lasts exactly
		// the 3-second mixing period.
		GameObject.Find("rotator").GetComponent<Animator> ().enabled = true;
		
		
		
		// Passing true stops any child particle systems of waterp as well.
		GameObject.Find("waterp").GetComponent<ParticleSystem> ().Stop (true);
		GameObject.Find ("sws").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Play ();
		// wmachine goes back up to the shared 6.08 height while mixing runs.
		iTween.MoveTo(GameObject.Find("wmachine"), iTween.Hash("y",6.08f,"easetype", iTween.EaseType.linear, "speed", 2.0f));
		
		yield return new WaitForSeconds(3.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find("rotator").GetComponent<Animator> ().enabled = false;

		GameObject.Find ("ms").GetComponent<AudioSource> ().Stop ();
		// An extra 1-second pause after the mixer stops separates the mixing sound from the truck
		// sound.
		yield return new WaitForSeconds(1.0f);
		
		
		GameObject.Find ("truckss").GetComponent<AudioSource> ().Play ();
		
		// When the truck reaches x 11.84, iTween sends the message tyres to this GameObject, which
		// continues the sequence; without OnCompleteTarget it would be sent to the truck instead.
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x",11.84f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"OnComplete","tyres","OnCompleteTarget",gameObject));
		// Each tyre rotates to z -45 at 200 degrees per second and, looping, restarts from its
		// initial angle, so the wheels look like they keep turning until tyres pauses them.
		iTween.RotateTo (GameObject.Find ("front-tyre"), iTween.Hash ("z", -45f, "easetype", iTween.EaseType.linear, "speed", 200f, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back-tyre"),iTween.Hash("z",-45f,"easetype",iTween.EaseType.linear,"speed",200f,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back-tyre1"),iTween.Hash("z",-45f,"easetype",iTween.EaseType.linear,"speed",200f,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back-tyre2"),iTween.Hash("z",-45f,"easetype",iTween.EaseType.linear,"speed",200f,"looptype",iTween.LoopType.loop));
		
		// The camera pans to local x 4.11 and the building slides to local x -3.02 at the same
		// time as the truck moves, so the view follows the action.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",4.11f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("building"), iTween.Hash("x",-3.02f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		
		
		
	}
	
	/// <summary>
	/// Runs when the truck move finishes: stops the truck sound, freezes all four tyres, then
	/// brings bmachine down and unlocks the first building button.
	/// </summary>
	IEnumerator tyres(){
		GameObject.Find ("truckss").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		// iTween.Pause pauses every tween on the object, which here is only the looping rotation.
		iTween.Pause (GameObject.Find ("front-tyre"));
		iTween.Pause(GameObject.Find("back-tyre"));
		iTween.Pause(GameObject.Find("back-tyre1"));
		iTween.Pause(GameObject.Find("back-tyre2"));
		
		yield return new WaitForSeconds(1.0f);
		
		// The truck pipe appears only once the truck has stopped and a second has passed.
		GameObject.Find("truck-pipe").GetComponent<SpriteRenderer>().enabled = true;
		
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("y",3.6f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		// bmon is unlocked 0.2 seconds after bmachine starts descending, so the player can press
		// it while the machine is still moving.
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("bmon").GetComponent<Animator> ().enabled = true;
		GameObject.Find("bmon").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	
	
	/// <summary>
	/// First building pass: ms and the buildingp particles start, after 0.5 seconds the centerimage
	/// Animator starts and bmachine sweeps to local x 6.86 at 1 unit per second, and 4 seconds
	/// later bmoff is unlocked.
	/// </summary>
	IEnumerator bmon1(){
		
		
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("bmon").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmon").GetComponent<tk2dButton> ().enabled = false;
		
		// bmon is hidden and bmoff shown, so the same screen spot flips from the on to the off
		// button.
		GameObject.Find ("bmon").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("bmoff").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Play ();
		
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("centerimage").GetComponent<Animator> ().enabled = true;
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("x",6.86f,"easetype", iTween.EaseType.linear, "speed", 1.0f,"islocal",true));
		
		yield return new WaitForSeconds(4.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bmoff").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmoff").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Ends the first pass: stops ms and buildingp, shows bmona, and repositions bmachine, main and
	/// building for the next pass before unlocking bmona after 2 seconds.
	/// </summary>
	IEnumerator bmoff1(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		// Stop(true) also stops child systems of buildingp; the next bmon handler restarts it with
		// Play.
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Stop (true);
		GameObject.Find("bmoff").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmoff").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmoff").GetComponent<SpriteRenderer> ().enabled = false;
		
		
		GameObject.Find ("bmona").GetComponent<SpriteRenderer> ().enabled = true;
		
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("x",1.3f,"y",5.51f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		// main drops to local y -2.09 and building to -1.37 together, shifting the scene for the
		// top pass; bmoff11 returns main to y 0.
		iTween.MoveTo(GameObject.Find("main"), iTween.Hash("y",-2.09f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("building"), iTween.Hash("x",-3.02f,"y",-1.37f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("bmona").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmona").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	
	/// <summary>
	/// Second building pass, the same as bmon1 but animating topimage and sweeping bmachine to
	/// local x 6.1.
	/// </summary>
	IEnumerator bmon11(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("bmona").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmona").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmona").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("bmoffa").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Play ();
		
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("topimage").GetComponent<Animator> ().enabled = true;
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("x",6.1f,"easetype", iTween.EaseType.linear, "speed", 1.0f,"islocal",true));
		
		yield return new WaitForSeconds(4.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bmoffa").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmoffa").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Ends the second pass: main returns to local y 0, building goes back to local y near 0,
	/// bmachine moves to x 8.28, y 3.8, and bmonb is unlocked after 2 seconds.
	/// </summary>
	IEnumerator bmoff11(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Stop (true);
		GameObject.Find("bmoffa").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmoffa").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmoffa").GetComponent<SpriteRenderer> ().enabled = false;
		
		
		GameObject.Find ("bmonb").GetComponent<SpriteRenderer> ().enabled = true;
		
		iTween.MoveTo(GameObject.Find("main"), iTween.Hash("y",0f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("x",8.28f,"y",3.8f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("building"), iTween.Hash("x",-3.02f,"y",-0.000001043081f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("bmonb").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmonb").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	
	/// <summary>
	/// Third building pass: runs the rightimage Animator; bmachine does not move during this pass.
	/// </summary>
	IEnumerator bmon111(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("bmonb").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmonb").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmonb").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("bmoffb").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Play ();
		
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("rightimage").GetComponent<Animator> ().enabled = true;
		
		yield return new WaitForSeconds(4.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bmoffb").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmoffb").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Ends the third pass and moves bmachine to local x 0.46, y 3.8 before unlocking bmonc after 2
	/// seconds.
	/// </summary>
	IEnumerator bmoff111(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Stop (true);
		GameObject.Find("bmoffb").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmoffb").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmoffb").GetComponent<SpriteRenderer> ().enabled = false;
		
		
		GameObject.Find ("bmonc").GetComponent<SpriteRenderer> ().enabled = true;
		
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("x",0.46f,"y",3.8f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("bmonc").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmonc").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	
	/// <summary>
	/// Fourth building pass, which animates leftimage; its off button bmoffc ends the building
	/// phase.
	/// </summary>
	IEnumerator bmon1111(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("bmonc").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmonc").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmonc").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("bmoffc").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Play ();
		
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("leftimage").GetComponent<Animator> ().enabled = true;
		
		yield return new WaitForSeconds(4.0f);
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bmoffc").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bmoffc").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Ends the building phase: lifts bmachine to local y 7.2, then after 1.5 seconds drives the
	/// truck on and brings in the three window buttons.
	/// </summary>
	IEnumerator bmoff1111(){
		
		GameObject.Find ("ms").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("buildingp").GetComponent<ParticleSystem> ().Stop (true);
		GameObject.Find("bmoffc").GetComponent<Animator> ().enabled = false;
		GameObject.Find("bmoffc").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("bmoffc").GetComponent<SpriteRenderer> ().enabled = false;
		
		
		// Shows the bmonc sprite again, even though bmon1111 hid it.
		GameObject.Find ("bmonc").GetComponent<SpriteRenderer> ().enabled = true;
		
		iTween.MoveTo(GameObject.Find("bmachine"), iTween.Hash("y",7.2f,"easetype", iTween.EaseType.linear, "speed", 2.0f,"islocal",true));
		
		
		yield return new WaitForSeconds(1.5f);
		
		// This truck move to x 14 has no OnComplete, so tyres is not sent again; the restarted
		// tyre loops are not paused by anything in this class.
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x",14.0f,"easetype", iTween.EaseType.linear, "speed", 3.0f));
		iTween.RotateTo (GameObject.Find ("front-tyre"), iTween.Hash ("z", -45f, "easetype", iTween.EaseType.linear, "speed", 200f, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back-tyre"),iTween.Hash("z",-45f,"easetype",iTween.EaseType.linear,"speed",200f,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back-tyre1"),iTween.Hash("z",-45f,"easetype",iTween.EaseType.linear,"speed",200f,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back-tyre2"),iTween.Hash("z",-45f,"easetype",iTween.EaseType.linear,"speed",200f,"looptype",iTween.LoopType.loop));
		
		
		// All three window buttons slide in to local x 8.24 together; window1, window11 and
		// window111 then hide one and show the next.
		iTween.MoveTo(GameObject.Find("window-btn"), iTween.Hash("x",8.24f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("window-btn1"), iTween.Hash("x",8.24f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("window-btn2"), iTween.Hash("x",8.24f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));

	}


	// 			windows
	
	IEnumerator window1(){
		
		GameObject.Find ("dd").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("window-btn").GetComponent<Animator> ().enabled = false;
		GameObject.Find("window-btn").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("window-btn").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("window-btn1").GetComponent<SpriteRenderer> ().enabled = true;
		
		// ScaleTo local (1, 1) at speed 22 resets the pressed button's scale almost at once.
		iTween.ScaleTo (GameObject.Find ("window-btn"), iTween.Hash ("x", 1f, "y", 1f,  "easetype", iTween.EaseType.linear, "speed", 22.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("top-window"), iTween.Hash("x",4.2f,"y",1.31f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));

		
		yield return new WaitForSeconds(4.0f);
		GameObject.Find ("dd").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("window-btn1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("window-btn1").GetComponent<tk2dButton> ().enabled = true;
																	  
	}
	
	
	/// <summary>
	/// Opens the left window in the same way, moving left-window to local (0.33, -1.01) at 3.5
	/// units per second, then unlocks window-btn2.
	/// </summary>
	IEnumerator window11(){
		
		GameObject.Find ("dd").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("window-btn1").GetComponent<Animator> ().enabled = false;
		GameObject.Find("window-btn1").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("window-btn1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("window-btn2").GetComponent<SpriteRenderer> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("window-btn1"), iTween.Hash ("x", 1f, "y", 1f,  "easetype", iTween.EaseType.linear, "speed", 22.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("left-window"), iTween.Hash("x",0.33f,"y",-1.01f,"easetype", iTween.EaseType.linear, "speed", 3.5f,"islocal",true));
		
		
		yield return new WaitForSeconds(4.0f);
		GameObject.Find ("dd").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("window-btn2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("window-btn2").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Opens the right window, then, after 3 seconds, moves window-btn2 off to local x 10.2 and
	/// drops the next button into view at local y -2.28.
	/// </summary>
	IEnumerator window111(){
		
		GameObject.Find ("dd").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
		
		// window-btn2 is the last window button, so its sprite stays visible here and it is moved
		// away instead of being swapped.
		GameObject.Find("window-btn2").GetComponent<Animator> ().enabled = false;
		GameObject.Find("window-btn2").GetComponent<tk2dButton> ().enabled = false;
		
		iTween.ScaleTo (GameObject.Find ("window-btn2"), iTween.Hash ("x", 1f, "y", 1f,  "easetype", iTween.EaseType.linear, "speed", 22.0f,"islocal",true));
		iTween.MoveTo(GameObject.Find("right-window"), iTween.Hash("x",8.13f,"y",-0.99f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		
		
		yield return new WaitForSeconds(3.0f);
		GameObject.Find ("dd").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("com").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("gud").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo(GameObject.Find("window-btn2"), iTween.Hash("x",10.2f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y",-2.28f,"easetype", iTween.EaseType.linear, "speed", 3.0f,"islocal",true));
		
	}
	
	/// <summary>
	/// The only handler that is a plain method rather than a coroutine, since nothing after the
	/// click needs a wait.
	/// </summary>
	void next1(){
		GameObject.Find ("click1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hit").GetComponent<ParticleSystem> ().Play ();
		// Loads the scene by name, so LoadingScene must be in the build settings.
		Application.LoadLevel ("LoadingScene");
		
	}
	
	
	/// <summary>
	/// Does nothing each frame; all timing comes from coroutine waits and iTween.
	/// </summary>
	void Update () {
	}
	
}
