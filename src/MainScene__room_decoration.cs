/*
 * Runs the main menu. On start it shows a banner ad, fixes the camera aspect and starts the shared
 * background track if it is idle. It then sets the buttons and title into endless ping-pong tweens
 * while a self-restarting coroutine blinks the eyes. Each button handler plays a click sound, then
 * either loads the selection scene or opens a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MainScene__room_decoration : MonoBehaviour{
    // Start is called before the first frame update
    public GameObject btnPlay;
    public GameObject btnRateUs;
    public GameObject btnMoreGame;
    public GameObject eyes;
    public GameObject title;
    public ParticleSystem title_p, more_p,rate_p,complete_p;
    public AudioSource scmp,clicksnd;



    void Start()
    {

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);

        // Forces a 3:2 aspect ratio whatever the screen shape.
        Camera.main.aspect = 1.5f;
        PlayerPrefs.SetInt("load", 0);
        // The track is found by name and started only when not already playing, so a running track
        // is not restarted from the beginning.
        if (!GameObject.Find("bg_snd").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("bg_snd").GetComponent<AudioSource>().Play();
        }

        //start
        iTween.ScaleTo(btnPlay, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 1), "time", 1f,
       "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Like the play button, these buttons pulse between their own scale and 0.5 over 1 s per
        // leg, a 2 s full cycle.
        iTween.ScaleTo(btnRateUs, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 1), "time", 1f,
         "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(btnMoreGame, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 1), "time", 1f,
         "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        StartCoroutine("eyeswork");

        // The title slides back and forth between its start position and (-2.59, 0.36), one second
        // each way.
        iTween.MoveTo(title, iTween.Hash("x", -2.59f, "y", 0.36f, "time", 1f,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        //end

        btnPlay.GetComponent<Button>().enabled = true;
        btnRateUs.GetComponent<Button>().enabled=true;
        btnMoreGame.GetComponent<Button>().enabled=true;
        title_p.Play();
        rate_p.Play();
        more_p.Play();



    }
    /// <summary>
    /// Blinks the eyes off then on, 0.6 s each, and starts a fresh copy of itself instead of
    /// looping.
    /// </summary>
    IEnumerator eyeswork()
    {
        eyes.SetActive(false);
        yield return new WaitForSeconds(0.6f);
        eyes.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        StartCoroutine("eyeswork");
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void playButton()
    {
        Application.LoadLevel("SelectionScene_room_decoratiopn");
        clicksnd.Play();
        StartCoroutine("playwork");
        
    }

    IEnumerator playwork()
    {
        scmp.Play();
        complete_p.Play();
        yield return new WaitForSeconds(1.2f);
        // After the 1.2 s wait, shows the second child of this object, which must have at least
        // two children.
        this.gameObject.transform.GetChild(1).gameObject.SetActive(true);

    }

    public void rateButton()
    {
        clicksnd.Play();
        Debug.Log("rate");

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.roomgame");
        scmp.Play();
    }
    public void moreFunButton()
    {
        clicksnd.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        scmp.Play();
    }


}
