/*
 * Reacts to a collider tagged "bed1" entering this trigger: it locks "item1" into place under
 * "wall", plays two feedback sounds, hides the "bed" sprite and, two seconds later, tells
 * ModelRoom to run fanosscale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class bed_working : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("ulooo");
	}
	
	// Update is called once per frame
	void Update () {
	}


	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "bed1") 
	{ 
		Debug.Log ("hello");
		// Destroying the Drag component on "rebot1" removes that behaviour from the object, so it
		// no longer runs.
		Destroy(GameObject.Find("rebot1").GetComponent<Drag>());
		// The tween takes two seconds, the same as the wait in move1, so fanosscale runs as item1
		// arrives.
		iTween.MoveTo(GameObject.Find ("item1"),iTween.Hash("x", 0.51f, "y", -0.55f,"time",2f));
		
		GameObject.Find ("item1").transform.parent = GameObject.Find ("wall").transform;
		
		GameObject.Find ("that's great_snd").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("bed").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine ("move1");
    }
	}

	 IEnumerator move1()
	{
		yield return new WaitForSeconds (2f);
		GameObject.Find ("modelroom").GetComponent<ModelRoom> ().fanosscale (); 
	}

}
