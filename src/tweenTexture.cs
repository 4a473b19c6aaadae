/*
 * Animates a GUI element with iTween. Fistlevel waits five seconds and then starts tweenY, which
 * moves the element up 0.2 and on completion calls tweenY2 to move it down 0.2. tweenY2 calls
 * tweenY again, so it keeps bobbing. Start publishes the instance through static mee, and Relocate
 * moves it to x 100.
 */
using UnityEngine;

public class tweenTexture : MonoBehaviour 
{
	float moveto;
	float yLimit = 0.04f; 
	bool moveUp;
	
	public static tweenTexture mee;
	// Use this for initialization
	void Start () 
	{
		mee = this;
	}
	
	// Update is called once per frame
	void Update ()
	{	
	}
	
	public void Relocate()
	{
		this.transform.position = new Vector3(100f,0,0);
	}
	public void Fistlevel()
	{		
		Invoke("tweenY",5	);
		if(this.name=="Finger"){
			// An object named Finger also fades to alpha 0.4 almost instantly after the same
			// five-second delay.
			iTween.FadeTo(this.gameObject,iTween.Hash("alpha",0.4,"time",0.001,"delay",5));
		}
	}
	
	void tweenY()
	{
		// The target is taken from the current y, and each leg lasts 0.03 seconds, so one
		// up-and-down cycle takes about 0.06 seconds.
		iTween.MoveTo(this.gameObject,iTween.Hash
			("y",transform.position.y + 0.2f,"time",0.03f,"delay",0,"easetype","easeOutExpo", "OnComplete","tweenY2"));
	}
	
	void tweenY2()
	{
		iTween.MoveTo(this.gameObject,iTween.Hash
			("y",transform.position.y - 0.2f,"time",0.03f,"delay",0,"easetype","easeOutExpo", "OnComplete","tweenY"));
		
	}
}
