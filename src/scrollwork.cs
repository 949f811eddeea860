/*
 * Drives the recolouring screen: a palette button colours the item whose number GameManager holds,
 * two buttons stop or start spinning circle-1 to circle-10, and up/down buttons move the scroll
 * object between stops at y = 0, 10 and so on up to 90. Back and home both set SceneNumber 20 and
 * load LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scrollwork : MonoBehaviour {

    /// <summary>
    /// Palette indexed by itemfunc's argument; an index outside the array throws.
    /// </summary>
    public Color[] objcolor; 
    public GameObject scroll;
	public AudioSource clicksnd;
	public AudioSource scmp;
	public ParticleSystem work_p;

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    
    public void back_btn()
    {
		LoadingScene.SceneNumber = 20;
		SceneManager.LoadScene("LoadingScene");
		clicksnd.Play();
    }

    public void home_btn()
    {
		LoadingScene.SceneNumber = 20;
		SceneManager.LoadScene("LoadingScene");
		clicksnd.Play();
		// Destroys the object named bgSnd; back_btn leaves it in place.
		Destroy (GameObject.Find ("bgSnd"));
    }

    void btnValue(int btn)
    {
        // Records which item itemfunc will recolour; the value lives on the shared GameManager, so
        // it persists between calls.
        GameManager.Instance.clr_room_decoration = btn;
    }
    
    public void itemfunc(int clr1)
    {
        // Builds the name from the stored number: clr_room_decoration 3 and clr1 2 colour item3
        // with objcolor[2]. If no object has that name, Find returns null and the GetComponent
        // call throws.
        GameObject.Find("item" + GameManager.Instance.clr_room_decoration).GetComponent<SpriteRenderer>().color = objcolor[clr1];
		work_p.Play();
    }
    
    public void rotatebtn_up()
    {
		clicksnd.Play();
        // Stops every iTween running on each circle, leaving it at its current angle.
        for (int a = 1; a <= 10; a++)
        {
            iTween.Stop(GameObject.Find("circle-" + a));
        }
    }

    public void rotatebtn_down()
    {
		clicksnd.Play();
        for (int a = 1; a <= 10; a++)
        {
            // Gives each circle a full 360-degree z turn at speed 150 with linear easing.
            iTween.RotateBy(GameObject.Find("circle-" + a), iTween.Hash("z", 360, "speed", 150f, "easetype", iTween.EaseType.linear));
        }
    }
    
    public void upbtn()
    {
		clicksnd.Play();
        // Moves to the next stop above the current y: y 13 goes to 20, y 10 goes to 20; y below 0
        // or at 90 or more is left as is, and x is always set to 0.
        if (scroll.transform.position.y >= 0 && scroll.transform.position.y < 10)
        {
            scroll.transform.position = new Vector2(0, 10);
        }
        else if (scroll.transform.position.y >= 10 && scroll.transform.position.y < 20)
        {
            scroll.transform.position = new Vector2(0, 20);
        }
        else if (scroll.transform.position.y >= 20 && scroll.transform.position.y < 30)
        {
            scroll.transform.position = new Vector2(0, 30);
        }
        else if (scroll.transform.position.y >= 30 && scroll.transform.position.y < 40)
        {
            scroll.transform.position = new Vector2(0, 40);
        }
        else if (scroll.transform.position.y >= 40 && scroll.transform.position.y < 50)
        {
            scroll.transform.position = new Vector2(0, 50);
        }
        else if (scroll.transform.position.y >= 50 && scroll.transform.position.y < 60)
        {
            scroll.transform.position = new Vector2(0, 60);
        }
        else if (scroll.transform.position.y >= 60 && scroll.transform.position.y < 70)
        {
            scroll.transform.position = new Vector2(0, 70);
        }
        else if (scroll.transform.position.y >= 70 && scroll.transform.position.y < 80)
        {
            scroll.transform.position = new Vector2(0, 80);
        }
        else if (scroll.transform.position.y >= 80 && scroll.transform.position.y < 90)
        {
            scroll.transform.position = new Vector2(0, 90);
        }
    }

	public void downbtn()
    {
		clicksnd.Play();
        // Only exact stops match, so y 13 changes nothing; 90 steps to 80 and so on down to 0.
        if (scroll.transform.position.y == 90)
        {
            scroll.transform.position = new Vector2(0, 80);
        }
        else if (scroll.transform.position.y == 80)
        {
            scroll.transform.position = new Vector2(0, 70);
        }
        else if (scroll.transform.position.y == 70)
        {
            scroll.transform.position = new Vector2(0, 60);
        }
        else if (scroll.transform.position.y == 60)
        {
            scroll.transform.position = new Vector2(0, 50);
        }
        else if (scroll.transform.position.y == 50)
        {
            scroll.transform.position = new Vector2(0, 40);
        }
        else if (scroll.transform.position.y == 40)
        {
            scroll.transform.position = new Vector2(0, 30);
        }
        else if (scroll.transform.position.y == 30)
        {
            scroll.transform.position = new Vector2(0, 20);
        }
        else if (scroll.transform.position.y == 20)
        {
            scroll.transform.position = new Vector2(0, 10);
        }
        else if (scroll.transform.position.y == 10)
        {
            scroll.transform.position = new Vector2(0, 0);
        }
    }
}
