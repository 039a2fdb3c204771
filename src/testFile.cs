using UnityEngine;

/// <summary>
/// Only prints a message every frame while attached.
/// </summary>
public class testFile : MonoBehaviour {

	// Use this for initialization
	
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		print("this is jalteria test");
	}
}
