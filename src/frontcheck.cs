using UnityEngine;

public class frontcheck : MonoBehaviour {
	
	// True once the train stands in front of the signal.
	public static bool TrafficSignal;
}
