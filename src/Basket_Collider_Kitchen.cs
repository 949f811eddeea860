/*
 * Runs the same trigger-driven cleanup as the garden, with three branches chosen by this object's
 * name and the entering object's tag. "bin" collects "pollGarbage" pieces, runs the basket
 * sequence at 15 and then resets its count. "borm" fades "mud" and, once it has faded fully,
 * leaves and brings in "Grid". "Cloth_T" fades "dust" and, after four patches have cleared, moves
 * itself away and brings in "next".
 */
using UnityEngine;
using System.Collections;
using ralsanix;
public class Basket_Collider_Kitchen : MonoBehaviour {
	/// <summary>
	/// Shared by the bin and Cloth_T branches, but each instance only takes the branch that matches
	/// its own name, so one instance counts garbage and the other counts cleared dust.
	/// </summary>
	private int count;
	
	IEnumerator OnTriggerEnter(Collider col)
	{
		Debug.Log("hay");
		elnerex.click ();
		yield return new WaitForSeconds (0.1f);



		if (col.gameObject.tag == "pollGarbage" &&  this.gameObject.name == "bin") {
			
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 15;
			Destroy (col.gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (0.1f);
			col.gameObject.transform.position = GameObject.Find ("Position").transform.position;
			count++;
			if (count == 15) {
				
				Debug.Log ("hmmmmm");
				GameObject.Find ("Basket_H").GetComponent<SpriteRenderer> ().enabled = false;
				yield return new WaitForSeconds (0.1f);
				iTween.ShakeRotation (GameObject.Find ("Basket"), iTween.Hash ("z", 5f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


				yield return new WaitForSeconds (1.1f);
				iTween.MoveTo (GameObject.Find ("Basket"), iTween.Hash ("x", 0f, "y", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

				iTween.MoveTo (GameObject.Find ("borm"), iTween.Hash ("x",4.19f, "y", -1.76f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1.1f);



				//Dialogue

				GameObject.Find ("Dialogue_2").GetComponent<SpriteRenderer> ().enabled = true;
				yield return new WaitForSeconds (2.5f);


				GameObject.Find ("Dialogue_2").GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
				GameObject.Find ("Dialogue_2").GetComponent<SpriteRenderer> ().sortingOrder = -1;
				// The reset means another 15 garbage pieces would replay the whole sequence.
				count = 0;
			}

		}
		if (col.gameObject.tag == "mud" && this.gameObject.name == "borm") {
			col.GetComponent<SpriteRenderer> ().color = new Color (1f,1f,1f,col.GetComponent<SpriteRenderer> ().color.a - 0.2f);

			// Alpha drops 0.2 per entry, so roughly five wipes clear a mud patch; its collider is
			// then disabled so the patch takes no more hits.
			if (col.GetComponent<SpriteRenderer> ().color.a <= 0f) {
				col.GetComponent<BoxCollider> ().enabled = false;

				Destroy(GameObject.Find("borm").GetComponent<Drag>());
				iTween.MoveTo (GameObject.Find ("borm"), iTween.Hash ("x", 20.76f, "y", -2.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("Grid"), iTween.Hash ("x", 4.21f, "y", -0.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}


		}
		if (col.gameObject.tag == "dust" && this.gameObject.name == "Cloth_T") {
			col.GetComponent<SpriteRenderer> ().color = new Color (1f,1f,1f,col.GetComponent<SpriteRenderer> ().color.a - 0.2f);

			if (col.GetComponent<SpriteRenderer> ().color.a <= 0f) {
				col.GetComponent<BoxCollider> ().enabled = false;
				// Counted only after a dust patch reaches zero alpha and its collider is off, so
				// each patch adds one; the fourth cleared patch ends the wiping task.
				count++;
				if (count == 4) {
					Debug.Log ("or123");
					Destroy(this.gameObject.GetComponent<Drag>());
					iTween.MoveTo (this.gameObject, iTween.Hash ("x", 1.76f, "y", -7.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.22f, "y", -2.4f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

				}
			}
		}



	}


}
