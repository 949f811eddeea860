/*
 * Opens a cooking scene. Awake places and shrinks "girll", and the Start coroutine plays a frying
 * sound for three seconds before the boy walks in. When his walk ends, step1 freezes him and, one
 * second later, turns on the fish's collider and animation with a particle burst and a sound.
 * next1 plays closing effects, destroys "girll" and loads the "selection" scene after one second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class scene55 : MonoBehaviour {
   void Awake()
   {
        // These 0.01-second tweens work as instant placement at local (2.19, 0.24) and scaling to
        // 80 percent.
        iTween.MoveTo(GameObject.Find("girll"), iTween.Hash("x", 2.19f,"y",0.24f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
		iTween.ScaleTo(GameObject.Find("girll"), iTween.Hash("x", 0.8f,"y",0.8f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));

   }
    // Use this for initialization
    IEnumerator Start () {
			// Start is a coroutine here, so Unity runs it across frames and the three-second wait
			// holds the boy back.
			Camera.main.aspect = 1.5f;
		GameObject.Find("fryingsound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		GameObject.Find("fryingsound").GetComponent<AudioSource>().Stop();

		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Play ();
		// iTween calls step1 on this object when the boy reaches x -3.32.
		iTween.MoveTo(GameObject.Find("boy"), iTween.Hash("x", -3.32f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true,"OnComplete","step1","OnCompleteTarget",gameObject));
	}

	IEnumerator step1()
	{
		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find("boy").GetComponent<Animator>().enabled = false;
		// The fish's collider and animation only come on one second after the boy stops.
		yield return new WaitForSeconds (1f);
		GameObject.Find("fish").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("fish").GetComponent<Animator>().enabled = true;
		GameObject.Find ("sholay").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ff").GetComponent<AudioSource> ().Play ();
	}

	IEnumerator next1()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();

        GameObject.Find ("comp").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("power").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(1f);
		Destroy (GameObject.Find ("girll"));
		SceneManager.LoadScene("selection");
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
