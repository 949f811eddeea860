/*
 * Drives a country-choice screen: Next and Back step through up to three panels in _BarreAzam, and
 * each choice handler writes the pick to PlayerPrefs and loads LoadingScene with scene number 28.
 * The UserCountry and my_int keys written here are read back by Scene3Manager, which uses them to
 * pick the dress grid and button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene2manager : MonoBehaviour {

	public GameObject NextButton;
	public GameObject[] _BarreAzam;

	/// <summary>
	/// Index of the visible panel in _BarreAzam; Next and Back keep it between 0 and 2.
	/// </summary>
	public int  _CurrentCountry;
	
	void Start () 
	{
		Camera.main.aspect = 1.5f;
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomCenter);
        iTween.ScaleTo(GameObject.Find("SelectFavauriteCountry"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "delay", 3.5f, "time", 1f));

    }
	
	// Update is called once per frame
	void Update () 
	{

	}
	public void Home_Btn_2()
	{
	    ElneRexAds.Show_Unity_video_Ad();
        LoadingScene.SceneNumber = 30;
		SceneManager.LoadScene("LoadingScene");
        
	}
	public void OnClickNext()
	{
		GameObject.Find("bell4 (1)").GetComponent<AudioSource>().Play();
		// Every panel is hidden first so that only the one picked below stays visible.
		for(int i =0;i< _BarreAzam.Length;i++)
		{
			_BarreAzam[i].SetActive(false);
		}

		// The index stops at 2, so clicking Next on the third panel just shows it again.
		if(_CurrentCountry < 2)
		{
			_CurrentCountry++;
		}
		_BarreAzam[_CurrentCountry].SetActive(true);
	}
	public void OnClickBack()
	{
		GameObject.Find("bell4 (1)").GetComponent<AudioSource>().Play();
		for(int i =0;i< _BarreAzam.Length;i++)
		{
			_BarreAzam[i].SetActive(false);
		}
		if(_CurrentCountry > 0)
		{
			_CurrentCountry--;
		}
		_BarreAzam[_CurrentCountry].SetActive(true);
	}
	public IEnumerator SelectCountry(int index)
	{
		PlayerPrefs.SetInt("UserCountry",index);
	
		yield return new WaitForSeconds(1f);
		LoadingScene.SceneNumber = 28;
        
        // LoadScene finishes on a later frame, so the log and the NextButton tween below still run
        // in this scene.
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        Debug.Log ("buttonmove");
		iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 4.71f, "easetype", iTween.EaseType.easeOutBounce, "speed", 2f));

	}
	public void asia_india(int index)
	{
		
		PlayerPrefs.SetInt("UserCountry",index);
		// my_int is a 1-based dress slot: Scene3Manager subtracts one, so this 1 selects
		// new_dress_grids[0] and all_btn[0].
		PlayerPrefs.SetInt("my_int",1);
        LoadingScene.SceneNumber = 28;

        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

	}
	public void asia_china(int index)
	{
		
		PlayerPrefs.SetInt("UserCountry",index);
		// Stores 2, which Scene3Manager turns into dress index 1.
		PlayerPrefs.SetInt("my_int",2);
        LoadingScene.SceneNumber = 28;

        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

	}
	public void africa_southafrica(int index)
	{
	
		PlayerPrefs.SetInt("UserCountry",index);
		PlayerPrefs.SetInt("my_int",5);
        LoadingScene.SceneNumber = 28;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

	}
	public void africa_naigeria(int index)
	{	
		
		PlayerPrefs.SetInt("UserCountry",index);
		PlayerPrefs.SetInt("my_int",6);
        LoadingScene.SceneNumber = 28;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

	}
	public void europe_france(int index)
	{	
		
		PlayerPrefs.SetInt("UserCountry",index);
		PlayerPrefs.SetInt("my_int",3);
        LoadingScene.SceneNumber = 28;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

	}
	public void europe_romania(int index)
	{	
		
		PlayerPrefs.SetInt("UserCountry",index);
		PlayerPrefs.SetInt("my_int",4);
        LoadingScene.SceneNumber = 28;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

	}

}
