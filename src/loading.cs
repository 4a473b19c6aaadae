/*
 * Runs a loading screen. Start stretches the background over the full screen, rescales each
 * Loadinggroup child's GUI texture through Guitexscale, and slides a train graphic across. The
 * first Update then starts a coroutine that waits briefly and loads the level numbered by
 * Menu.Levelnumber.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	
	public static string levelname;
	public static int levelnumber;
	/// <summary>
	/// Static, so the found loading-text texture can be reached from any script.
	/// </summary>
	public static GUITexture LoadingText;
	
	private GUITexture bg;
	
	public Transform Loadinggroup;
	
	void Awake()
	{
	}
	
	void Start () {
		LoadingText = GameObject.Find("Loadingtexat").guiTexture;
		// GUITexture positions are in viewport space, so this sits 72% across and 5% up, and z 50
		// sets its draw order.
		LoadingText.transform.position = new Vector3(0.72f, 0.05f, 50);
		GameObject.Find("Loadingbg").guiTexture.pixelInset = 
			new Rect(0, 0, Screen.width, Screen.height);
		
		foreach(Transform t in Loadinggroup)
		{
			// Each child's current inset size and a 1280x720 reference go in, and the result is
			// read back through widthdivisor and heightdivisor.
			Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width, t.guiTexture.pixelInset.height,
		
				1280f,720f);
		
			// Both sizes come from Screen.width. For example, a divisor of 10 on a 1280-wide
			// screen gives 128 pixels, and the inset origin resets to 0,0.
			t.guiTexture.pixelInset  = 
				new Rect(0, 0, Screen.width/Guitexscale.widthdivisor, Screen.width/Guitexscale.heightdivisor);
	}
	
	
	
	
		// Slides Loadingtrain to x 0.6 over 15 seconds after a half-second delay, with exponential
		// ease-out.
		iTween.MoveTo(GameObject.Find("Loadingtrain"),iTween.Hash("x",0.6,"time",15,"delay",0.5, "easeType", "easeOutExpo"));
		
	}
	void Update () {
		
       // This returns a fraction from 0 to 1, which is used directly as the wait in seconds.
       float progress = Application.GetStreamProgressForLevel(""+levelname);
		
		StartCoroutine(waittoload(progress));
		// One wait is enough: Update stops here and the coroutine runs on, so the level loads once.
		enabled = false;
	}

    IEnumerator waittoload(float sec)
    {
        // For example, a progress of 0.5 waits half a second before loading.
        yield return new WaitForSeconds(sec);
		// The level is chosen by Menu.Levelnumber, not by levelname.
		Application.LoadLevel("Level" + Menu.Levelnumber);
    }

}
