/*
 * Counts pollGarbage items dropped into the bin and clears the basket away after the seventh.
 * Unity runs this OnTriggerEnter as a coroutine. On each entry it makes the ralsanix.elnerex
 * calls, waits, and then parks a matching item at the Position object. The seventh item hides
 * Basket_H, shakes Basket, and slides Poll_Grid into view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Basket_Collider : MonoBehaviour
{
	/// <summary>
	/// Per-instance tally of items the bin has accepted. It is never reset, so the finish sequence
	/// runs once, when the tally reaches 7.
	/// </summary>
	int count = 0;
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	IEnumerator OnTriggerEnter(Collider col)
	{
		 Debug.Log("hay");
		 // These calls run on every entry, before the tag and name check.
		 ralsanix. elnerex.click();
		 StartCoroutine(ralsanix. elnerex.particles_1());
		 StartCoroutine(ralsanix. elnerex.particles_2());
		 yield return new WaitForSeconds(0.1f);
		 ralsanix. elnerex.particles_3();
		if (col.gameObject.tag=="pollGarbage"&& this.gameObject.name=="bin")
		{
			// Disabling the collider and removing Drag stops a parked item from being dragged or
			// from triggering the bin again, so each item is counted once.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 15;
			Destroy(col.gameObject.GetComponent<Drag>());
			yield return new WaitForSeconds(0.1f);
			col.gameObject.transform.position = GameObject.Find("Position").transform.position;
			count++;
			if (count==7)
			{
				Debug.Log("hmmmmm");
				GameObject.Find("Basket_H").GetComponent<SpriteRenderer>().enabled = false;
				yield return new WaitForSeconds(0.1f);
				// The 1.1 second wait after this 1 second shake lets it finish before Basket moves
				// down to y -6.
				iTween.ShakeRotation(GameObject.Find("Basket"), iTween.Hash("z", 5f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds(1.1f);
				iTween.MoveTo(GameObject.Find("Basket"), iTween.Hash("x", 0f, "y", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo(GameObject.Find("Poll_Grid"), iTween.Hash("x", 4.14f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}

			
		}
	}
}
