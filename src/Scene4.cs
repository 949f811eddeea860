/*
 * Runs a shopping step. Awake snaps the girl off to the left, she walks in after a one-second
 * pause, and on arrival step1 makes every "shopp"-tagged item draggable. Each item dropped into
 * the object named "boxCollider" raises count, is locked in place and tweened to a fixed spot, and
 * gets sound, particles and one random text from listoftxt. When count equals
 * GameManager.Instance.count the next button slides in, and next1 plays closing effects and loads
 * the kitchen scene one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene4 : MonoBehaviour {

    void Awake()
    {
          Debug.Log("chal rha hai");
           // A 0.01-second tween works as an instant jump to local x -8.06, so the girl starts off
           // to the left before girl_wait moves her.
           iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -8.06f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
        Destroy(GameObject.Find("trolly").GetComponent<collider_trolly>());
    }
    // Use this for initialization
    void Start () {
			Camera.main.aspect = 1.5f;
			// The coroutine is started by its name as a string, so renaming girl_wait breaks this
			// call without a compile error.
			StartCoroutine ("girl_wait");
        count = 0;
    }
	IEnumerator girl_wait()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Play ();
		// From x -8.06 to -3.01 is 5.05 units, so at speed 2 the walk lasts about 2.5 seconds;
		// iTween then calls step1 on this object.
		iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -3.01f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true,"OnComplete","step1","OnCompleteTarget",gameObject));
	}

	void step1()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		objs = GameObject.FindGameObjectsWithTag ("shopp");
        foreach(GameObject obj in objs)
        {
            // The check keeps an item from getting a second Drag component.
            if (!obj.GetComponent<Drag>())
            {
                obj.AddComponent<Drag>();
            }
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.gameObject.transform.parent=GameObject.Find("main").transform;
        }

		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("trolly").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("girl").GetComponent<Animator>().enabled = false;

	}
	int count;
	GameObject[] objs;
		
	// Update is called once per frame
	void Update () {
	
	}

	public List<GameObject> listoftxt = new List<GameObject>();
    void OnTriggerEnter(Collider col)
    {
        // Only the instance on the object named "boxCollider" counts drops, and only for items
        // tagged "shopp".
        if(transform.name == "boxCollider" && col.gameObject.transform.tag=="shopp")
        {
			count++;
			Debug.Log ("count= "+count);
				Destroy(col.gameObject.GetComponent<Drag>());
				Destroy(col.gameObject.GetComponent<Drag>());
				Destroy(col.gameObject.GetComponent<Drag>());
				Destroy(col.gameObject.GetComponent<Drag>());
				// Turning off the item's collider keeps it from entering the trigger again and
				// being counted twice.
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("boxCollider").GetComponent<BoxCollider>().enabled = true;

				iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.37f,"y",-0.59f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true));

				GameObject.Find ("sparkle").GetComponent<AudioSource> ().Play();
				GameObject.Find ("gud1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("pricesound").GetComponent<AudioSource> ().Play ();

			// listoftxt must hold at least five entries, or this loop throws.
			for (int i = 0; i < 5; i++) {
				listoftxt [i].SetActive (false);

			}

			 // Random.Range with ints excludes the upper bound, so index is 0, 1 or 2.
			 int index = Random.Range (0, 3);
			listoftxt [index].SetActive (true);
			Debug.Log ("val= "+index);

		// The test is for equality, so the button moves once, on the drop that reaches the target;
		// with a target of 3, the third drop shows it.
		if (count == GameManager.Instance.count) {
			Debug.Log ("Next btn");
			iTween.MoveTo(GameObject.Find("nextbutton"), iTween.Hash("y", -2.43f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2f, "islocal", true));
		}
		}


        

    }

	IEnumerator next1()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();

        // Hiding and disabling the button together keeps a second press from replaying the exit.
        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("comp").GetComponent<AudioSource>().Play();
		GameObject.Find("power").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("walkingsound").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds(1f);
		Destroy (GameObject.Find ("girl"));
		SceneManager.LoadScene("kitchen_scene"); 
	}
}
