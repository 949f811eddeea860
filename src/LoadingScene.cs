/*
 * Script of the LoadingScene scene. Callers set SceneNumber to a build index before loading this
 * scene; each frame it waits for the loading bar to set the load preference to 1, resets it and
 * loads the scene with that build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {
		PlayerPrefs.SetInt ("load", 0);
	}

	void Update () {
		if(PlayerPrefs.GetInt("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			SceneManager.LoadScene (SceneNumber);
		}
	}
}
