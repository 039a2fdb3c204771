using UnityEngine;

/// <summary>
/// The sound button; mute1 is true while the sound is off.
/// </summary>
public class mute : MonoBehaviour {

	public static bool mute1;
}
