using UnityEngine;

/// <summary>
/// The level's follow camera; it keeps the race time shown.
/// </summary>
public class newsmoothfollow : MonoBehaviour {

	public static int displayMinutes;
	public static int displaySeconds;
}
