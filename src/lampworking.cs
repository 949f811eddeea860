/*
 * When a collider tagged lamp1 enters this trigger, it takes Drag off rebot5, tweens item8 to a
 * fixed spot over 2 s and parents it to wall. It also plays two sounds and hides the lamp sprite.
 * One second later it calls lampmove on the ModelRoom of modelroom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class lampworking : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="lamp1")
        {
            Debug.Log("hello7");
            // Objects are looked up by name, so each must exist in the scene or these lines throw.
            Destroy(GameObject.Find("rebot5").GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("item8"), iTween.Hash("x", 3.61f,"y",-0.74f, "time", 2f)); //making item near sign
            GameObject.Find("item8").transform.parent = GameObject.Find("wall").transform;
            GameObject.Find("wonderful_snd").GetComponent<AudioSource>().Play();
            GameObject.Find("item_drop_snd").GetComponent<AudioSource>().Play();
            GameObject.Find("lamp").GetComponent<SpriteRenderer>().enabled = false;
       
            StartCoroutine("move2");
        }

    }

    IEnumerator move2()
    {
        yield return new WaitForSeconds(1);

        GameObject.Find("modelroom").GetComponent<ModelRoom>().lampmove();
        
    }
}
