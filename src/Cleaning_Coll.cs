/*
 * Fades the dust and mud sprites as this object passes over them, and ends the step once both are
 * gone. Each trigger entry lowers the touched sprite's alpha by 0.2. It latches a for dust and b
 * for mud when that alpha reaches 0. With both latched, the object is locked and sent aside while
 * next slides in.
 */
using UnityEngine;

public class Cleaning_Coll : MonoBehaviour
{
	public bool a, b;
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	void OnTriggerEnter(Collider col)
	{
		
		ralsanix. elnerex.click();
		StartCoroutine(ralsanix. elnerex.particles_2());
		if (col.gameObject.name=="dust")
		{
			if (col.GetComponent<SpriteRenderer>().color.a <= 1)
			{
				// Alpha drops by 0.2 per entry while RGB is forced to white. From an alpha of 1,
				// it takes about five entries to reach 0.
				col.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.GetComponent<SpriteRenderer>().color.a-0.2f);
			}
			if (col.GetComponent<SpriteRenderer>().color.a <= 0)
			{
				a = true;
			}
		}
		if (col.gameObject.name == "mud")
		{
			if (col.GetComponent<SpriteRenderer>().color.a <= 1)
			{
				col.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.GetComponent<SpriteRenderer>().color.a-0.2f);
			}
			if (col.GetComponent<SpriteRenderer>().color.a <= 0)
			{
				b = true;
			}
		}

		// This is checked on every entry, so the finish runs on the same pass that clears the
		// second patch.
		if (a==true && b==true)
		{
			Destroy(gameObject.GetComponent<Drag>());
			iTween.MoveTo(gameObject, iTween.Hash("x", 6.7f, "y", -1.5f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 0f, "y", -2.41f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}
}
