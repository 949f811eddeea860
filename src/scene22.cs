/*
 * Plays a short scene. The girl jumps off to the left, walks in after one second, and on arrival
 * step1 starts the call text animation and sound and turns on the trolly's collider. next1 sends
 * her walking off to the right, and step11 then plays completion effects and loads the bedroom
 * scene one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class scene22 : MonoBehaviour {

    void Awake()
    {
          Debug.Log("chal rha hai");
           iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -8.06f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
    }
    // Use this for initialization
    void Start () {
			Camera.main.aspect = 1.5f;
			StartCoroutine ("girl_wait");

    }
	IEnumerator girl_wait()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Play ();
		// iTween calls step1 on this object when the walk to x -0.38 ends.
		iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -0.38f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true,"OnComplete","step1","OnCompleteTarget",gameObject));
	}

	void step1()
	{
		GameObject.Find("calltext1").GetComponent<Animator>().enabled = true;
		GameObject.Find ("call").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("trolly").GetComponent<BoxCollider> ().enabled = true;
		// Turning off the Animator freezes the girl in her current pose; next1 turns it back on
		// before she walks again.
		GameObject.Find("girl").GetComponent<Animator>().enabled = false;


	}
		
	
	void next1()
	{

        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();

        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = false;

        // Disabling the button keeps a second press from restarting the walk.
        GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("girl").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Play ();
		// step11 runs only after this walk to x 6.2 is complete.
		iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", 6.2f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true,"OnComplete","step11","OnCompleteTarget",gameObject));

    }

	IEnumerator step11()
	{ GameObject.Find ("trolly").GetComponent<BoxCollider> ().enabled = false;
        GameObject.Find("comp").GetComponent<AudioSource>().Play();
        GameObject.Find("power").GetComponent<ParticleSystem>().Play();
        GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene("bedroom_scene");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
