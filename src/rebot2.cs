/*
 * Holds this object's local x at or above a fixed floor each frame; assigning a Vector2 also
 * zeroes local z.
 */
using UnityEngine;

public class rebot2 : MonoBehaviour {

// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 1.06692f)
		{
			Debug.Log("rug333");
			gameObject.transform.localPosition = new Vector2(1.06692f, gameObject.transform.localPosition.y);
		}
	}
}
