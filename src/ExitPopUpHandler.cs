/*
 * Scales four pop-up objects in and out with iTween bounce tweens on their local scale: each show
 * method targets a scale of 1 and each hide method a scale of 0. Start publishes the component
 * through the static Instance field, so other code can reach it only after Start has run. The
 * quit, rate and later handlers hide both the exit and rate pop-ups before leaving. Quitting
 * closes the application. Rating opens a store page, loads LoadingScene through Later, and
 * destroys an object named car_body if one exists.
 */
using UnityEngine;

public class ExitPopUpHandler : MonoBehaviour
{
    public GameObject _PopUp;
    public GameObject _RatePopUp;
    public GameObject video_NotPoup;
    public GameObject EnterNet_NotPoup;

    public static int LevelNmbr;
    
    /// <summary>
    /// Assigned only in Start, so it stays null until this component's first Start, and a second
    /// instance would overwrite it.
    /// </summary>
    public static ExitPopUpHandler Instance = null;

    // Use this for initialization
    void Start()
    {
        Instance = this;
    }

    void Update()
    {

    }

    public void ShowPopUp()
    {
        // Animates only x and y; z keeps its current value. The same pattern, with different
        // targets and times, is used by every show and hide method below.
        iTween.ScaleTo(_PopUp, iTween.Hash("x", 1F, "y", 1f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.8f, "islocal", true));
    } 
    
    public void ShowRatePopUp()
    {
        iTween.ScaleTo(_RatePopUp, iTween.Hash("x", 1F, "y", 1f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.8f, "islocal", true));
    }

    public void HidePopUp()
    {
        // Takes 0.4 seconds, half the 0.8 seconds used by every other tween in this class.
        iTween.ScaleTo(_PopUp, iTween.Hash("x", 0F, "y", 0f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.4f, "islocal", true));
    }  
    
    public void HideRatePopUp()
    {
        iTween.ScaleTo(_RatePopUp, iTween.Hash("x", 0F, "y", 0f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.8f, "islocal", true));
    }


    public void ShowVidoeNotPopUp()
    {
        iTween.ScaleTo(video_NotPoup, iTween.Hash("x", 1F, "y", 1f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.8f, "islocal", true));
    }

    public void HideVideoNotPopUp()
    {
        iTween.ScaleTo(video_NotPoup, iTween.Hash("x", 0F, "y", 0f, "easetype", iTween.EaseType.easeInBounce,

                          "time",0.8f, "islocal", true));
    }  
	
	public void HideNotEnternetPopUp()
    {
        iTween.ScaleTo(EnterNet_NotPoup, iTween.Hash("x", 0F, "y", 0f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.8f, "islocal", true));
    }


    public void ShowEnternetPopUp()
    {
        iTween.ScaleTo(EnterNet_NotPoup, iTween.Hash("x", 1F, "y", 1f, "easetype", iTween.EaseType.easeInBounce,

                          "time", 0.8f, "islocal", true));
    }


    /// <summary>
    /// Hides both pop-ups whichever one is showing; scaling an object already at zero to zero
    /// changes nothing visible.
    /// </summary>
    void OnClickYesBtn()
    {
        HidePopUp();
        HideRatePopUp();

        Application.Quit();
    }

    public void OnClickNoBtn()
    {

    }


    void RateUs()
    {
        HideRatePopUp();
        HidePopUp();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.weldario.hotel.room.cleaning.master");
        // Later hides the pop-ups again and requests LoadingScene, and the car_body lookup below
        // still runs within this same call.
        Later();

        // Find returns null when no active object named car_body exists, which tests false, so
        // nothing is destroyed in that case.
        if (GameObject.Find("car_body"))
        {
            Destroy(GameObject.Find("car_body"));
        }

    }

    void Later()
    {
        HidePopUp();
        HideRatePopUp();
        Application.LoadLevel("LoadingScene");


    }
}
