/*
 * Drives the garden scene's scripted flow. On start it shows a top-left banner and runs an intro
 * that bounces "Basket" in and shows "Dialogue" for 4.5 seconds. The button coroutines form a
 * chain: Ballon_Btn, Girls_Btn, Table_Btn, Food_Btn, then next. Each reveals its decorations,
 * snaps its own button off to x 6.83 in 0.01 seconds and slides the next button to x 3.83 over one
 * second. The garden collider brings Ballon_Btn in once the dust is cleared, and Next_Btn saves
 * progress flags before leaving through the loading scene.
 */
using UnityEngine;
using System.Collections;
using ralsanix;
using UnityEngine.SceneManagement;
public class GardenScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopLeft);
		StartCoroutine (Start_Action ());
	}
	
	// Update is called once per frame
	void Update () {

	}
	IEnumerator Start_Action()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("Basket"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
		// Waits out the full 1.5 second tween so the dialogue appears only after the basket lands.
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (4.5f);
		// Moving the dialogue to the Default layer at order -1 pushes it below other sprites
		// instead of disabling its renderer.
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().sortingOrder = -1;

	}
	IEnumerator Ballon_Btn()
	{
		elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("kids").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("ballons").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("Ballon_Btn"), iTween.Hash ("x",6.83f, "y", 0.6f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Girls_Btn"), iTween.Hash ("x", 3.83f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));



	}
	IEnumerator Girls_Btn()
	{
		elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("Girls").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("Girls_Btn"), iTween.Hash ("x",6.83f, "y", 0.6f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Table_Btn"), iTween.Hash ("x",3.83f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


	}
	IEnumerator Table_Btn()
	{
		elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("table_a").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("chair1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("Table_Btn"), iTween.Hash ("x", 6.83f, "y", 0.6f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Food_Btn"), iTween.Hash ("x", 3.83f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

	}
	IEnumerator Food_Btn()
	{
		elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("food_a").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("Food_Btn"), iTween.Hash ("x",6.83f, "y", 0.6f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.83f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

	}
	IEnumerator Next_Btn()
	{
		elnerex.click ();
		// PlayerPrefs keeps these three flags across scenes; they are written before the delay and
		// the scene load.
		PlayerPrefs.SetInt ("scene_1", 1);
		PlayerPrefs.SetInt ("garden", 1);
		PlayerPrefs.SetInt ("Receiption_Text", 1);
		yield return new WaitForSeconds (0.1f);
		// Set before the load so the value is already in place when LoadingScene starts.
		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene ("LoadingScene");

	}





}
