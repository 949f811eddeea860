/*
 * Enforces a fixed lower bound on local x every frame; reaching or passing it logs a message and
 * snaps back.
 */
using UnityEngine;

public class rebot8 : MonoBehaviour {

// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 1.04011f)
		{
			Debug.Log("fanos333");
			gameObject.transform.localPosition = new Vector2(1.04011f, gameObject.transform.localPosition.y);
		}
	}
}
