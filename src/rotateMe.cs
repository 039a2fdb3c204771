using UnityEngine;

/// <summary>
/// Turns a display model a fixed 0.08 degrees per frame about Y, so its speed depends on frame
/// rate.
/// </summary>
public class rotateMe : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,0.08f,0);
	}
}
