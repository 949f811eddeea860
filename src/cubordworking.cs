/*
 * Reacts to a collider tagged "cubord1" entering this trigger: it removes Drag from "rebot6",
 * tweens "item6" to a fixed point under "wall", plays two sounds, hides the "cubord" sprite and
 * then has ModelRoom run tablescale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cubordworking : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "cubord1") 
	{ 
		Debug.Log ("hello5");
		Destroy(GameObject.Find("rebot6").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find ("item6"),iTween.Hash("x", 4.32f, "y", -0.77f,"time",2f));
		GameObject.Find ("item6").transform.parent = GameObject.Find ("wall").transform;
		
		GameObject.Find ("marvellous_snd").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("cubord").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine ("move2");
    }
	}
	

	 IEnumerator move2()
	{
		// The one-second wait ends while the two-second tween of item6 is still halfway, so
		// tablescale starts before the item lands.
		yield return new WaitForSeconds (1f);
		GameObject.Find ("modelroom").GetComponent<ModelRoom> ().tablescale (); 
	

 } 
}
