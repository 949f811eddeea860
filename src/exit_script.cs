/*
 * Shows an exit confirmation panel when Escape is pressed and handles that panel's buttons. Update
 * turns the panel on and disables the play, rateus and morefun buttons. exit_btns, called with a
 * button code, opens a store page, quits the app, or hides the panel and re-enables those buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class exit_script : MonoBehaviour
{

	// Use this for initialization
	public GameObject exit;
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKey is true on every frame the key is held, so these lines repeat while Escape stays
		// down; they only set state, so repeating has no extra effect.
		if (Input.GetKey (KeyCode.Escape)) {
			
			exit.SetActive (true);
			GameObject.Find ("play").GetComponent<Button> ().enabled = false;
			GameObject.Find ("rateus").GetComponent<Button> ().enabled = false;
			GameObject.Find ("morefun").GetComponent<Button> ().enabled = false;

		}
	
	}

	public void exit_btns(int btn)
	{
		
		// A code outside 1–4 matches no case and does nothing.
		switch(btn)
		{
			
		case 1://yes
			Debug.Log("rate");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.roomdecoration");
			break;
		case 2://no
			Debug.Log("no");
			Application.Quit();
			break;
		// Undoes what Update did: hides the panel and re-enables the same three buttons.
		case 3://background image

			Debug.Log("nthng");
			exit.SetActive(false);
			GameObject.Find("play").GetComponent<Button>().enabled = true;
			GameObject.Find("rateus").GetComponent<Button>().enabled = true;
			GameObject.Find("morefun").GetComponent<Button>().enabled = true;
			break;
		case 4://more games
			Debug.Log("more");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		
			break;
		}
	}
	
}
