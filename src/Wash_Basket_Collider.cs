/*
 * Counts objects tagged wash_pot that enter the trigger on the object named w_front, pinning each
 * one at Position_W. After the fifth one it hides Hand_w2 and slides next_2 into view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wash_Basket_Collider : MonoBehaviour {

	int count;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	//          Collider
	
	
	
	IEnumerator OnTriggerEnter(Collider col){
		yield return new WaitForSeconds (0.1f);
		ralsanix.elnerex.click ();
		StartCoroutine (ralsanix.elnerex.particles_2 ());
		if (col.gameObject.tag == "wash_pot" && gameObject.name == "w_front") {
			// Drag is removed so the pot can no longer be moved by it, and order 34 draws it above
			// lower-order sprites.
			Destroy (col.gameObject.GetComponent<Drag> ());
			col.gameObject.transform.position = GameObject.Find ("Position_W").transform.position;
			col.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 34;
			count = count + 1;
			if (count == 5) {
				GameObject.Find("Hand_w2").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo (GameObject.Find ("next_2"), iTween.Hash ("x", 9.06f, "y", -1.52f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
		}
	}
}
