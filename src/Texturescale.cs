using UnityEngine;

public class Texturescale : MonoBehaviour {
	
	// Use this for initializatio
	void Start () 
	{	
		foreach(Transform t in transform)
      	{
			Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width, t.guiTexture.pixelInset.height,
		
				1280f,720f);
		
				// Each child is resized from its 1280x720 layout, with both sides divided into
				// Screen.width.
				t.guiTexture.pixelInset  = 
					new Rect(0, 0, Screen.width/Guitexscale.widthdivisor, Screen.width/Guitexscale.heightdivisor);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
