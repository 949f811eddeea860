/*
 * Drives the eyelash step: the brush fades in the right and left lash sprites while fading out
 * their demo guides. OnTriggerEnter sets a for the right side and b for the left once a lash
 * reaches alpha 0.75, and Update watches both flags. When both are set, the brush is tweened away.
 * iTween then calls Boolean_Values on completion, which clears the flags and scales Character to
 * 1.
 */
using UnityEngine;

public class Eyes_Lashes_Collider : MonoBehaviour
{
	/// <summary>
	/// a marks the right lashes done and b the left ones. Boolean_Values clears both.
	/// </summary>
	public bool a, b;
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if (a==true && b==true)
		{
			Debug.Log("Shu");
			// The flags stay true until this 0.7 second tween completes, so the MoveTo call is
			// issued again on each frame during that time.
			iTween.MoveTo(GameObject.Find("Eye_Lashes_brush"), iTween.Hash("x",-8.94f,"y", 0.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true,"oncomplete","Boolean_Values","oncompletetarget",this.gameObject));
		}
	}

	public void Boolean_Values()
	{
		a = false;
		b = false;
		iTween.ScaleTo(GameObject.Find("Character"), iTween.Hash("x",1f,"y", 1f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only the object named Eye_Lashes_brush reacts to triggers.
		if (this.gameObject.name == "Eye_Lashes_brush")
		{
			if (other.tag == "eyeslashesright")
			{
				GameObject.Find("drags").GetComponent<AudioSource>().Play();
				if (other.GetComponent<SpriteRenderer>().color.a <= 1)
				{
					// Each stroke adds 0.1 alpha to the lash and takes 0.15 from its demo.
					// Starting from alpha 0, the eighth stroke reaches about 0.8 and passes the
					// 0.75 test.
					other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a+0.1f);
					GameObject.Find("Right_eyeslashes_Demo").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Right_eyeslashes_Demo").GetComponent<SpriteRenderer>().color.a-0.15f);
					if (other.GetComponent<SpriteRenderer>().color.a>=0.75f)
					{
						a = true;
						GameObject.Find("hit_eye_lashes_1").GetComponent<ParticleSystem>().Play();
						GameObject.Find("hit_eye_lashes_2").GetComponent<ParticleSystem>().Play();
					}
				}
				else
				{
					// Reached only once the lash alpha is above 1. The demo then takes the lash's
					// sprite instead of fading further.
					print("Here");
					GameObject.Find("Right_eyeslashes_Demo").GetComponent<SpriteRenderer>().sprite = other.GetComponent<SpriteRenderer>().sprite;
				}
			}
			if (other.tag == "eyeslashesleft")
			{
				if (other.GetComponent<SpriteRenderer>().color.a <= 1)
				{
					// Unlike the right side, the sound here plays only while the alpha is still 1
					// or less.
					GameObject.Find("drags").GetComponent<AudioSource>().Play();
					other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a+0.1f);
					GameObject.Find("Left_eyeslashes_Demo").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Left_eyeslashes_Demo").GetComponent<SpriteRenderer>().color.a-0.15f);
					if (other.GetComponent<SpriteRenderer>().color.a>=0.75f)
					{
						b = true;
						GameObject.Find("hit_eye_lashes_1").GetComponent<ParticleSystem>().Play();
						GameObject.Find("hit_eye_lashes_2").GetComponent<ParticleSystem>().Play();
					}
					
				}
				else
				{
					GameObject.Find("Left_eyeslashes_Demo").GetComponent<SpriteRenderer>().sprite = other.GetComponent<SpriteRenderer>().sprite;
				}
			}
		}
	}
}
