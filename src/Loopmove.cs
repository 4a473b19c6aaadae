using UnityEngine;

public class Loopmove : MonoBehaviour {
	
	public float speed;
	
	// Moves forward at speed units a second while enabled.
	void Update () 
	{
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
	}
}
