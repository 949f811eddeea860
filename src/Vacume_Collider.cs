/*
 * Handles cleaning contacts for three tools, chosen by this object's name. "Vacume_t" hides
 * objects tagged "1", while "Cloth_t" and "Dustingstick_t" fade objects tagged "mud" and "net".
 * The count field belongs to each instance, so each tool tallies only its own cleared pieces and
 * moves the next objects into place once it reaches its target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Vacume_Collider : MonoBehaviour
{
    int count;

    // Start is called before the first frame update
    void Start()
    {
		 
    }

    // Update is called once per frame
    void Update()
    {
		

    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this handler as a coroutine, so the waits below delay
    /// only this contact.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

		//Dust particle and etc
		ralsanix.elnerex.click();
		 StartCoroutine(ralsanix.elnerex.particles_1());
		yield return new WaitForSeconds(0.1f);

			
				     if (col.gameObject.tag == "1" && gameObject.name=="Vacume_t")
					                {
										
										col.gameObject.GetComponent<BoxCollider>().enabled = false;
										col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
										count++;
										Debug.Log(count);
										// The check runs three seconds later, after other contacts
										// may have raised count. If seven pieces go within that
										// span, the first coroutine to wake sees 7, moves the
										// button and resets count, and the rest see 0.
										yield return new WaitForSeconds(3f);
										if (count == 7)
										{
											
											iTween.MoveTo(GameObject.Find("Shower_Btn"), iTween.Hash("x", 3.8f, "y", -2.49f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
											count = 0;
										}
									}
		if (col.gameObject.tag == "mud" && gameObject.name == "Cloth_t")
		{

			// Each contact lowers alpha by 0.2 and forces the color to white. A piece counts as
			// cleared once its alpha reaches zero or below.
			col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.2f);
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
			{
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				count++;
				// This count resets after use, unlike the dusting-stick count below.
				if (count >= 5)
				{
					Destroy(GameObject.Find("Cloth_t").GetComponent<Drag>());
				
					iTween.MoveTo(GameObject.Find("Cloth_t"), iTween.Hash("x", -7f, "y", -2.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(GameObject.Find("Dustingstick_t"), iTween.Hash("x", 3.59f, "y", -2.22f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

					count = 0;
					GameObject.Find("Dialogue_net").GetComponent<Animator>().enabled = true;
				}


			}

		}
		if (col.gameObject.tag == "net" && gameObject.name == "Dustingstick_t")
		{

			col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.2f);
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
			{
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				count++;
				if (count == 2)
				{
					Destroy(gameObject.GetComponent<Drag>());
					
					iTween.MoveTo(gameObject, iTween.Hash("x", -7f, "y", -2.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 0f, "y", -2.5f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

				}


			}

		}
	}


}
