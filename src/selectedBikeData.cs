using UnityEngine;

/// <summary>
/// The truck chosen on the selection screen.
/// </summary>
public class selectedBikeData : MonoBehaviour {

	public static selectedBikeData mee;
	public bool cameFromTruckSel;

	void Awake () {
		mee = this;
	}
}
