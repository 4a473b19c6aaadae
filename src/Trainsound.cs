/*
 * Publishes the most recently started instance through the static field mee.
 */
using UnityEngine;

public class Trainsound : MonoBehaviour {
	
	public static Trainsound mee;
	
	void Start () 
	{
		mee = this;
	}
}
