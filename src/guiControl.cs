using UnityEngine;

/// <summary>
/// Shared button sizing: from a texture's size against a reference page (pageres wide, minscreen
/// high) it sets ydashval and zval, so that a button is Screen.width / ydashval wide and
/// Screen.width / zval high.
/// </summary>
public static class guiControl {

	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xval = buttonwidth / buttonheight;
		xdashval = buttonwidth * minscreen / pageres;
		ydashval = minscreen / xdashval;
		zval = xval * ydashval;
	}
}
