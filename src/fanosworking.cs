/*
 * When a collider tagged "fanos1" enters this trigger, it removes rebot8's Drag component, tweens
 * item2 to a fixed point and parents it to wall. It then plays two sounds, hides the fanos sprite,
 * and one second later calls windowscale on modelroom.
 */
using UnityEngine;
using System.Collections;

public class fanosworking : MonoBehaviour
{



    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void OnTriggerEnter(Collider col)
     {
		if (col.gameObject.tag == "fanos1")
         {
			Debug.Log("hello2");
			GameObject.Destroy (GameObject.Find ("rebot8").GetComponent<Drag> ());
			iTween.MoveTo(GameObject.Find("item2"), iTween.Hash("x", 0.09f,"y",2.34f,"time",2f));
			GameObject.Find("item2").transform.parent = GameObject.Find("wall").transform;
			GameObject.Find("fantastic_snd").GetComponent<AudioSource>().Play();
			GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
			GameObject.Find("fanos").GetComponent<SpriteRenderer>().enabled=false;
			// The coroutine is started by its name string, so renaming move2 means changing this
			// string too.
			StartCoroutine ("move2");
			

         }
    }
	IEnumerator move2()
	{
		yield  return new WaitForSeconds (1);
		GameObject.Find ("modelroom").GetComponent<ModelRoom> ().windowscale ();
	}

}
