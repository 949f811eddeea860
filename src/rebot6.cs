/*
 * Stops the object moving left past a fixed local x by resetting x to that value each frame and
 * logging.
 */
using UnityEngine;
public class rebot6 : MonoBehaviour {
// Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 6.37f)
		{
			Debug.Log("cubord33");
			gameObject.transform.localPosition = new Vector2(6.37f, gameObject.transform.localPosition.y);
		}
	}
}
