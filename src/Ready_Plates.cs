/*
 * Builds a burger in a fixed order as pieces reach the plate: beef_ready_stove, Cheeze_1, T_1,
 * S_1, C_1, then Ketchup, finishing with ready_top and a camera pan. Each OnTriggerEnter runs as a
 * coroutine and matches the entering object by name. It hides the current hint (H_P2 to H_P6, then
 * H_P), hides the piece and shows its layer on the burger. Only the next piece's BoxCollider is
 * enabled at each step, which keeps the order: later pieces cannot trigger until their turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ready_Plates : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	IEnumerator OnTriggerEnter(Collider col)
	{
		ralsanix. elnerex.click();
		StartCoroutine(ralsanix. elnerex.particles_2());
		yield return new WaitForSeconds(0.1f);
		// The name tests run one after another on the same object, but the names differ, so one
		// entry matches at most one branch.
		if (col.gameObject.name=="beef_ready_stove")
		{
			GameObject.Find("H_P2").GetComponent<SpriteRenderer>().enabled = false;
			// Disabling the entering collider stops the same piece from running its step again.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			
			GameObject.Find("beef_On_burger").GetComponent<SpriteRenderer>().enabled = true;
			// GameObject.Find skips inactive objects, so these pieces must stay active while only
			// their renderers or colliders are off.
			GameObject.Find("Cheeze_1").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("H_P3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (col.gameObject.name=="Cheeze_1")
		{
			GameObject.Find("H_P3").GetComponent<SpriteRenderer>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			
			GameObject.Find("cheeze_On_burger").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H_P4").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("T_1").GetComponent<BoxCollider>().enabled = true;
		}
		if (col.gameObject.name=="T_1")
		{
			GameObject.Find("H_P4").GetComponent<SpriteRenderer>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			
			GameObject.Find("tomato_On_burger").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H_P5").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("S_1").GetComponent<BoxCollider>().enabled = true;
		}
		if (col.gameObject.name=="S_1")
		{
			GameObject.Find("H_P5").GetComponent<SpriteRenderer>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			
			GameObject.Find("salad_On_burger").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("H_P6").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("C_1").GetComponent<BoxCollider>().enabled = true;
		}
		if (col.gameObject.name=="C_1")
		{
			GameObject.Find("H_P6").GetComponent<SpriteRenderer>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			
			GameObject.Find("cocumber_On_burger").GetComponent<SpriteRenderer>().enabled = true;
			// H_P, not a numbered hint, marks the ketchup step. Stove_Collider also hides and
			// shows an object by this name.
			GameObject.Find("H_P").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1.1f);
			// After a 1.1 second pause, the Ketchup bottle slides in to (3.46, -0.87), where it
			// can be dragged onto the plate.
			iTween.MoveTo(GameObject.Find("Ketchup"), iTween.Hash("x", 3.46f, "y", -0.87f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (col.gameObject.name=="Ketchup")
		{
			GameObject.Find("H_P").GetComponent<SpriteRenderer>().enabled = false;
			// Removing Drag leaves the bottle moved only by the tweens below.
			Destroy(col.gameObject.GetComponent<Drag>());
			iTween.MoveTo(col.gameObject, iTween.Hash("x", -2.58f, "y", -0.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			// Each 1 second tween is followed by a 1.1 second wait so the next one starts after it
			// ends. The bottle tilts to 109 degrees and back. The camera pan starts 7 seconds into
			// this branch (five 1.1 waits plus 1.5).
			yield return new WaitForSeconds(1.1f);
			iTween.RotateTo(col.gameObject, iTween.Hash("z", 109f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			GameObject.Find("ketchup_On_burger").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1.1f);
			iTween.RotateTo(col.gameObject, iTween.Hash("z",0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			iTween.MoveTo(col.gameObject, iTween.Hash("x", 15.76f, "y", -0.91f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			iTween.MoveTo(GameObject.Find("ready_top"), iTween.Hash("x", -3.13f, "y", -0.33f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.5f);
			// Moves tk2dCamera to x 9.6, shifting the view once ready_top is in place.
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",9.6f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}
}
