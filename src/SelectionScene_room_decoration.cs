/*
 * Runs the room-choice screen. Start pulses four room buttons, enables them, slides the title in
 * and clears four GameManager entry flags; each room button sets its flag and, 1.2 seconds later,
 * a coroutine that still sees the flag set loads LoadingScene with SceneNumber 21 to 24.
 * Home_Btn_2 shows a Unity video ad and sends scene 30 through LoadingScene instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionScene_room_decoration : MonoBehaviour {
	public ParticleSystem complete_p;
	public AudioSource scmp;
	public AudioSource clicksnd;

	void Start () {
		// Fixes the camera's width-to-height ratio at 1.5, that is 3:2, whatever the screen shape.
		Camera.main.aspect = 1.5f;
		// Resets load to 0, the same preference splashscript watches before loading MainScene.
		PlayerPrefs.SetInt ("load", 0);
		// Each room button scales to 1.1 on x and y over one second and back, repeating without
		// end.
		iTween.ScaleTo(GameObject.Find("princess_rm"),iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1f),
		                                                                "time",1f,
		                                                                "easetype",iTween.EaseType.linear,
		                                                                "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("fashion_rm"),iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1f),
		                                                                "time",1f,
		                                                                "easetype",iTween.EaseType.linear,
		                                                                "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("model_rm"),iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1f),
		                                                                "time",1f,
		                                                                "easetype",iTween.EaseType.linear,
		                                                                "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("doctor_rm"),iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1f),
		                                                                  "time",1f,
		                                                                  "easetype",iTween.EaseType.linear,
		                                                                  "looptype",iTween.LoopType.pingPong));
	    GameObject.Find ("princess_rm").GetComponent<Button> ().enabled = true;
	    GameObject.Find ("fashion_rm").GetComponent<Button> ().enabled = true;
	    GameObject.Find ("model_rm").GetComponent<Button> ().enabled = true;
	    GameObject.Find ("doctor_rm").GetComponent<Button> ().enabled = true;
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",-0.05f,
			"y",1.75f,
			"time",1f,
			"easetype",iTween.EaseType.linear));

		// Clearing these here means a flag left set from an earlier visit cannot trigger a load;
		// only a press on this screen sets one again.
		GameManager.Instance.enterscen1_room_decoration = false;
		GameManager.Instance.enterscen2_room_decoration = false;
		GameManager.Instance.enterscen3_room_decoration = false;
		GameManager.Instance.enterscen4_room_decoration = false;		
	}

	void Update () {
		
	}
	
	public void princessButton()
	{
		// Starting the coroutine before setting the flag works because the coroutine reads it only
		// after its 1.2 second wait. Coroutines are started by name, so the string must match the
		// method.
		StartCoroutine("princesswork");
		GameManager.Instance.enterscen1_room_decoration = true; 
		clicksnd.Play();
	}
	
	IEnumerator princesswork()
	{
		yield return new WaitForSeconds (1.2f);
		if (GameManager.Instance.enterscen1_room_decoration == true) {
			LoadingScene.SceneNumber = 21;
			SceneManager.LoadScene ("LoadingScene");	
			complete_p.Play();
			scmp.Play();
		}
	}
	
	public void fashionButton()
	{
		StartCoroutine("fashionwork");
		GameManager.Instance.enterscen2_room_decoration = true;
		clicksnd.Play();
	}
	
	IEnumerator fashionwork()
	{
		yield return new WaitForSeconds (1.2f);
		if (GameManager.Instance.enterscen2_room_decoration == true) {
			LoadingScene.SceneNumber = 22;
			SceneManager.LoadScene ("LoadingScene");
			complete_p.Play();
			scmp.Play();
		}
	}
	
	public void modelButton()
	{
		StartCoroutine("modelwork");
		GameManager.Instance.enterscen3_room_decoration= true;
		clicksnd.Play();
	}
	
	IEnumerator modelwork()
	{
		yield return new WaitForSeconds (1.2f);
		if (GameManager.Instance.enterscen3_room_decoration == true) {
			LoadingScene.SceneNumber = 23;
			SceneManager.LoadScene ("LoadingScene");
			complete_p.Play();
			scmp.Play();
		}
	}
	
	public void doctorButton()
	{
		StartCoroutine("doctorwork");
		GameManager.Instance.enterscen4_room_decoration = true;
		clicksnd.Play();
    }

    /// <summary>
    /// Unlike the room buttons, this loads at once, with no flag or delay.
    /// </summary>
    public void Home_Btn_2()
    {
		ElneRexAds.Show_Unity_video_Ad();
		LoadingScene.SceneNumber = 30;
		SceneManager.LoadScene ("LoadingScene");

    }

    /// <summary>
    /// Same pattern as princesswork with SceneNumber 24; the four coroutines differ only in flag
    /// and number.
    /// </summary>
    IEnumerator doctorwork()
	{
		yield return new WaitForSeconds (1.2f);
		if (GameManager.Instance.enterscen4_room_decoration == true) {
			LoadingScene.SceneNumber = 24;
			SceneManager.LoadScene ("LoadingScene");
			complete_p.Play();
			scmp.Play();
		}
	}
}
