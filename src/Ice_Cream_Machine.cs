/*
 * Collects four toppings into the ice cream machine. Each trigger entry on "Ice_Machine" hides a
 * cherry, strawberry, Snick or chocolate piece, shows the matching "_m" sprite in the machine and
 * disables the piece's collider so it cannot enter again. On the fourth entry it hides "H_Ice",
 * shows "Dialogue" and enables the tk2dButton on "liver".
 */
using UnityEngine;
using System.Collections;

using ralsanix;
public class Ice_Cream_Machine : MonoBehaviour {
	private int count;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator OnTriggerEnter(Collider col)
	{
		elnerex.click();
		yield return new WaitForSeconds (0.1f);
		
		if (this.gameObject.name == "Ice_Machine") {
			// The count rises on every entry before the tag checks, so the fourth entry of any
			// object, topping or not, triggers the full state.
			count++;
			if (col.gameObject.tag == "cherry") {
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("cherry_m").GetComponent<SpriteRenderer> ().enabled = true;
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
			if (col.gameObject.tag == "strawberry") {
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("strawberry_m").GetComponent<SpriteRenderer> ().enabled = true;
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
			if (col.gameObject.tag == "Snick") {
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("snick_m").GetComponent<SpriteRenderer> ().enabled = true;
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
			if (col.gameObject.tag == "chocolate") {
				col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("chocolate_m").GetComponent<SpriteRenderer> ().enabled = true;
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			}
			if (count == 4) {
				Debug.Log ("machinefullllll");
				GameObject.Find ("H_Ice").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("Dialogue").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = true;
		
			}
		}
			
	}
		
}
