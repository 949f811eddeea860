/*
 * Runs the reception-cleaning scene: it sets up the camera and hint animations, then finishes the
 * level by saving progress flags and loading the loading scene. Reception_Collider reads the
 * static ReceptionInstance and raises its shared count once for each item dropped on its matching
 * slot. The Location coroutines tween a named item to the same local resting point and zero
 * rotation that Reception_Collider uses, and also turn off its tk2dButton. Each helper finds its
 * objects by name with GameObject.Find, so those objects must exist and be active when the helper
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class ReceptionCleaning : MonoBehaviour {
    /// <summary>
    /// Set in Awake and read by every Reception_Collider, so one instance must be in the scene
    /// before any collider's Update runs; if there are several, the last one to wake wins.
    /// </summary>
    public static ReceptionCleaning ReceptionInstance;

    /// <summary>
    /// Number of items placed on their slots; Reception_Collider adds one per matched pair and
    /// waits for it to equal exactly 12 before showing the end buttons.
    /// </summary>
    public int count;
    // Use this for initialization
    void Awake()
    {
        ReceptionInstance = this;
    }
    void Start () {
        ElneRexAds.Hide_Banner();
        // Forces a 3:2 view whatever the device screen ratio, so the hard-coded local coordinates
        // used in these tweens land in the same visible places.
        Camera.main.aspect = 1.5f;
        // pingPong keeps the hint sprite sliding back and forth between its start and (3.91, 0.51)
        // once per second until Reception_Collider hides its renderer.
        iTween.MoveTo(GameObject.Find("indication_tree"), iTween.Hash("x", 3.91f, "y", 0.51f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indication_tree"), iTween.Hash("x", 3.91f, "y", 0.51f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true)); 
        StartCoroutine(Text());
    }
   IEnumerator Text()
    {
        // The text sprite stays on its own sorting layer for six seconds, then moves to the
        // Default layer.
        yield return new WaitForSeconds(6f);
        GameObject.Find("text_H").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        yield return new WaitForSeconds(0.1f);
        // Order -1 draws the text behind Default-layer sprites that keep the usual order of 0,
        // which visually removes it without disabling it.
        GameObject.Find("text_H").GetComponent<SpriteRenderer>().sortingOrder = -1;
    }
    // Update is called once per frame
    void Update () {
		
	}


    IEnumerator Tree_Location()
    {
        yield return new WaitForSeconds(.1f);
        // The button is disabled before the tween starts so the item cannot be clicked again while
        // it moves or after it rests.
        GameObject.Find("tree").GetComponent<tk2dButton>().enabled = false;
        // These coordinates match the tree branch in Reception_Collider.OnTriggerEnter, so both
        // paths leave the tree in the same spot.
        iTween.MoveTo(GameObject.Find("tree"), iTween.Hash("x", 3.91f, "y", 0.51f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("tree"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Scenery_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("Scenery").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Scenery"), iTween.Hash("x", -2.41f, "y", 1.85f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Scenery"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Vase_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("vast").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("vast"), iTween.Hash("x", -2.66f, "y", -0.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("vast"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Telephone_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("telephone").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("telephone"), iTween.Hash("x", -1.09f, "y", 1.14f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("telephone"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Fileontable_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("fileontable").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("fileontable"), iTween.Hash("x", .05f, "y", 1.11f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("fileontable"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Fileontable_left_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("fileontable_left").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("fileontable_left"), iTween.Hash("x",-1.87f, "y", 1.11f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("fileontable_left"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Lamp_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("Lamp").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Lamp"), iTween.Hash("x",-4.27f, "y", 2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Lamp"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Globe_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("Globe").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Globe"), iTween.Hash("x", -3.62f, "y", 2.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Globe"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator PencilBox_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("PencilBox").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("PencilBox"), iTween.Hash("x", 1.29f, "y", 1.24f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("PencilBox"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Purse_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("Purse").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Purse"), iTween.Hash("x", 1.83f, "y", 1.33f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Purse"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Clock_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("Clock").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Clock"), iTween.Hash("x", 2f, "y",2.1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Clock"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Key_Location()
    {
        yield return new WaitForSeconds(.1f);
        GameObject.Find("Key").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Key"), iTween.Hash("x", 3.22f, "y", 2.05f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Key"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Cleaning_Btn()
    {
        yield return new WaitForSeconds(.1f);
        // The tool and the button move together over 1.5 seconds; y -6 slides the button below the
        // visible area.
        iTween.MoveTo(GameObject.Find("Cleaning_tool"), iTween.Hash("x", 3.6f, "y", -1.5f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Cleaning_btn"), iTween.Hash("y", -6f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    IEnumerator Next_Btn()
    {
        yield return new WaitForSeconds(.1f);
        ralsanix.elnerex.click();
        ralsanix.elnerex.particles_3();

        // Plays the click sound and the third particle effect before the scene is replaced.
        Debug.Log("hay");
        // Both flags are written as 1 before the load, so they are already set when the next scene
        // reads PlayerPrefs.
        PlayerPrefs.SetInt("scene_2", 1);
        PlayerPrefs.SetInt("receiption", 1);
        // LoadingScene.SceneNumber has to be set before LoadScene, because the loading scene reads
        // it to choose which scene comes next.
        LoadingScene.SceneNumber = 11;
        SceneManager.LoadScene("LoadingScene");
    }
}
