/*
 * Collects shopping items dropped into the trolley: after a short wait it counts the item, locks
 * it, parents it to the trolley, slides it into place, then plays feedback and brings in the next
 * button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collider_trolly : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (this.gameObject.transform.name == "trolly" && col.gameObject.transform.tag == "shopp")
        {
           // The count goes up once for each accepted item, since that item's collider is disabled
           // right after.
           GameManager.Instance.count++;

            Debug.Log("collide ho rha hai");
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Removing Drag stops the item from being dragged and means no later release moves it
            // back to its start position.
            Destroy(col.gameObject.GetComponent<Drag>());
            // Parenting comes before the tween so that the local target (0.24, 0.36) is measured
            // in trolley space.
            col.gameObject.transform.parent = GameObject.Find("trolly").transform;
            iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.24f, "y", 0.36f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true));
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
            GameObject.Find("gud").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("nextbutton"), iTween.Hash("y", -2.43f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2f, "islocal", true));

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
