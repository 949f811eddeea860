/*
 * When a collider tagged table1 enters the trigger, removes the Drag component
 * from rebot3, glides item7 to a fixed spot over two seconds, makes it a child of wall, plays both
 * drop sounds and hides the table sprite. One second later, move2 calls wallscale on the ModelRoom
 * component of modelroom.
 */
using UnityEngine;
using System.Collections;
public class tableworking : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update (){
		
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "table1") 
		{
			Debug.Log("hello6");
			Destroy (GameObject.Find ("rebot3").GetComponent<Drag>());
			iTween.MoveTo (GameObject.Find("item7"),iTween.Hash ("x",-2.58f,
			                                                     "y",-0.74f,
			                                                     "time",2f));
			GameObject.Find ("item7").transform.parent = GameObject.Find ("wall").transform;
			GameObject.Find ("excellent_snd").GetComponent<AudioSource>().Play();
			GameObject.Find ("item_drop_snd").GetComponent<AudioSource>().Play();
			GameObject.Find ("table").GetComponent<SpriteRenderer> ().enabled = false;
			StartCoroutine("move2");
		}
	}
	
	IEnumerator move2()
	{
		yield return new WaitForSeconds(1);
		GameObject.Find ("modelroom").GetComponent<ModelRoom>().wallscale();
	}
}
