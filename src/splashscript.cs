/*
 * Shows the second child, then each frame waits for the load preference to reach 1, resets it and
 * loads MainScene.
 */
using UnityEngine;

public class splashscript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		PlayerPrefs.SetInt ("load", 0);
		transform.GetChild (1).gameObject.SetActive (true);
	}
	
	void Update () {
		if(PlayerPrefs.GetInt("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel("MainScene");
		}
	}
}
