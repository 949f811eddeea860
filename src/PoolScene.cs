/*
 * Runs the pool scene: an intro that drops in the basket and shows a dialogue, then handlers for
 * picking a ring, confirming, picking a juice and moving on. Each handler calls
 * ralsanix.elnerex.click and particles_3, waits 0.1 seconds, and then swaps sprites or tweens
 * named scene objects. Ring_Btn brings in Ok_Btn, Ok_Btn swaps Poll_Grid for Juice_Grid, and
 * Juice_Btn brings in next. Next_Btn stores progress and loads LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PoolScene : MonoBehaviour
{
	/// <summary>
	/// Ring sprites, which Ring_Btn indexes by ringNumber - 1.
	/// </summary>
	public Sprite[] ring;
	public GameObject Juice;
	
	
	// Use this for initialization
	void Start()
	{
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);

		StartCoroutine(Start_Action());
	}
	
	IEnumerator Start_Action()
	{
		// Fixes the main camera's aspect (width over height) at 1.5 before any tween runs.
		Camera.main.aspect = 1.5f;
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("Basket"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Dialogue").GetComponent<SpriteRenderer>().enabled = true;
		// The dialogue stays on top for 6 seconds. It then moves to the Default layer at order -1
		// so it draws behind.
		yield return new WaitForSeconds(6f);
		GameObject.Find("Dialogue").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		GameObject.Find("Dialogue").GetComponent<SpriteRenderer>().sortingOrder = -1;
	}

	// Update is called once per frame
	void Update()
	{
		
	}
	
	IEnumerator Ring_Btn(int ringNumber)
	{
		ralsanix. elnerex.click();
		ralsanix. elnerex.particles_3();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("Ring_1").GetComponent<SpriteRenderer>().enabled = true;
		// ringNumber is 1-based, so 1 picks ring[0]. A value of 0, or one above ring.Length,
		// throws.
		GameObject.Find("Ring_1").GetComponent<SpriteRenderer>().sprite = ring[ringNumber-1];
		iTween.MoveTo(GameObject.Find("Ok_Btn"), iTween.Hash("x", 2.59f, "y", -2.51f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

	}

	IEnumerator Ok_Btn()
	{
		ralsanix. elnerex.click();
		ralsanix. elnerex.particles_3();
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("Ok_Btn"), iTween.Hash("x", 2.59f, "y", -4.59f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Poll_Grid"), iTween.Hash("x", 7f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Juice_Grid"), iTween.Hash("x", 4.1f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

	}
	IEnumerator Juice_Btn(int juiceNumber)
	{
		ralsanix. elnerex.click();
		ralsanix. elnerex.particles_3();
		yield return new WaitForSeconds(0.1f);
		// Hides every child of Juice and re-enables the chosen one on each pass, so only child
		// juiceNumber - 1 is left visible. For example, juiceNumber 2 leaves child 1 shown.
		for (int i = 0; i < Juice.transform.childCount; i++)
		{
			Juice.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = false;
			Juice.transform.GetChild(juiceNumber-1).GetComponent<SpriteRenderer>().enabled = true;

		}
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.59f, "y", -2.51f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	IEnumerator Next_Btn()
	{
		ralsanix. elnerex.click();
		   ralsanix. elnerex.particles_3();
		   // Progress flags are saved as 1, and LoadingScene.SceneNumber is set before
		   // LoadingScene is loaded.
		   PlayerPrefs.SetInt("scene_3",1);
		   PlayerPrefs.SetInt("pool",1);
		   PlayerPrefs.SetInt("Room_Text",1);
		yield return new WaitForSeconds(0.1f);
		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene("LoadingScene");
	}
}
