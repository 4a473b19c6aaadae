using UnityEngine;

public class Move : MonoBehaviour {
	
	// How many finish points the train has reached; moveto lets the matching passengers off.
	public static int finishcount;
}
