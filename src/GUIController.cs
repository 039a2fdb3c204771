using UnityEngine;

/// <summary>
/// Scales a rect laid out for a 1280x800 screen to the current screen.
/// </summary>
public static class GUIController {

	public static Rect scaledRect(float x, float y, float width, float height) {
		return new Rect(x * Screen.width / 1280f, y * Screen.height / 800f, width * Screen.width / 1280f, height * Screen.height / 800f);
	}
}
