using UnityEngine;

/// <summary>
/// Lets OnGUI draw in a 1280x800 layout whatever the screen size.
/// </summary>
public static class ScaleController {

	public static void setGUIScale() {
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 800f, 1f));
	}
}
