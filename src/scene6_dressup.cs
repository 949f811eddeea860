/*
 * Runs a dress-up screen in three parts. Three category buttons each slide their own item grid
 * into view and push the other two out. Item buttons swap which outfit sprite is visible on the
 * character, and a final button plays a finish effect and loads the next scene. No state is kept
 * in fields: every method looks objects up by name with GameObject.Find and flips enabled flags on
 * Animators, tk2dButtons and SpriteRenderers. The scene must therefore hold active objects with
 * exactly these names and components.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class scene6_dressup : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Forces the main camera's projection to a 3:2 width-to-height ratio whatever the screen's
		// own shape; Camera.main needs an enabled camera tagged MainCamera.
		Camera.main.aspect = 1.5f; 
	}



	/// <summary>
	/// Opens the shirt category; pent11 and shoes11 follow the same steps with the roles rotated,
	/// so a change to one usually belongs in all three.
	/// </summary>
	void shirt11()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();

		// Turning the Animator off freezes the button wherever its idle animation left it, so the
		// RotateTo below tweens its local z rotation back to 0 at 600 degrees per second.
		GameObject.Find("shirtbutton").GetComponent<Animator>().enabled = false;

		iTween.RotateTo(GameObject.Find("shirtbutton"), iTween.Hash("z", 0.0f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 600.0f,  "islocal", true));
		
		// The other two category buttons resume the idle animation that an earlier category press
		// stopped.
		GameObject.Find("pentbutton").GetComponent<Animator>().enabled = true;
		GameObject.Find("shoesbutton").GetComponent<Animator>().enabled = true;

		// Only the open category's tk2dButton is disabled, so it cannot be pressed again while the
		// other two stay clickable.
		GameObject.Find("shirtbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("pentbutton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("shoesbutton").GetComponent<tk2dButton>().enabled = true;


		// The chosen grid slides to local x 4.03 with a bouncing ease at 2 units per second;
		// starting from x 7.0, where the other presses park it, that is 2.97 units, about 1.5
		// seconds.
		iTween.MoveTo(GameObject.Find("grid1"), iTween.Hash("x", 4.03f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2.0f,  "islocal", true));	

		// The two unchosen grids slide linearly at 4 units per second to local x 7.0, the parked
		// position a later press starts from.
		iTween.MoveTo(GameObject.Find("grid2"), iTween.Hash("x", 7.0f, "easetype", iTween.EaseType.linear, "speed", 4.0f,  "islocal", true));
		iTween.MoveTo(GameObject.Find("grid3"), iTween.Hash("x", 7.0f, "easetype", iTween.EaseType.linear, "speed", 4.0f,  "islocal", true));
		
	}


	void pent11()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("pentbutton").GetComponent<Animator>().enabled = false;
		
		iTween.RotateTo(GameObject.Find("pentbutton"), iTween.Hash("z", 0.0f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 600.0f,  "islocal", true));
		
		GameObject.Find("shoesbutton").GetComponent<Animator>().enabled = true;
		GameObject.Find("shirtbutton").GetComponent<Animator>().enabled = true;
	

		GameObject.Find("shirtbutton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("pentbutton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("shoesbutton").GetComponent<tk2dButton>().enabled = true;

		
		iTween.MoveTo(GameObject.Find("grid2"), iTween.Hash("x", 4.03f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2.0f,  "islocal", true));	
		
		iTween.MoveTo(GameObject.Find("grid1"), iTween.Hash("x", 7.0f, "easetype", iTween.EaseType.linear, "speed", 4.0f,  "islocal", true));
		iTween.MoveTo(GameObject.Find("grid3"), iTween.Hash("x", 7.0f, "easetype", iTween.EaseType.linear, "speed", 4.0f,  "islocal", true));
		
	}


	void shoes11()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("shoesbutton").GetComponent<Animator>().enabled = false;
		
		iTween.RotateTo(GameObject.Find("shoesbutton"), iTween.Hash("z", 0.0f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 600.0f,  "islocal", true));
		
		GameObject.Find("pentbutton").GetComponent<Animator>().enabled = true;
		GameObject.Find("shirtbutton").GetComponent<Animator>().enabled = true;
		
		
		GameObject.Find("shirtbutton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("pentbutton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("shoesbutton").GetComponent<tk2dButton>().enabled = false;
		
		
		iTween.MoveTo(GameObject.Find("grid3"), iTween.Hash("x", 4.03f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2.0f,  "islocal", true));	
		
		iTween.MoveTo(GameObject.Find("grid1"), iTween.Hash("x", 7.0f, "easetype", iTween.EaseType.linear, "speed", 4.0f,  "islocal", true));
		iTween.MoveTo(GameObject.Find("grid2"), iTween.Hash("x", 7.0f, "easetype", iTween.EaseType.linear, "speed", 4.0f,  "islocal", true));

	}




	/// <summary>
	/// Shows the blue top and hides the default shirt and the other two tops, so exactly one top
	/// sprite stays visible; purple11 and red11 differ only in which renderer is set true.
	/// </summary>
	IEnumerator blue11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		GameObject.Find("bluetop").GetComponent<SpriteRenderer>().enabled = true;
		
		GameObject.Find("shirt").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("redtop").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("purpletop").GetComponent<SpriteRenderer>().enabled = false;
		
		// The spiral particles and sparkle sound start 0.2 seconds after the click, but only when
		// this runs through StartCoroutine; a plain call just builds the iterator and runs none of
		// the body.
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}
	
	
	
	IEnumerator purple11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		
		GameObject.Find("bluetop").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("shirt").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("redtop").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("purpletop").GetComponent<SpriteRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}
	
	
	
	IEnumerator red11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		
		GameObject.Find("bluetop").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("shirt").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("redtop").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("purpletop").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}


	/// <summary>
	/// Trousers have two coloured variants plus the default pent, so each trouser method toggles
	/// three renderers instead of four.
	/// </summary>
	IEnumerator purplepent11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();

		GameObject.Find("purplepent").GetComponent<SpriteRenderer>().enabled = true;
		
		GameObject.Find("greenpent").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("pent").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}
	
	
	
	IEnumerator greenpent11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		
		GameObject.Find("purplepent").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("greenpent").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("pent").GetComponent<SpriteRenderer>().enabled = false;
		
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}




	/// <summary>
	/// Hides the default shoes and shows only the blue pair; greenshoes11 and redshoes11 mirror
	/// this with their own colour set true.
	/// </summary>
	IEnumerator blueshoes11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		GameObject.Find("shoes").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("blueshoes").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("greenshoes").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("redshoes").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}
	
	
	
	IEnumerator greenshoes11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		
		GameObject.Find("shoes").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("blueshoes").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("greenshoes").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("redshoes").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}
	

	IEnumerator redshoes11()
	{
		GameObject.Find("click1").GetComponent<AudioSource>().Play();
		
		
		GameObject.Find("shoes").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("blueshoes").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("greenshoes").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("redshoes").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		
		
		GameObject.Find("spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
		
		
	}







	/// <summary>
	/// Plays the click, hit4, completion sound and power particles together, and stops the walking
	/// sound before leaving.
	/// </summary>
	IEnumerator next1()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		GameObject.Find("hit4").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("comp").GetComponent<AudioSource>().Play();
		GameObject.Find("power").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
		
		// The one-second wait lets the completion sound and particles play before
		// LoadSceneMode.Single unloads this scene and every object in it, including those audio
		// sources.
		yield return new WaitForSeconds(1.0f);
			
		
		SceneManager.LoadScene("dry_scene", LoadSceneMode.Single);
	}
	





	// Update is called once per frame
	void Update ()
	{

	}
}
