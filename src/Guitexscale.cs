using UnityEngine;

public class Guitexscale : MonoBehaviour {
	
	public static float widthdivisor, heightdivisor;
	
	// Screen.width/widthdivisor and Screen.width/heightdivisor give the inset's width and height
	// from the refWidth layout, scaled by Screen.width/refWidth.
	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
		widthdivisor = refWidth/width;
		heightdivisor = refWidth/height;
	}
}
