/*
 * Runs a cooking sequence: Start picks one of three dishes at random and activates its food, plate
 * and stove objects from the inspector fields, then the coroutines animate the stove, the
 * lever-driven cream topping and the exit. Scene objects are fetched by name with GameObject.Find,
 * and most steps disable their own tk2dButton and later enable the control for the next step, so
 * on leads to off. Next_Btn stores progress flags, requests an interstitial ad and opens the
 * loading scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Making_Scene : MonoBehaviour {

	/// <summary>
	/// 1, 2 or 3, chosen once in Start; selects which dish set is shown.
	/// </summary>
	int Dish;

	public GameObject Burger;
	public GameObject Sandwich;
	public GameObject Soose;
	
	public GameObject Plate_Burger;
	public GameObject Plate_Sandwich;
	public GameObject Plate_Soose;

	public GameObject Stove_Burger;
	public GameObject Stove_Soose;
	
	
	
	
	// Use this for initialization
	void Start () {
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopLeft);
		Camera.main.aspect = 1.5f;
		// The int overload of Random.Range excludes its maximum, so Range(1, 4) yields 1, 2 or 3
		// and exactly one of the three branches runs. Dishes 1 and 2 share Stove_Burger.
		Dish = UnityEngine.Random.Range (1, 4);
		if(Dish == 1){
			Burger.SetActive(true);
			Plate_Burger.SetActive (true);
			Stove_Burger.SetActive (true);
		}
		if(Dish == 2){
			Sandwich.SetActive(true);
			Plate_Sandwich.SetActive (true);
			Stove_Burger.SetActive (true);
		}
		if(Dish == 3){
			Soose.SetActive(true);
			Plate_Soose.SetActive (true);
			Stove_Soose.SetActive (true);
		}
		StartCoroutine (Start_Action());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	
	IEnumerator Start_Action(){
		yield return new WaitForSeconds (0.1f);
		// Each hint object ping-pongs between its start and the given local point every 0.5 s
		// forever. GameObject.Find ignores inactive objects, so all seven must be active when this
		// runs; H_P2 stays active with its renderer off until Stove_Off shows it.
		iTween.MoveTo (GameObject.Find ("H_P"), iTween.Hash ("x", -0.11f, "y", -0.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_P2"), iTween.Hash ("x", -0.11f, "y", -0.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_P3"), iTween.Hash ("x", -3.88f, "y", -0.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_P4"), iTween.Hash ("x", -3.88f, "y", -0.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_P5"), iTween.Hash ("x", -3.88f, "y", -0.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_P6"), iTween.Hash ("x", -3.88f, "y", -0.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_Ice"), iTween.Hash ("x", 2.78f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
	}
	
	IEnumerator Stove_On(){
		ralsanix.elnerex.click ();
		StartCoroutine (ralsanix.elnerex.particles_1 ());
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("on").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("on_g").GetComponent<SpriteRenderer> ().enabled = false;
		// Pancap moves onto the pan in 1 s; after 3 s the raw beef sprite is swapped for the
		// cooked one and the oil layer hidden, and 1 s later the off control appears.
		iTween.MoveTo (GameObject.Find ("Pancap"), iTween.Hash ("x", 0.13f, "y", -0.761f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("beef_simple_stove").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("beef_ready_stove").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("oil_layer").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("off").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("off_g").GetComponent<SpriteRenderer> ().enabled = true;
	}
	
	IEnumerator Stove_Off(){
		yield return new WaitForSeconds (0.1f);
		ralsanix.elnerex.click ();
		StartCoroutine (ralsanix.elnerex.particles_1 ());
		GameObject.Find ("off").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("off_g").GetComponent<SpriteRenderer> ().enabled = false;
		// Pancap slides far off to local x -16, then Ready_Items is brought to the origin 3 s
		// later and H_P2 is shown after one more second.
		iTween.MoveTo (GameObject.Find ("Pancap"), iTween.Hash ("x", -16f, "y", -0.761f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (3f);
		iTween.MoveTo (GameObject.Find ("Ready_Items"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("H_P2").GetComponent<SpriteRenderer>().enabled = true;
	}

	IEnumerator Lever_Btn(){
		yield return new WaitForSeconds (0.1f);
		ralsanix.elnerex.click ();
		StartCoroutine (ralsanix.elnerex.particles_1 ());
		// m_s plays for the full 3 s the lever takes: 1.5 s of the lever turning and the four
		// toppings moving to one point, then 1.5 s of Cream growing to full scale. After that the
		// sound stops and next slides into view.
		GameObject.Find ("m_s").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash ("z", 90f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cherry_m"), iTween.Hash ("x", -2.89f, "y", 0.18f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("strawberry_m"), iTween.Hash ("x", -2.89f, "y", 0.18f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("chocolate_m"), iTween.Hash ("x", -2.89f, "y", 0.18f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("snick_m"), iTween.Hash ("x", -2.89f, "y", 0.18f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("liver").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (1.5f);
		iTween.ScaleTo (GameObject.Find ("Cream"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("m_s").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 9.79f, "y", -2.01f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	IEnumerator Next_Btn(){
		yield return new WaitForSeconds (0.1f);
		ralsanix.elnerex.click ();
		ralsanix.elnerex.particles_3 ();
		// The flags are written and LoadingScene.SceneNumber set before LoadScene; the static
		// field still holds 11 once the loading scene is running.
		PlayerPrefs.SetInt ("scene_6", 1);
		PlayerPrefs.SetInt ("kitchen_making", 1);
		ElneRexAds.Show_Interstatial ();
		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene ("loadingScene");
	}
}
