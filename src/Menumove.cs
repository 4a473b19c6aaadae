/*
 * Spins this rigidbody about its local x axis with constant torque each frame once the start
 * coroutine resumes, and keeps the screen awake.
 */
using UnityEngine;
using System.Collections;

public class Menumove : MonoBehaviour {
	private bool isstart;
	void Start () 
	{
       
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
			StartCoroutine( waitforstart());
			rigidbody.maxAngularVelocity = 50.0f;
		// Layer 0 stops colliding with layer 8, while layer 8 still collides with itself.
		Physics.IgnoreLayerCollision(0, 8, true);
            Physics.IgnoreLayerCollision(8, 8, false);
	}

	void Update()
	{
	
			if(isstart)
				rigidbody.AddRelativeTorque(5000,0,0);
	}
	IEnumerator waitforstart()
	{

			isstart = false;
			yield return new WaitForSeconds(0.0f);
			isstart=true;
		
	}

}
