/*
 * Runs a dress-up screen: parent buttons slide item grids in and out, and each item handler copies
 * a 1-based sprite choice onto a renderer. The hair, horn, wings, tail and shoes handlers pass
 * control down a chain of parent buttons by disabling the current tk2dButton and enabling the next
 * one, and the shoe pick brings NextButton on screen. NextBtn keeps Uni and the unicorn alive and
 * loads LoadingScene with scene number 32.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene4manager : MonoBehaviour
{
    public GameObject NextButton;
    public GameObject[] _Grid;
    public GameObject[] _GridsParentBtn;

    public SpriteRenderer _Dress;
    public SpriteRenderer _Hair;
    public SpriteRenderer _Horn;
    public SpriteRenderer _Wings;
    public SpriteRenderer _Tail;
    public SpriteRenderer _Shoes;

    public Sprite[] _DressSprt;
    public Sprite[] _HairSprt;
    public Sprite[] _HornSprt;
    public Sprite[] _WingsSprt;
    public Sprite[] _TailSprt;
    public Sprite[] _ShoeSprt;

    public GameObject _OkBTn;

    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // Starts NextButton toward x 15.32; OnClickShoesBtn later brings it to 3.42.
        iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 15.32f, "easetype", iTween.EaseType.linear, "speed", 3f));
        iTween.ScaleTo(GameObject.Find("dressUpText"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "delay", 3.5f, "time", 1f));
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopCcenter);




    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClickParentBtns(int indexs)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        // Every grid is sent toward local x 750; the chosen one, 1-based, is then activated and
        // given its own move to 335.
        for (int i = 0; i < _Grid.Length; i++)
        {
            iTween.MoveTo(_Grid[i], iTween.Hash("x", 750f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.5f));
        }
        _Grid[indexs - 1].SetActive(true);
        iTween.MoveTo(_Grid[indexs - 1], iTween.Hash("x", 335f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.5f));
    }
    public void OnClickDressBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _Dress.sprite = _DressSprt[index - 1];
    }
    /// <summary>
    /// Hair enables _GridsParentBtn[2] for horn, which enables [3] for wings, then [4] for tail and
    /// [5] for shoes; each handler disables its own button.
    /// </summary>
    public void OnClickHairBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _GridsParentBtn[1].GetComponent<tk2dButton>().enabled = false;
        _GridsParentBtn[2].GetComponent<tk2dButton>().enabled = true;
        _Hair.sprite = _HairSprt[index - 1];
    }
    public void OnClickHornBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _GridsParentBtn[2].GetComponent<tk2dButton>().enabled = false;
        _GridsParentBtn[3].GetComponent<tk2dButton>().enabled = true;
        _Horn.sprite = _HornSprt[index - 1];
        // Choosing a horn is the step that shows the OK button.
        _OkBTn.SetActive(true);
    }
    public void OnClickWingsBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _GridsParentBtn[3].GetComponent<tk2dButton>().enabled = false;
        _GridsParentBtn[4].GetComponent<tk2dButton>().enabled = true;
        _Wings.sprite = _WingsSprt[index - 1];
    }
    public void OnClickTailBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _GridsParentBtn[4].GetComponent<tk2dButton>().enabled = false;
        _GridsParentBtn[5].GetComponent<tk2dButton>().enabled = true;
        _Tail.sprite = _TailSprt[index - 1];
    }
    public void OnClickShoesBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _GridsParentBtn[5].GetComponent<tk2dButton>().enabled = false;
        _Shoes.sprite = _ShoeSprt[index - 1];
        Debug.Log("buttonmove");
        iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 3.42f, "easetype", iTween.EaseType.easeOutBounce, "speed", 3f));
    }

    /// <summary>
    /// Hides parent buttons 0 to 2 and shows 3 to 5, leaving the wings, tail and shoes buttons
    /// reachable.
    /// </summary>
    void OnClickOkBtn()
    {
        GameObject.Find("bell3 (1)").GetComponent<AudioSource>().Play();
        _GridsParentBtn[0].SetActive(false);
        _GridsParentBtn[1].SetActive(false);
        _GridsParentBtn[2].SetActive(false);
        _GridsParentBtn[3].SetActive(true);
        _GridsParentBtn[4].SetActive(true);
        _GridsParentBtn[5].SetActive(true);
        _OkBTn.SetActive(false);


    }

    public void NextBtn()
    {
        // Uni is kept across the load, and unicorn is reparented under it so that it travels with
        // Uni.
        DontDestroyOnLoad(GameObject.Find("Uni"));
        GameObject.Find("unicorn").transform.parent = GameObject.Find("Uni").transform;

        StartCoroutine("delay");
    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(0.2f);

        // Places Uni at x -22 just before the next scene loads.
        GameObject.Find("Uni").transform.position = new Vector3(-22, 0, 0);

        LoadingScene.SceneNumber = 32;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

    }


}
