/*
 * Handles the stove step: first pouring oil, then putting the beef on. Only the object named Stove
 * reacts. Each OnTriggerEnter runs as a coroutine that makes the ralsanix.elnerex calls, waits 0.1
 * seconds, and then branches on the entering object's name. The oil branch ends by snapping
 * plate_simple into place. The beef branch sends the plate away, turns off the stove's collider
 * and enables the on button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stove_Collider : MonoBehaviour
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
		ralsanix. elnerex.particles_3();
		yield return new WaitForSeconds(0.1f);
		if (col.gameObject.name=="oil_jug"&& this.gameObject.name=="Stove")
		{
			GameObject.Find("H_P").GetComponent<SpriteRenderer>().enabled = false;
			// Removing Drag hands the jug to the tweens. Each 1 second tween is followed by a 1.1
			// second wait, so the steps run in turn over about 5.5 seconds.
			Destroy(col.gameObject.GetComponent<Drag>());
			iTween.MoveTo(col.gameObject, iTween.Hash("x", 1.18f, "y", -0.91f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			// Tilting to 66.73 degrees while oil_layer scales to 1 shows the pour. The jug then
			// levels out and leaves to x -10.76.
			iTween.RotateTo(col.gameObject, iTween.Hash("z", 66.73f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			iTween.ScaleTo(GameObject.Find("oil_layer").gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			iTween.RotateTo(col.gameObject, iTween.Hash("z",0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			iTween.MoveTo(col.gameObject, iTween.Hash("x", -10.76f, "y", -0.91f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(1.1f);
			GameObject.Find("H_P").GetComponent<SpriteRenderer>().enabled = true;
			// A 0.01 second tween effectively snaps plate_simple to (-3.23, -1.21).
			iTween.MoveTo(GameObject.Find("plate_simple"), iTween.Hash("x", -3.23f, "y", -1.21f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		
		if (col.gameObject.name=="beef_on_Plate"&& this.gameObject.name=="Stove")
		{
			GameObject.Find("H_P").GetComponent<SpriteRenderer>().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			// Disabling the stove's own collider ends all further triggers on it, so neither
			// branch can run again.
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("plate_simple"), iTween.Hash("x", 15.84f, "y", -1.21f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find("beef_simple_stove").GetComponent<SpriteRenderer>().enabled = true; 
			// Enables the tk2dButton component on the object named on and shows the on_g sprite
			// once the beef is on the stove.
			GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("on_g").GetComponent<SpriteRenderer>().enabled = true;
		}
	}
}
