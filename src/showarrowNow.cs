using UnityEngine;

/// <summary>
/// Holds a texture field and empty lifecycle methods; it does nothing at runtime.
/// </summary>
public class showarrowNow : MonoBehaviour {
	GUITexture showArr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
