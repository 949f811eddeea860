/*
 * Runs a scripted kitchen sequence: scene objects are looked up by name with GameObject.Find, then
 * their renderers, buttons, animators and particles are toggled, and iTween moves them between
 * timed waits. Most steps disable their own tk2dButton before acting, and several enable the
 * control for the next step. Progress flags go to PlayerPrefs before the loading scene opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Kitchen_Scene : MonoBehaviour {
	
	int count;
	/// <summary>
	/// Counts Mixture_Btn presses: 1 hides the drops, 2 makes the pots draggable, and higher values
	/// only run the disable steps at the top.
	/// </summary>
	int mixture;
	
	// Use this for initialization
	void Start () {
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopLeft);
		Camera.main.aspect = 1.5f;
		StartCoroutine (Start_Action());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//          Enumerators
	
	IEnumerator Start_Action(){
		yield return new WaitForSeconds (0.1f);
		// Basket bounces to its parent's origin over 1.5 s, and the dialogue is shown after that
		// same 1.5 s, once the basket has landed.
		iTween.MoveTo (GameObject.Find ("Basket"), iTween.Hash ("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (4.5f);
		// Rather than disabling the renderer, the dialogue is pushed to order -1 on the Default
		// layer, behind sprites drawn at order 0 or above there.
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
		GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().sortingOrder = -1;
	}
	
	IEnumerator Shower_Btn(){
		ralsanix.elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("Shower_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Shower_G").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Shower_T").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (4.5f);
		GameObject.Find ("Cloth_G").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Cloth_Btn").GetComponent<tk2dButton>().enabled = true;
	}
	
	IEnumerator Cloth_Btn(){
		ralsanix.elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("Cloth_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Cloth_G").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Grid"), iTween.Hash ("x", 16f, "y", -0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Cloth_T"), iTween.Hash ("x", 1.76f, "y", -2.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("Dialogue_3").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Dialogue_3").GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
		GameObject.Find ("Dialogue_3").GetComponent<SpriteRenderer> ().sortingOrder = -1;
	}
	
	IEnumerator Mixture_Btn(){
		ralsanix.elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("Mixture_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Dialogue_4").GetComponent<SpriteRenderer> ().enabled = false;
		mixture = mixture + 1;
		if (mixture == 1) {
			GameObject.Find ("s_p").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1f);
			yield return new WaitForSeconds (1f);
			// Hides drop (0) through drop (58), which is 59 objects. A 0.0005 s wait is shorter
			// than a frame, so in practice one drop goes per frame. count hits 58 on i = 57 and 59
			// on i = 58, so the dialogue and button are re-enabled on each of the last two passes.
			for (int i = 0; i <= 58; i++) {
				count = count + 1;
				GameObject.Find ("drop (" + i + ")").GetComponent<SpriteRenderer> ().enabled = false;
				yield return new WaitForSeconds (0.0005f);
				Debug.Log (count);
				if (count >= 58) {
					GameObject.Find ("Dialogue_4").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("Mixture_Btn").GetComponent<tk2dButton>().enabled = true;
				}
			}
		}
		// The second press stops the particles, shows Hand_w2 and adds Drag to pot_1 through
		// pot_5; Wash_Basket_Collider later counts five pots arriving at w_front.
		if (mixture == 2) {
			GameObject.Find ("s_p").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Hand_w2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("pot_1").AddComponent<Drag>();
			GameObject.Find ("pot_2").AddComponent<Drag>();
			GameObject.Find ("pot_3").AddComponent<Drag>();
			GameObject.Find ("pot_4").AddComponent<Drag>();
			GameObject.Find ("pot_5").AddComponent<Drag>();
		}
	}
	
	IEnumerator Next_Btn () {
		ralsanix.elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.22f, "y", -7.4f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.6f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Hand_w").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = true;
	}
	
	IEnumerator Next_Btn_2(){
		yield return new WaitForSeconds (0.1f);
		ralsanix.elnerex.click ();
		// Flags are stored before the scene change. LoadingScene.SceneNumber is static, so the 11
		// set here still holds after LoadingScene loads.
		PlayerPrefs.SetInt ("scene_5", 1);
		PlayerPrefs.SetInt ("kitchen_cl", 1);
		PlayerPrefs.SetInt ("Making_Text", 1);
		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene ("LoadingScene");
	}
}
