/*
 * Shrinks mask's x scale to 0 over time_allowed seconds as a countdown; when it completes, game
 * time is frozen and dialogue_box shown. The button methods restore time before loading a scene,
 * and reward_the_user refills mask and restarts the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level_Failed_Handler : MonoBehaviour
{
    public GameObject mask;
    public GameObject dialogue_box;
    public GameObject reward_btn;

    public float time_allowed;
    // Use for initialization 
    void Start()
    {
        // iTween calls level_failed by name on this object at completion, so renaming that method
        // breaks the failure path.
        iTween.ScaleTo(mask, iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "time", time_allowed, "oncomplete", "level_failed", "oncompletetarget", gameObject));
    }

    void level_failed()
    {
        Time.timeScale = 0f;
        dialogue_box.SetActive(true);
        Debug.Log("Level Failed");
    }

    public void replay()
    {
        // Time.timeScale is global and persists across scene loads, so it is reset first.
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void home_btn()
    {
        Time.timeScale = 1f;
        Application.LoadLevel("Main");
    }

    public void selection_btn()
    {
        Time.timeScale = 1f;
        Application.LoadLevel("SelectionScene");
    }

    public IEnumerator reward_the_user()
    {
        reward_btn.GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(mask);
        iTween.ScaleTo(mask, iTween.Hash("x", 1f, "easetype", iTween.EaseType.linear, "time", 0.5f));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(mask, iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "time", time_allowed, "oncomplete", "level_failed", "oncompletetarget", gameObject));
    }
}
