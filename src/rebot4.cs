/*
 * Keeps local x from going below a fixed value each frame; the Vector2 assignment resets local z
 * to 0.
 */
using UnityEngine;


public class rebot4 : MonoBehaviour {

// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 5.97441f)
		{
			Debug.Log("clock3");
			gameObject.transform.localPosition = new Vector2(5.97441f, gameObject.transform.localPosition.y);
		}
	}
}
