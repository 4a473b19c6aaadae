/*
 * Raises this rigidbody's angular velocity cap to 50. It also sets the global layer matrix so
 * layer 8 skips collisions with layer 0 but keeps them with itself.
 */
using UnityEngine;

public class Tyrecheck : MonoBehaviour {
	
	
	
	
	
	
	
	void Start () {
		
		rigidbody.maxAngularVelocity = 50;
		
		Physics.IgnoreLayerCollision(0,8,true);
		Physics.IgnoreLayerCollision(8,8,false);
		
		
	}
}
