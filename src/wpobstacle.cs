using UnityEngine;

/// <summary>
/// Holds tyrestop, which tyrerotate reads: the tyres spin while it is true.
/// </summary>
public class wpobstacle : MonoBehaviour {

	public static bool tyrestop;
}
