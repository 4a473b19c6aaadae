/*
 * Unity component holding legacy GUITexture references and preset positions; its only startup step
 * is Start calling checkLocks once.
 */
using UnityEngine;

public class JStore : MonoBehaviour {
	
	private GUITexture Store_Text;	
	private GUITexture noads;	
	private GUITexture unlockguns;	
	private GUITexture unlockgunslevels;	
    private GUITexture Exit_BT;
	private GUITexture Buy1;
	private GUITexture Buy2;
	private GUITexture Buy3;	
	/// <summary>
	/// Being public, these six are serialized by Unity and can be assigned in the Inspector, unlike
	/// the private textures above.
	/// </summary>
	public GUITexture btn1 ,btn2, btn3, btn4, btn5, btn6;
	
	private Vector3 Store_Textpos = new Vector3(0.4f,0.85f,2);		
	private Vector3 noadspos = new Vector3(0.06f,0.19f,1);
	private Vector3 unlockgunspos = new Vector3(0.36f,0.19f,1);
	private Vector3 unlockgunslevelspos = new Vector3(0.66f,0.19f,1);
    private Vector3 Exit_BTpos = new Vector3(0, 0, 2);
	private Vector3 Buy1pos = new Vector3(0.11f,0.15f,1);
	private Vector3 Buy2pos = new Vector3(0.42f,0.15f,1);
	private Vector3 Buy3pos = new Vector3(0.71f,0.15f,1);
	private bool onTimeclick,mgamesclicked;
	// Use this for initialization
	void Start () 
	{
		// Start runs once, before this component's first Update.
		checkLocks();
	}
	
	void checkLocks()
	{
	}
	
}
