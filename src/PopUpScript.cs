/*
 * Drives the popup panel on this object. On the scene with build index 0 it shows a privacy-policy
 * prompt until the player accepts it. In later scenes the Escape key, which is the Android back
 * key, opens an exit or rating popup. Each button handler plays a click sound and then opens a
 * link, quits, or loads a scene. Acceptance is stored in PlayerPrefs, so Start and accept_btn_fun
 * must use the same key.
 */
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine;
using UnityEngine.SceneManagement;
public class PopUpScript : MonoBehaviour
{
    public GameObject privacy_policy, exit_game, rate_game;
    public string Android_Rate_us_link, IOS_Rate_us_link, Android_MoreGame_link, IOS_MoreGames_link, Android_Privacy_policy_link, IOS_privacy_policy_link;
    public string[] In_House_Game_links;
    public AudioSource anim_sound, click_sound;
    public ParticleSystem particles;

    void Start()
    {
        print("scen name:  " + SceneManager.GetActiveScene());
        print("scen name:  " + SceneManager.GetActiveScene().buildIndex);
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            // GetInt returns 0 for a missing key, so a fresh install shows the prompt; once
            // accept_btn_fun stores 1, later launches go straight to scene 1.
            if (PlayerPrefs.GetInt("privacy_policy_scene") == 0)
            {
                privacy_policy.SetActive(true);
                gameObject.GetComponent<Animator>().enabled = true;
                particles.Play();
            }
            else
                SceneManager.LoadScene(1);

        }
    }

    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            // Escape does nothing on scene 0; scene 2 gets the exit popup and every higher index
            // gets the rating popup.
            if (SceneManager.GetActiveScene().buildIndex != 0)
            {
                if (SceneManager.GetActiveScene().buildIndex == 2)
                {
                    anim_sound.Play();
                    exit_game.SetActive(true);
                    gameObject.transform.localScale = new Vector3(105, 106, 1);
                    print("pop");
                    particles.Play();
                }
                else if (SceneManager.GetActiveScene().buildIndex > 2)
                {
                    if( (SceneManager.GetActiveScene().buildIndex >= 13) && (SceneManager.GetActiveScene().buildIndex <= 26))
                    {
                        anim_sound.Play();
                        rate_game.SetActive(true);
                        gameObject.transform.localScale = new Vector3(105, 105, 1);
                        particles.Play();
                    }
                    else
                    {
                        anim_sound.Play();
                        rate_game.SetActive(true);
                        // Rebind resets the Animator to its default pose, so the popup animation
                        // replays from the start on each Escape press.
                        gameObject.GetComponent<Animator>().Rebind();
                        gameObject.GetComponent<Animator>().enabled = true;
                        particles.Play();
                    }
                            
                  
                }
            }
        }
    }

    public void stop_animator()
    {
        gameObject.GetComponent<Animator>().enabled = false;
    }

    public void In_House_Advertisement(int n)
    {
        click_sound.Play();
        // n is one-based: n = 1 opens In_House_Game_links[0]. An n of 0, or one above the array
        // length, throws IndexOutOfRangeException.
        Application.OpenURL(In_House_Game_links[n-1]);
    }

    public void rate_btn_fun()
    {
        click_sound.Play();
        Application.OpenURL(Android_Rate_us_link);
    }

    public void more_btn_fun()
    {
        click_sound.Play();
        Application.OpenURL(Android_MoreGame_link);
    }

    public void privacy_btn_fun()
    {
        click_sound.Play();
        Application.OpenURL(Android_Privacy_policy_link);
    }

    public void exit_game_btn_fun()
    {
        click_sound.Play();
        Application.Quit();
    }

    public void accept_btn_fun()
    {
        click_sound.Play();
        PlayerPrefs.SetInt("privacy_policy_scene", 1);
        SceneManager.LoadScene(1);
    }

    public void privacy_btn()
    {
        Application.OpenURL(Android_Privacy_policy_link);
    }

    public void no_btn()
    {
        click_sound.Play();
        // Disabling and rebinding the Animator returns the popup to its default pose, and zero
        // scale then hides it.
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.GetComponent<Animator>().Rebind();
        gameObject.transform.localScale = new Vector3(0, 0, 1);
        exit_game.SetActive(false);
    }

    public void later_btn_fun()
    {
        click_sound.Play();
        SceneManager.LoadScene(2);
    }
    public void Clos_Panel()
    {
        // Hides the panel by scale only; the popup objects stay active.
        gameObject.transform.localScale = new Vector3(0, 0, 1);
    }

}
