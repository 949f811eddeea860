/*
 * Handles the back key and the exit dialog. Start sets the tk2dCamera resolution override to
 * stretch to fit, and Update scales the exit object up while Escape is held. Public button methods
 * quit, hide the dialog, open a store page, or load the scene named in gotoscene.
 */
using UnityEngine;

public class back_btn : MonoBehaviour
{
    public GameObject exit;
    public string gotoscene;
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
    }
    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key stays down, so the show tween is restarted on each
        // of those frames.
        if (Input.GetKey(KeyCode.Escape))
        {

            iTween.ScaleTo(exit, iTween.Hash("x", 1F, "y", 1f, "easetype", iTween.EaseType.easeInOutBounce,

                              "time", 1f));
        }

    }

    public void Yes_Btn()
    {
        Application.Quit();
    }

    public void No_Btn()
    {
        // Hides the dialog in 0.5 seconds, half the 1 second it takes to show.
        iTween.ScaleTo(exit, iTween.Hash("x", 0F, "y", 0f, "easetype", iTween.EaseType.easeInOutBounce,

                             "time", 0.5f));
    }

    public void rate()
    {
        Debug.Log("Rate");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.weldario.hotel.room.cleaning.master");
    }
    public void back()
    {
        // Loads whichever scene name is set on this component in the inspector.
        Application.LoadLevel(gotoscene);

    }

}
