/*
 * Each frame, a local x at or below the limit is set back to it, with y kept and z zeroed.
 */
using UnityEngine;

public class rebot7 : MonoBehaviour {

// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 1.04011f)
		{
			Debug.Log("windowwwwww");
			gameObject.transform.localPosition = new Vector2(1.04011f, gameObject.transform.localPosition.y);
		}
	}
}
