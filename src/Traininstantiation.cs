/*
 * On Awake, spawns the Resources prefab Trainupgrade/Train plus Menu.Trainnumber at this object's
 * position and rotation.
 */
using UnityEngine;

public class Traininstantiation : MonoBehaviour {
	
	// Use this for initialization	
	void Awake ()
	{
		Instantiate(Resources.Load("Trainupgrade/Train"+Menu.Trainnumber) as GameObject, transform.position, transform.rotation);	
	}
}
