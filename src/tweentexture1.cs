using UnityEngine;

public class tweentexture1 : MonoBehaviour {
	
	public static tweentexture1 mee;
	// Use this for initialization
	void Start () 
	{
		mee = this;
	}
	public void tweenagain()
	{
		// Each call queues another fade to 0.4 a second later.
		iTween.FadeTo(this.gameObject,iTween.Hash("alpha",0.4,"time",0.001,"delay",1));
		
		// tweenagain and tweenagain2 chain through OnComplete, shaking 0.1 along x with no end.
		iTween.MoveTo(this.gameObject,iTween.Hash
			("x",transform.position.x + 0.1f,"time",0.02f,"delay",0.001,"easetype","easeOutExpo", "OnComplete","tweenagain2"));
	}
	
	void tweenagain2()
	{
		iTween.MoveTo(this.gameObject,iTween.Hash
			("x",transform.position.x - 0.1f,"time",0.02f,"delay",0.001,"easetype","easeOutExpo", "OnComplete","tweenagain"));
		
	}
}
