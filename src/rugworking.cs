/*
 * When a collider tagged rug1 enters the trigger, removes the Drag component from
 * rebot2, glides item5 to a fixed spot over two seconds, makes it a child of wall, plays both drop
 * sounds and hides the rug sprite. One second later, move2 calls cubordscale on the ModelRoom
 * component of modelroom.
 */
using UnityEngine;
using System.Collections;
public class rugworking : MonoBehaviour {
// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "rug1") 
		{
			Debug.Log("hello4");
			Destroy (GameObject.Find ("rebot2").GetComponent<Drag>());
			iTween.MoveTo (GameObject.Find("item5"),iTween.Hash ("x",-0.04f,
			                                                     "y",-2.39f,
			                                                     "time",2f));
			GameObject.Find ("item5").transform.parent = GameObject.Find ("wall").transform;
			GameObject.Find ("excellent_snd").GetComponent<AudioSource>().Play();
			GameObject.Find ("item_drop_snd").GetComponent<AudioSource>().Play();
			GameObject.Find ("rug").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine("move2");
		}
	}
	
	IEnumerator move2()
	{
		yield return new WaitForSeconds(1);
		GameObject.Find ("modelroom").GetComponent<ModelRoom>().cubordscale();
	}
}
