/*
 * Clamps the object's local x to a fixed minimum every frame, logging each time it snaps back.
 */
using UnityEngine;
public class rebot1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (gameObject.transform.localPosition.x <= 1.04011f)
		{
			Debug.Log("bed333");
			gameObject.transform.localPosition = new Vector2(1.04011f, gameObject.transform.localPosition.y);
		}
	}
}
