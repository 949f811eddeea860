/*
 * Sets up the main menu and handles its three buttons. Start fixes the camera shape, shows a
 * banner, keeps the music object alive and starts looping iTween motions on the title and buttons.
 * Each coroutine plays the shared click sound and its own particle effect, waits half a second,
 * then either loads LoadingScene or opens a store page. Every GameObject.Find here needs an object
 * with exactly that name in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class mainscene : MonoBehaviour {

	void Start () {
		// Forces a 1.5 width-to-height ratio whatever the device screen shape is.
		UnityEngine.Camera.main.aspect = 1.5f;
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
		// Without this, the music object would be destroyed by the next LoadScene call.
		DontDestroyOnLoad(GameObject.Find("bgsound"));

		iTween.MoveTo(GameObject.Find ("play"),iTween.Hash("x", 1.44f, "easetype",iTween.EaseType.easeInOutBounce,"speed",4f));

		iTween.MoveTo(GameObject.Find ("title"),iTween.Hash("x", 0.03f,"y", 0.02f, "easetype",iTween.EaseType.easeInOutBounce,"speed",4f));
		// With pingPong, the title swings back and forth between its start angle and 17 degrees
		// without end.
		iTween.RotateTo(GameObject.Find ("title"),iTween.Hash("z", 17f, "easetype",iTween.EaseType.linear,"speed",60f,"looptype",iTween.LoopType.pingPong));

		iTween.RotateTo(GameObject.Find ("rateus"),iTween.Hash("z", 10f, "easetype",iTween.EaseType.linear,"speed",100f,"looptype",iTween.LoopType.pingPong));

		iTween.RotateTo(GameObject.Find ("moregames"),iTween.Hash("z", 10f, "easetype",iTween.EaseType.linear,"speed",100f,"looptype",iTween.LoopType.pingPong));
	
	}


		
	IEnumerator play1() {

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play();
		// The half-second pause lets the click and particles show before the scene or page
		// changes.
		yield return new WaitForSeconds (0.5f);
		// This static value is set before the load so it is already in place when LoadingScene
		// starts.
		LoadingScene.SceneNumber = 30;



		SceneManager.LoadScene("LoadingScene");
	}
	IEnumerator rateus1() {

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("hit2").GetComponent<ParticleSystem> ().Play();
		yield return new WaitForSeconds (0.5f);
		Application.OpenURL ("http://itunes.com/apps/examplestudio/houseroomcleaninggames");

	}
	IEnumerator moregames1() {

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("hit3").GetComponent<ParticleSystem> ().Play();
		yield return new WaitForSeconds (0.5f);
		Application.OpenURL ("http://itunes.com/apps/examplestudio");

	}


	
	void Update () {
		
		
	}
}
