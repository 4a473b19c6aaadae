/*
 * Drives a three-lamp signal. Start finds the lamps by scene name and hides green and yellow. Each
 * frame it reads the static frontcheck.TrafficSignal flag, schedules a switch to green while the
 * flag is set, and raises the shared GreenSignalIsActivated flag once green is showing.
 */
using UnityEngine;

public class SignalChecking : MonoBehaviour {

    public GameObject TrainSignals;
    public GameObject RedLight;
    public GameObject GreenLight;
	public GameObject YellowLight;
	/// <summary>
	/// Static, so one value is shared by every instance; Start resets it to false whenever the
	/// green lamp is found.
	/// </summary>
	public static bool GreenSignalIsActivated;
	
	// Use this for initialization
	void Start () {
	
		RedLight = GameObject.Find("red");
		GreenLight = GameObject.Find("grren");
		YellowLight = GameObject.Find("orang");
		
		
		// The reset and the hiding only happen when an object with the green lamp's name was
		// found.
		if(GreenLight){
			GreenSignalIsActivated = false;
			GreenLight.SetActive(false);
			YellowLight.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// This only becomes true after ChangeTheSignal has turned green on while the traffic flag
		// is still set.
		if(frontcheck.TrafficSignal && GreenLight.activeInHierarchy){
		
			GreenSignalIsActivated = true;
			Debug.Log(" The Green Signal Is Activated");
		}
		
		if(frontcheck.TrafficSignal){
			Debug.Log("  In the Signal Script after The True");
			// Invoke runs ChangeTheSignal 13 seconds later, and each frame the flag stays set
			// schedules another call.
			Invoke("ChangeTheSignal",13f);
		}

	}
	
	void ChangeTheSignal(){
	
		Debug.Log(" In the Traffic Signal Function");
		
		RedLight.SetActive(false);
		YellowLight.SetActive(false);
		GreenLight.SetActive(true);
	}
	
	void OnTriggerEnter (Collider col)
    {
		
        if (col.gameObject.tag == "PlayerBody")
        {
            
        }

	}
	
}
