using UnityEngine;

/// <summary>
/// The Loading scene's script: loads the scene named in levelName.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
