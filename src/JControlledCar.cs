using UnityEngine;

/// <summary>
/// The player's truck in a level: the race state that the menus and panels read and clear.
/// </summary>
public class JControlledCar : MonoBehaviour {

	public static JControlledCar mee;
	public static int currentlevel;
	public static float timeseconds;
	public static bool started;
	public static bool isTryagainShowing;
	public static bool levelfail;
	public static bool isRequestToChangeTruck;

	public GUITexture tryAgainBg;

	void Awake () {
		mee = this;
	}
}
