using UnityEngine;

public class BackButton : MonoBehaviour {

	public string goToScene;
	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
