/*
 * Drives a room-cleaning scene as a chain of timed coroutines, one per tool button, that slide
 * buttons with iTween and reveal or hide sprites. Each tool step unlocks later ones by moving the
 * next button on screen, enabling colliders on clickable clutter or starting an Animator. Objects
 * are looked up by exact name through GameObject.Find, so every named object must exist and be
 * active when its step runs. The last step records progress in PlayerPrefs and hands over to a
 * loading scene.
 */
using UnityEngine;
using System.Collections;

public class Room_Cleaning : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so the reference is ready before any Start runs. If the scene holds more than
    /// one of these components, the last one to wake replaces it.
    /// </summary>
    public static Room_Cleaning RoomInstance;
    /// <summary>
    /// Every entry needs a BoxCollider, because Hammer_Btn switches on each entry's collider once
    /// the repair ends.
    /// </summary>
    public GameObject[] distrub_Things;
    public int count;
    /// <summary>
    /// Hidden at the end of Hammer_Btn, when the repair sequence finishes.
    /// </summary>
    public GameObject Black_Bg;

    void Awake()
    {
        RoomInstance = this;
    }

    void Start ()
    {
        // ADS
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);

        // Forces a 3:2 view whatever the screen shape. This needs a camera tagged MainCamera.
        Camera.main.aspect = 1.5f;
    }

    void Update ()
    {
	
	}

    /// <summary>
    /// Sends the wood button off to local (3.6, -6), brings black-layer to the local origin and
    /// drops the hammer button in with a bounce. The longest tween, the hammer button's, lasts 2 s.
    /// </summary>
    IEnumerator Wood_Btn()
    {

        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("Wood_Btn"), iTween.Hash("x", 3.6f, "y", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("black-layer"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Hammer_Btn"), iTween.Hash("x", 0f, "y", -1.74f, "time", 2f, "easetype", iTween.EaseType.easeInBounce, "islocal", true));
    }

    IEnumerator Hammer_Btn()
    {
        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_2());
        // Turning off the button first stops further presses from starting the sequence again
        // while it runs.
        GameObject.Find("Hammer_Btn").GetComponent<tk2dButton>().enabled= false;
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("hammer_s").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Hammer_Btn"), iTween.Hash("x", -0.05f, "y", -5.85f, "time", 1.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The hammer moves for 1.3 s while the first nail moves for 1 s, so both reach the first
        // spot together.
        iTween.MoveTo(GameObject.Find("Hammer_t"), iTween.Hash("x", 2.19f, "y", 0.3f, "time", 1.3f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Nail_1"), iTween.Hash("x", 1.13f, "y", 0.4844f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        // Pingpong looping rocks the hammer back and forth for the rest of the sequence. Nothing
        // here stops the loop; the hammer only leaves when it is moved off at the end.
        iTween.RotateTo(GameObject.Find("Hammer_t"), iTween.Hash("z", 18f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1.5f);
        // Shrinking a nail to zero scale hides it. The matching N_C sprite is shown a second
        // later.
        iTween.ScaleTo(GameObject.Find("Nail_1"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("N_C_1").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.1f);
        // The same pattern repeats for nails 2 to 4: move the hammer and the nail to a spot, wait,
        // shrink the nail, then show its N_C sprite.
        iTween.MoveTo(GameObject.Find("Hammer_t"), iTween.Hash("x", -0.19f, "y", 0.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Nail_2"), iTween.Hash("x", -1.2f, "y", 0.4844f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(GameObject.Find("Nail_2"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("N_C_2").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.1f);
        iTween.MoveTo(GameObject.Find("Hammer_t"), iTween.Hash("x", -0.19f, "y", -0.43f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Nail_3"), iTween.Hash("x", -1.2f, "y", -0.3216001f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(GameObject.Find("Nail_3"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("N_C_3").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.1f);
        iTween.MoveTo(GameObject.Find("Hammer_t"), iTween.Hash("x", 2.22f, "y", -0.43f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Nail_4"), iTween.Hash("x", 1.1594f, "y", -0.3216f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(GameObject.Find("Nail_4"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("N_C_4").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.1f);
        // The whole sequence lasts about 18.6 s of waits: 4.7 s for nail 1, 3.6 s for nail 2, 4.6
        // s each for nails 3 and 4, then 1.1 s after the hammer leaves.
        GameObject.Find("hammer_s").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("Hammer_t"), iTween.Hash("x", 7.92f, "y", -0.43f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.1f);
        Black_Bg.SetActive(false);
        GameObject.Find("bed-sheet").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("bed").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("bed_c").GetComponent<SpriteRenderer>().enabled=false;
        // Turns on the clutter colliders only after the repair, so those items cannot be clicked
        // earlier.
        for (int i = 0; i < distrub_Things.Length; i++)
        {
            distrub_Things[i].GetComponent<BoxCollider>().enabled = true;
        }
        GameObject.Find("Dialogue").GetComponent<Animator>().enabled=true;

    }
    
    IEnumerator Vacume_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        GameObject.Find("vacume_s").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Vacume_Btn"), iTween.Hash("x", 3.6f, "y", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("Vacume_t").GetComponent<Animator>().enabled = true;
        // Enables colliders on paper_1 through paper_7 inclusive. All seven objects must exist.
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("paper_" + i).GetComponent<BoxCollider>().enabled = true;
        }
        // The sound stops after a fixed 5 s, whatever state the vacuum animation is in.
        yield return new WaitForSeconds(5f);
        GameObject.Find("vacume_s").GetComponent<AudioSource>().Stop();
    }

    IEnumerator Shower_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        iTween.MoveTo(GameObject.Find("Shower_Btn"), iTween.Hash("x", 3.6f, "y", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("Shower_t").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3.3f);
        // Brings the cloth button on screen to y -2.45 after the 3.3 s shower delay. That is the
        // only place the cloth step is unlocked.
        iTween.MoveTo(GameObject.Find("Cloth_Btn"), iTween.Hash("x", 3.6f, "y", -2.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    IEnumerator Cloth_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        iTween.MoveTo(GameObject.Find("Cloth_Btn"), iTween.Hash("x", 3.6f, "y", -6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Enables colliders on dust_1 through dust_5 inclusive.
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("dust_" + i).GetComponent<BoxCollider>().enabled = true;
        }
        iTween.MoveTo(GameObject.Find("Cloth_t"), iTween.Hash("x", 4.4f, "y", -2.32f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Waiting 1.1 s lets the 1 s move of Cloth_t finish before Drag is attached, so the tween
        // and the drag never move it at the same time.
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("Cloth_t").AddComponent<Drag>();
        GameObject.Find("Dialogue_mud").GetComponent<Animator>().enabled = true;
    }

    IEnumerator Next_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        ralsanix.elnerex.click();
        StartCoroutine(ralsanix.elnerex.particles_1());
        Debug.Log("hmmm");
        PlayerPrefs.SetInt("scene_4", 1);
        PlayerPrefs.SetInt("room", 1);
        // The static scene number is set before LoadScene, so it is already in place when the
        // loading scene starts.
        LoadingScene.SceneNumber = 11;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
