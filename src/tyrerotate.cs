/*
 * Spins every object tagged tyre about its z axis at 150 degrees per second while
 * wpobstacle.tyrestop is true.
 */
using UnityEngine;

public class tyrerotate : MonoBehaviour {

	GameObject[] tyre;

	void Start () {
		tyre = GameObject.FindGameObjectsWithTag ("tyre");
	}
	
	void Update () {
		foreach (var item in tyre) {
		
			if(wpobstacle.tyrestop){
				item.transform.Rotate(0,0,150*Time.deltaTime);
			}
			else
				item.transform.Rotate(0,0,0);

		}

	}
}
