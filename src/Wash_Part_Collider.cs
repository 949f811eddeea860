/*
 * Handles trigger contacts for two objects that share this script, told apart by name: Liquid
 * reacts to objects tagged drop, and Spongue reacts to objects tagged dust. A first pour plays the
 * liquid animation and later makes Spongue draggable. Wiping five dust objects starts a long pass
 * over drop (0) to drop (58) that ends by enabling Mixture_Btn and Dialogue_4 for Kitchen_Scene.
 * Every contact starts its own coroutine, so several can run at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wash_Part_Collider : MonoBehaviour {

	/// <summary>
	/// Dust objects fully wiped; later reused as a loop counter for the drops.
	/// </summary>
	int count;
	/// <summary>
	/// Drop contacts on Liquid; only the first plays the pour animation.
	/// </summary>
	int pourCount;

	public GameObject[] bubble;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	//  Collider
	
	IEnumerator OnTriggerEnter(Collider col){
		// The click and 0.1 s wait happen for every contact, before the tag and name checks.
		ralsanix.elnerex.click ();
		yield return new WaitForSeconds (0.1f);
		if (col.gameObject.tag == "drop" && gameObject.name == "Liquid") {
			pourCount++;
			Destroy (gameObject.GetComponent<Drag> ());
			GameObject.Find ("Hand_w").GetComponent<SpriteRenderer> ().enabled = false;
			// Liquid moves in and tilts to 73.84 degrees. liquid drop then travels to the target
			// twice, turning on drop_1 and then drop_2, before Liquid slides away to x -15.69.
			if (pourCount == 1) {
				iTween.MoveTo (GameObject.Find ("Liquid"), iTween.Hash ("x", -1.69f, "y", -1.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				iTween.RotateTo (GameObject.Find ("Liquid"), iTween.Hash ("z", 73.84f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("liquid drop").GetComponent<SpriteRenderer> ().enabled = true;
				yield return new WaitForSeconds (0.1f);
				iTween.MoveTo (GameObject.Find ("liquid drop"), iTween.Hash ("x", -0.73f, "y", 0.89f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("drop_1").GetComponent<SpriteRenderer> ().enabled = true;
				iTween.ScaleTo (GameObject.Find ("liquid drop"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.001f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("liquid drop"), iTween.Hash ("x", -0.16f, "y", 0.79f, "time", 0.001f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Liquid"), iTween.Hash ("x", -2.41f, "y", -1.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				iTween.ScaleTo (GameObject.Find ("liquid drop"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("liquid drop"), iTween.Hash ("x", -0.76f, "y", 0.76f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (0.5f);
				GameObject.Find ("drop_2").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("liquid drop").GetComponent<SpriteRenderer> ().enabled = false;
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("Liquid"), iTween.Hash ("x", -15.69f, "y", -1.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
			yield return new WaitForSeconds (1.5f);
			col.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 35;
			yield return new WaitForSeconds (4.3f);
			GameObject.Find ("Hand_w").GetComponent<SpriteRenderer> ().enabled = true;
			// A Unity object with no Drag component compares equal to false, so Drag is added only
			// when Spongue lacks one, even if several drop contacts reach this line.
			if (GameObject.Find ("Spongue").GetComponent<Drag> () == false) {
				GameObject.Find ("Spongue").AddComponent<Drag>();
			}
		}
		if(col.gameObject.tag == "dust" && gameObject.name == "Spongue"){
			GameObject.Find ("Hand_w").GetComponent<SpriteRenderer>().enabled = false;
			// Each contact sets the dust to white and lowers alpha by 0.2; from 0.5 it goes 0.3,
			// 0.1, then -0.1, which passes the check below. Disabling the collider stops that dust
			// from triggering again.
			col.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, col.GetComponent<SpriteRenderer>().color.a - 0.2f);
			if(col.GetComponent<SpriteRenderer>().color.a <= 0){
				col.GetComponent<BoxCollider>().enabled = false;
				count = count + 1;
				if(count == 5){
					Debug.Log ("samjonesssss");
            		GameObject.Find ("drop_1").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find ("drop_2").GetComponent<SpriteRenderer>().enabled = false;
					count = 0;
					Debug.Log (count);
					// Enables the colliders of 59 drops, one every 3 s, so this pass takes about
					// 177 s; count ends at 59 and is reset before the next loop.
					for(int i = 0; i <= 58; i++){
						count = count + 1;
						GameObject.Find ("drop ("+ i +")").GetComponent<BoxCollider>().enabled = true;
						yield return new WaitForSeconds (3f);
					}
					yield return new WaitForSeconds(1.2f);
					count = 0;
					for(int i = 0; i <= 58; i++){
						count = count + 1;
						GameObject.Find ("drop ("+ i +")").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find ("drop ("+ i +")").GetComponent<BoxCollider>().enabled = false;
						yield return new WaitForSeconds (0.01f);
						// count reaches 59 only on i = 58, so this tail runs once, after every
						// drop has been shown.
						if(count == 59){
							yield return new WaitForSeconds(1.1f);
							GameObject.Find ("Hand_w").GetComponent<SpriteRenderer>().enabled = false;
							Destroy (GameObject.Find ("Spongue").GetComponent<Drag> ());
							iTween.MoveTo (GameObject.Find ("Spongue"), iTween.Hash ("x", -22f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
							GameObject.Find ("Mixture_Btn").GetComponent<tk2dButton>().enabled = true;
							GameObject.Find ("Dialogue_4").GetComponent<SpriteRenderer>().enabled = true;
						}
					}
				}
			}
		}
	}
}
