/*
 * Reacts to a collider tagged "decor1" entering this trigger: it removes Drag from "rebot4",
 * tweens "item4" to a fixed point under "wall", plays two sounds, hides the "decor" sprite and
 * then has ModelRoom run roofscale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class decorworking : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "decor1") 
	{ 
		Debug.Log ("hello3");
		Destroy(GameObject.Find("rebot4").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find ("item4"),iTween.Hash("x", 2.99f, "y", 0.69f,"time",2f));
		GameObject.Find ("item4").transform.parent = GameObject.Find ("wall").transform;
		
		GameObject.Find ("wonderful_snd").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("item_drop_snd").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("decor").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine ("move2");
    }
	}
	
	 IEnumerator move2()
	{
		// Waiting one second means roofscale starts halfway through item4's two-second move rather
		// than after it finishes.
		yield return new WaitForSeconds (1f);
		GameObject.Find ("modelroom").GetComponent<ModelRoom> ().roofscale (); 
	}

}
