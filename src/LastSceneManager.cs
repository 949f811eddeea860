/*
 * Plays a timed closing sequence: the unicorn walks in over 5 seconds, then the character is shown
 * and the princess is reparented under the groom, and after a 5-second pause the unicorn walks out
 * again. Invoke timers toggle the unicorn's Animator in step with the iTween moves, and mainbtn
 * leaves through LoadingScene while keeping the unicorn alive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class LastSceneManager : MonoBehaviour {

	public GameObject character;
	public GameObject ShowerParticle;
    public GameObject unicon;
    public GameObject bg;

	void Awake () 
	{
		// Awake runs before Start, so the Shoes sprite is hidden before the first frame is drawn.
		GameObject.Find("Shoes").GetComponent<SpriteRenderer>().enabled=false;
	}

	void Start () 
	{
        Camera.main.aspect = 1.5f;
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
        GameObject.Find("unicorn").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("unicorn"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "time", 5f));
        // The 10-second delay starts the walk-out once the 5-second walk-in and the 5-second pause
        // have passed, matching the StartUnianim timer.
        iTween.MoveTo(GameObject.Find("unicorn"), iTween.Hash("x", 14.32f, "easetype", iTween.EaseType.linear, "time", 5f, "delay", 10f));
        iTween.ScaleTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "delay", 1f, "time", 0.5f));

        // The timers line up with the tweens: at 5 s the walk-in ends and the Animator stops, and
        // at 10 s it restarts as the walk-out begins.
        Invoke("Activechracter", 5f);
        Invoke("stopUnianim", 5f);
        Invoke("StartUnianim", 10f);
    }

    void Activechracter()
    {
       
        character.SetActive(true);
        GameObject.Find("unicorn").GetComponent<Animator>().enabled = false;
        GameObject.Find("princess").transform.position = GameObject.Find("princess_loc").transform.position;
        GameObject.Find("princess").transform.localScale = GameObject.Find("princess_loc").transform.localScale;
        GameObject.Find("princess").transform.parent = GameObject.Find("Groom").transform;
        iTween.ScaleTo(character, iTween.Hash("x", 0.2668924f, "y", 0.2668924f, "easetype", iTween.EaseType.linear, "time", 5f, "delay", 1f));
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void mainbtn()
    {
        ElneRexAds.Show_Unity_video_Ad();
        StartCoroutine("delay");
    }
    void  stopUnianim()
    {
        GameObject.Find("unicorn").GetComponent<Animator>().enabled = false;
    }
    void StartUnianim()
    {
        GameObject.Find("unicorn").GetComponent<Animator>().enabled = true;
    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(1f);
        // The unicorn is marked to survive the load, and scene number 27 is stored on LoadingScene
        // before that scene is requested.
        DontDestroyOnLoad(GameObject.Find("unicorn"));
        LoadingScene.SceneNumber = 27;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
