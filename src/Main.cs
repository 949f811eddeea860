/*
 * Sets up the title screen: fixes the camera ratio, bounces and sways the title-1 logo with
 * iTween, repeatedly starts a particle effect, and offers buttons that open store pages or load
 * SelectionScene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class Main : MonoBehaviour {

	// Use for initialization 
	void Start () {
		Camera.main.aspect = 1.5f;
		StartCoroutine (Start_Action());
		StartCoroutine (Particle ());
	}

	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator Particle(){
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (ralsanix.elnerex.particles_1 ());
		yield return new WaitForSeconds (2f);
		// Instead of looping, each run starts a fresh Particle after 2.1 s in total, so the effect
		// restarts about every 2.1 s for as long as this object lives.
		StartCoroutine (Particle ());
	}

	IEnumerator Start_Action(){
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find("title-1"), iTween.Hash ("x", -0.17f, "y", -0.02f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
		iTween.RotateTo (GameObject.Find ("title-1"), iTween.Hash ("z", -10f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("title-1"), iTween.Hash ("z", 10f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
	}
	public void rateUs()
    {
        ralsanix.elnerex.click();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.weldario.hotel.room.cleaning.master");
    }

    public void moreGames()
    {
        ralsanix.elnerex.click();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=pelnetix");
    }

    public void Next_Btn()
    {
        // LoadSceneMode.Single unloads the current scene.
        SceneManager.LoadScene("SelectionScene", LoadSceneMode.Single);
    }
}
