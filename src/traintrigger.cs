/*
 * Keeps the assigned train's Loopmove component disabled until an object tagged Playerbody enters
 * this trigger, then enables it.
 */
using UnityEngine;

public class traintrigger : MonoBehaviour {

	public GameObject train;

	// Use this for initialization
	void Start () {
	
		train.GetComponent<Loopmove>().enabled = false;
	}
	
	void OnTriggerEnter (Collider col) {
	
		if(col.gameObject.tag == "Playerbody"){
		
			train.GetComponent<Loopmove>().enabled = true;
		}
	}
}
