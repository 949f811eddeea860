/*
 * Runs a dress-up screen: Start reads the country code and dress slot that Scene2manager stored in
 * PlayerPrefs, then picks the matching dress grid, parent button and body dress. The player
 * chooses earrings, necklace and shoes before OnClickOk swaps the jewellery buttons for the dress
 * buttons. Each grid handler takes a 1-based index and copies the matching sprite onto a renderer.
 * grid_value is static and shared, so Start resets it to 0 before any grid is switched.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene3Manager : MonoBehaviour {

	public GameObject Nextbutton;
	public GameObject[] Glips;
	public GameObject[] lips;
	public GameObject[] _GridParentBtn;
	public GameObject[] _GridParentBtnAsia;
	public GameObject[] _GridParentBtnEurope;
	public GameObject[] _GridParentBtnAfrica;

	public GameObject[] _Grids;

	/// <summary>
	/// Index of the _Grids entry currently shown; OnClickParentBtn moves it.
	/// </summary>
	public static int grid_value;
	// set for all countires
	public GameObject[] _AsiaGrids;
	public GameObject[] _EuropeGrids;
	public GameObject[] _AfricaGrids;

	GameObject _CurrentGrid;
	public GameObject _CurrentParentBtnForDress;
	
	int _UserSelectedCountry;

	public SpriteRenderer _EarRing;
	public SpriteRenderer _Neckless;
	public SpriteRenderer _Shoes;
	// For Jewellery
	public SpriteRenderer _asiaGrids;
	public SpriteRenderer _europeGrid;
	public GameObject[] _Btns;
	public GameObject[] _DressBtns;
	public Sprite[] _EarRingSprt;
	public Sprite[] _NecklessSprt;
	public Sprite[] _ShoesSprt;
	// For asia
	public Sprite[] _AsiaSprt;
	public Sprite[] _EuropeSprt;
	public Sprite[] _AfricaSprt;


	// for India	
	// Variables or Renderer for Indian Dress
	public SpriteRenderer _SarriObj;
	public SpriteRenderer _SarriDupta;
	// for china
	// Variables or Renderer for Chinese Dress
	public SpriteRenderer _ChinaDresObj;
	
	// for europ dress1
	// Variables or Renderer for europ Dress
	public SpriteRenderer _europDress1Obj;
	public SpriteRenderer _EuropDress1TroserObj;
	// for europ dress2
	public SpriteRenderer _EuropDress2Obj;

	// for Africa dress1 
	// Variables or Renderer for Africa Dress
	public SpriteRenderer _AfricaDress1Obj;
	// for Africa dress2
	public SpriteRenderer _AfricaDress2Obj;

	public Sprite[] _Sarrisprt;
	public Sprite[] _SarriDuptasprt;
	public Sprite[] _ChinaDresSprt;
	public Sprite[] _europDress1Sprt;
	public Sprite[] _europDress1TrowserSprt;
	public Sprite[] _EuropDress2Sprt;
	public Sprite[] _AfricaDress1Sprt;
	public Sprite[] _AfricaDress2Sprt;


	public GameObject _OkBtn;
	public GameObject[] _GirlBodyDress;
	public GameObject _sadaDress;


    public GameObject[] new_dress_grids;
    public GameObject selected_grid;
    public GameObject[] all_btn;
    public GameObject sel_btn;
    public GameObject shoe_grid;
    
	// Use this for initialization
	void Start () 
	{
		Camera.main.aspect = 1.5f;
		grid_value = 0;

		// Holds the country code set by the Scene2manager button; AssignGrid reacts only to 11,
		// 12, 21, 22, 31 and 32.
		_UserSelectedCountry = PlayerPrefs.GetInt("UserCountry");
        print(_UserSelectedCountry);
       
		_sadaDress.SetActive(false);
		// Sets _CurrentParentBtnForDress, which OnClickOk later shows; for any other code it keeps
		// the value assigned in the Inspector.
		AssignGrid();

        // my_int is stored 1-based, and a missing key reads as 0, so the resulting -1 is clamped
        // to slot 0. For example, my_int 4 gives new_dress_grids[3] and all_btn[3].
        int dress_index = PlayerPrefs.GetInt("my_int")-1;
        if (dress_index < 0)
            dress_index = 0;
        selected_grid = new_dress_grids[dress_index];
        sel_btn = all_btn[dress_index];
        iTween.ScaleTo(GameObject.Find("dressUptext"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "delay", 3.5f, "time", 1f));
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void AssignGrid()
	{
		// The tens digit of the code picks the region arrays and the units digit the entry: 12
		// gives _AsiaGrids[1] and _DressBtns[1], and 31 gives _AfricaGrids[0] and _DressBtns[4].
		// Unknown codes leave everything unset.
		if(_UserSelectedCountry == 11) 
		// if asia is selected
		{
			_CurrentGrid = _AsiaGrids[0];
			_CurrentParentBtnForDress = _DressBtns[0];
			_GirlBodyDress[0].SetActive(true);
		}
		else if(_UserSelectedCountry == 12)
		{
			_CurrentGrid = _AsiaGrids[1];
			_CurrentParentBtnForDress = _DressBtns[1];
			_GirlBodyDress[1].SetActive(true);
		}
		if(_UserSelectedCountry == 21)
		// if europe is selected
		{
			_CurrentGrid = _EuropeGrids[0];
			_CurrentParentBtnForDress = _DressBtns[2];
			_GirlBodyDress[2].SetActive(true);
		}
		else if(_UserSelectedCountry == 22)
		{
			_CurrentGrid = _EuropeGrids[1];
			_CurrentParentBtnForDress = _DressBtns[3];
			_GirlBodyDress[3].SetActive(true);
		}
		if(_UserSelectedCountry == 31)
		// if Africa is selected
		{
			_CurrentGrid = _AfricaGrids[0];
			_CurrentParentBtnForDress = _DressBtns[4];
			_GirlBodyDress[4].SetActive(true);
		}
		else if(_UserSelectedCountry == 32)
		{
			_CurrentGrid = _AfricaGrids[1];
			_CurrentParentBtnForDress = _DressBtns[5];
			_GirlBodyDress[5].SetActive(true);
		}
	}
	/// <summary>
	/// The index is 1-based: index 2 hides _Grids[grid_value], shows _Grids[1] and stores 1, so the
	/// next call hides that grid.
	/// </summary>
	void OnClickParentBtn(int index)
	{

		_Grids[grid_value].SetActive(false);
		_Grids[index-1].SetActive(true);
		grid_value = index-1;

	}
    /// <summary>
    /// Switches between the dress grid picked in Start and the shoe grid; only one of the two is
    /// active at a time.
    /// </summary>
    public void dress_btn(int n)
    {
        selected_grid.SetActive(true);
        shoe_grid.SetActive(false);
    }
    public void shoes_btn(int n)
    {
        selected_grid.SetActive(false);
        shoe_grid.SetActive(true);
    }

    /// <summary>
    /// Disabling the parent tk2dButton stops further picks of that item; index 1 maps to
    /// _EarRingSprt[0].
    /// </summary>
    public void OnClickEarRing(int index)
	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_Btns[0].GetComponent<tk2dButton>().enabled = false;
		_EarRing.sprite = _EarRingSprt[index-1];
	}
	public void OnClickNeckless(int index)

	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_Btns[1].GetComponent<tk2dButton>().enabled = false;
		_Neckless.sprite = _NecklessSprt[index-1];
		// The necklace pick is the step that reveals the OK button.
		_OkBtn.SetActive(true);
	}
	public void OnClickShoes(int index)

	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_Btns[2].GetComponent<tk2dButton>().enabled = false;
		_Shoes.sprite = _ShoesSprt[index-1];
        Debug.Log("buttonmove");
        iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 3.87f, "easetype", iTween.EaseType.easeOutBounce, "speed", 2f));
    }
	void OnClickOk()
	{
		GameObject.Find("bell3 (1)").GetComponent<AudioSource>().Play();
		// Hides the earring and necklace buttons and the first two grids, then shows the dress
		// parent buttons for the chosen country.
		_Btns[0].SetActive(false);
		_Btns[1].SetActive(false);
		_CurrentParentBtnForDress.SetActive(true);
		_DressBtns[6].SetActive(true);
		_OkBtn.SetActive(false);
		_Grids[0].SetActive(false);
		_Grids[1].SetActive(false);
        // The loop covers the first six entries of all_btn, so the array needs at least six.
        // sel_btn is one of them, which is why it is re-enabled after the loop.
        for(int i = 0; i < 6;i++)
        {
            all_btn[i].SetActive(false);
        }
        sel_btn.SetActive(true);
    }

	public void OnClickSarriGridBtn(int index)
	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		// Both sprite arrays share the same 1-based index, so their entries must line up.
		_SarriObj.sprite = _Sarrisprt[index-1];
		_SarriDupta.sprite = _SarriDuptasprt[index-1];
	}
	public void OnClickChinaGridBtn(int index)
	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_ChinaDresObj.sprite = _ChinaDresSprt[index-1];
	}
	public void OnClickEuropDress1GridBtn(int index)
	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_europDress1Obj.sprite = _europDress1Sprt[index-1];
		_EuropDress1TroserObj.sprite = _europDress1TrowserSprt[index-1];
	}
	public void OnClickEuropDress2GridBtn(int index)
	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_EuropDress2Obj.sprite = _EuropDress2Sprt[index-1];
        // Unlike the other dress handlers, this one also reactivates selected_grid.
        selected_grid.SetActive(true);
    }
	public void OnClickAfricaDress1GridBtn(int index)
	{
		GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
		_AfricaDress1Obj.sprite = _AfricaDress1Sprt[index-1];
	}
    public void OnClickAfricaDress2GridBtn(int index)
    {
        GameObject.Find("bell1 (1)").GetComponent<AudioSource>().Play();
        _AfricaDress2Obj.sprite = _AfricaDress2Sprt[index - 1];
    }

    public void NextBtn()
    {
        SceneManager.LoadScene("scene 4");
    }

    /// <summary>
    /// Waits 0.2 s, requests LoadingScene, then marks princess to persist and moves it onto
    /// PRINCESS. The load finishes on a later frame, so these lookups still find objects in this
    /// scene.
    /// </summary>
    IEnumerator delay()
	{
		yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("LoadingScene");
        DontDestroyOnLoad(GameObject.Find("princess"));
		GameObject.Find("princess").transform.position = GameObject.Find("PRINCESS").transform.position;
	}
    
}
