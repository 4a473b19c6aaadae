using UnityEngine;

public class Guitexscale : MonoBehaviour {
	
	public static float ydashval, zval;
	
	// Screen.width/ydashval and Screen.width/zval give the inset's width and height from the
	// refWidth layout, scaled by Screen.width/refWidth.
	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
		ydashval = refWidth/width;
		zval = refWidth/height;
	}
}
