/*
 * When a grill-fish item reaches the plate, waits briefly, locks the item in place, swaps the fish
 * sprites with sound and particles, then walks the boy across and brings in the home button.
 * OnTriggerEnter runs as a coroutine, and iTween calls step111 on this object when the walk ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class collider_plate : MonoBehaviour 
{

    // Start is called before the first frame update
    void Start()
    {

    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        // The name and tag are checked only after this wait.
        yield return new WaitForSeconds(0.1f);
        if (this.gameObject.transform.name == "plate" && col.gameObject.transform.tag=="grillfish")
        {
            Debug.Log("collide ho rha hai");
            // With its collider disabled and Drag1 removed, the fish can no longer be picked up or
            // set off this trigger again.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag1>());
            GameObject.Find("ff1").GetComponent<AudioSource>().Play();
            GameObject.Find("fish").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("fish2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
            GameObject.Find("gud1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            GameObject.Find("boy").GetComponent<Animator>().enabled = true;
            GameObject.Find("walkingsound").GetComponent<AudioSource>().Play();
            // The boy moves at 3 units per second toward local x 5.9, so how long the walk takes
            // depends on where he starts.
            iTween.MoveTo(GameObject.Find("boy"), iTween.Hash("x", 5.9f, "easetype", iTween.EaseType.linear, "speed", 3f, "islocal", true, "OnComplete", "step111", "OnCompleteTarget", gameObject));
        }
    }

    void step111()
    {
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("homebutton"), iTween.Hash("y", -2.43f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2f, "islocal", true));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
