using UnityEngine;

/// <summary>
/// The level's controller; isPause is true while the game is paused.
/// </summary>
public class LevelController : MonoBehaviour {

	public static bool isPause;
}
