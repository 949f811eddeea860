/*
 * When a collider tagged window1 enters the trigger, removes the Drag component from rebot7,
 * glides item3 (the window) to this object's position over two seconds, makes it a child of wall,
 * plays the drop sound and hides the window sprite. One second later, move2 calls decorscale on
 * the ModelRoom component of modelroom.
 */
using UnityEngine;
using System.Collections;
public class windowworking : MonoBehaviour {

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "window1")
		{
			Destroy (GameObject.Find ("rebot7").GetComponent<Drag>());
			iTween.MoveTo (GameObject.Find("item3"),iTween.Hash ("x",transform.position.x,
			                                                     "y",transform.position.y,
			                                                     "time",2f));
			GameObject.Find ("item3").transform.parent = GameObject.Find ("wall").transform;
			GameObject.Find ("item_drop_snd").GetComponent<AudioSource>().Play();
			GameObject.Find ("window").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine("move2");
		}
	}
	
	IEnumerator move2()
	{
		yield return new WaitForSeconds(1);
		GameObject.Find ("modelroom").GetComponent<ModelRoom>().decorscale();
	}
}
