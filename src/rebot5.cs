/*
 * Clamps local x to a minimum each frame and logs whenever the clamp fires, keeping y unchanged.
 */
using UnityEngine;

public class rebot5 : MonoBehaviour {

// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 6.42f)
		{
			Debug.Log("lamp33");
			gameObject.transform.localPosition = new Vector2(6.42f, gameObject.transform.localPosition.y);
		}
	}
}
