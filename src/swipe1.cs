/*
 * Turns a swipe on the gear texture into a gear knob position, comparing the press and release
 * points, and publishes the result through the static swipegear and park flags.
 */
using UnityEngine;

public class swipe1 : MonoBehaviour {
	
	public GUITexture gear;
	public GUITexture gearset;
	
	bool isclicked;
	Vector2 pos1;
	Vector2 pos2;

	bool isdown;
	bool isright;
	bool isup;
	public static bool swipegear;
	public static bool park;
	
	// Use this for initialization
	
	void Start () {
		
		 gearset.pixelInset=new Rect(0,0,Screen.width/7,Screen.width/5.5f);
		 gear.pixelInset=new Rect(gearset.pixelInset.x,-gearset.pixelInset.height/500,Screen.width/15,Screen.width/15);
		 swipegear = true;
		 park = false;
		 
	}
	
	// Update is called once per frame
	void Update () {
				
		
		// Press and release points persist, so every frame reapplies the last swipe. A drag longer
		// than 80 pixels counts: pressing at x 500 and releasing at 400 gives 100, a left swipe.
		// Horizontal swipes are ignored while up, vertical ones while right.
		if (pos1.x - pos2.x > 80f && isup == false) {

			
			print ("left swipe");
			gear.pixelInset=new Rect(-gearset.pixelInset.width/50,-gearset.pixelInset.height/500*2,Screen.width/15,Screen.width/15);
			isright = false;
			park = false;
		}
		
		if (pos1.x - pos2.x < -80f && isup == false) {
			
			print ("right");
			gear.pixelInset=new Rect(gearset.pixelInset.width/2,-gearset.pixelInset.height/500*2,Screen.width/15,Screen.width/15);
			isright = true;
			park = true;
		}

		if (pos1.y - pos2.y > 80f && isright == false) {
			
			print ("down swipe");
			gear.pixelInset=new Rect(gear.pixelInset.x,-gearset.pixelInset.height/500*2,Screen.width/15,Screen.width/15);
			isdown = true;
			isup = false;
			swipegear=true;
			
		}
		
	if (pos1.y - pos2.y < -80f && isright == false) {
			
			print ("up");
			gear.pixelInset=new Rect(gear.pixelInset.x,gearset.pixelInset.height/1.5f,Screen.width/15,Screen.width/15);
			isup = true;
			isdown = false;
			swipegear=false;
		}
		
		
		print ("park"+park);
	}
	
	void OnMouseDown(){
		
		isclicked = true;	
		pos1 = Input.mousePosition;
		// Setting both points to the press position zeroes the deltas, so no swipe fires until
		// release.
		pos2 = Input.mousePosition;
	}
	
	void OnMouseUp(){
		
		isclicked = false;
		pos2 = Input.mousePosition;
	}
	
}
