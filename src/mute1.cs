/*
 * Toggles all game audio when this GUI texture is clicked. Any nonzero AudioListener volume goes
 * to 0 and shows Mute, and otherwise the volume goes to 1 and shows Unmute.
 */
using UnityEngine;

public class mute1 : MonoBehaviour {

	public Texture2D Mute;
	public Texture2D Unmute;
	
	void Start () {
		
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			// A partial volume such as 0.5 counts as unmuted, so a click mutes it, and unmuting
			// always restores 1.
			if(AudioListener.volume!=0)
			{
				AudioListener.volume = 0;
				guiTexture.texture = Mute;
			}
			else
			{
				AudioListener.volume = 1;
				guiTexture.texture = Unmute;
			}
		}
	}
}
