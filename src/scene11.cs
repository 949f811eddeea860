/*
 * Drives a selection screen. Start shows a banner ad, bounces the "select" title into place and
 * rocks the "back" object, and each coroutine from s11 to s66 answers one choice. A choice plays a
 * sound and a particle burst, disables its own button so it can't fire twice, shows its tick and
 * waits 0.3 seconds so the feedback is seen. It then stores a number in LoadingScene.SceneNumber
 * before loading the scene named "LoadingScene", so the number must be set before that load.
 * next111 stores 30 the same way, but it shows a video ad and loads with no wait.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;


public class scene11 : MonoBehaviour {
    void Start () {
		Camera.main.aspect = 1.5f;

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
        iTween.MoveTo(GameObject.Find("select"), iTween.Hash("y", 2.42f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2f));
		// The pingPong loop swings the object to z 10 degrees and back at 100 degrees per second,
		// with no end.
		iTween.RotateTo(GameObject.Find("back"), iTween.Hash("z", 10f , "easetype", iTween.EaseType.linear, "speed", 100f, "looptype", iTween.LoopType.pingPong));
    }
	IEnumerator s11()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();

        GameObject.Find("s1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick1").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);

        // In order from s11 to s66, the choices store 2, 3, 4, 6, 7 and 8, which skips 5.
        LoadingScene.SceneNumber=2;
        SceneManager.LoadScene("LoadingScene");

    }
    IEnumerator s22()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();

         GameObject.Find("s2").GetComponent<tk2dButton>().enabled = false;
         GameObject.Find("tick2").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);

        LoadingScene.SceneNumber=3;
         SceneManager.LoadScene("LoadingScene");
    }


    IEnumerator s33()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();

         GameObject.Find("s3").GetComponent<tk2dButton>().enabled = false;
         GameObject.Find("tick3").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);

        LoadingScene.SceneNumber = 4;
         SceneManager.LoadScene("LoadingScene");
    }

    IEnumerator s44()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit4").GetComponent<ParticleSystem>().Play();

      GameObject.Find("s4").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick4").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);

        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
    }

    IEnumerator s55()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit5").GetComponent<ParticleSystem>().Play();

      GameObject.Find("s5").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick5").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);

        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene");
    }
    IEnumerator s66()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit6").GetComponent<ParticleSystem>().Play();

        GameObject.Find("s6").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick6").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);

        SceneManager.LoadScene("pool_scene");
        LoadingScene.SceneNumber = 8;
        SceneManager.LoadScene("LoadingScene");
    }
    void next111()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hitnext1").GetComponent<ParticleSystem>().Play();

        // No wait follows the ad call, so the scene load is requested right after it.
        ElneRexAds.Show_Unity_video_Ad();
        LoadingScene.SceneNumber = 30;
        SceneManager.LoadScene("LoadingScene");

    }
    void Update () {
	
	}
}
