/*
 * Every frame, pushes local x back up to a set minimum when x reaches or passes it, with a log
 * line.
 */
using UnityEngine;
public class rebot3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localPosition.x <= 1.0746f)
		{
			Debug.Log("table33");
			gameObject.transform.localPosition = new Vector2(1.0746f, gameObject.transform.localPosition.y);
		}
	}
}
