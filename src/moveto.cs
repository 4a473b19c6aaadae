/*
 * Moves crowd characters at each finish. Start deactivates the object unless Menu.Trainnumber is
 * 1, 4 or 6. After that, each frame in which the static Move.finishcount matches this object's
 * character1, character2 or character3 tag, it loops the Z_SUIT2 animation, moves the object
 * forward, and starts a coroutine that deactivates it after destroytime seconds.
 */
using UnityEngine;
using System.Collections;

public class moveto : MonoBehaviour {
	
	private int targetpoint;
	public float speed;
	public bool dest1crowd;
	public bool dest2crowd;
	public bool dest3crowd;
	/// <summary>
	/// Seconds from the start of each wait() until the object is deactivated.
	/// </summary>
	public float destroytime;
	
	GameObject takeoff;
	Transform takeoffpassengers;
	
	void Start () {
		
		// Deactivating here stops Update from ever running, though the rest of Start still
		// executes.
		if(Menu.Trainnumber!=1 && Menu.Trainnumber!=4 && Menu.Trainnumber!=6)
    	{
			gameObject.SetActive(false);
		}
		
		dest1crowd = false;
		dest2crowd = false;
		dest3crowd = false;
		
	}
	
	void Update () {
		
		if(Move.finishcount==1 && (this.gameObject.tag=="character1"))
		{
			// character1 plays Z_SUIT2 at full speed, while character2 and character3 use 0.75.
			animation["Z_SUIT2"].speed = 1f;
			gameObject.animation.Play();
			gameObject.animation.wrapMode = WrapMode.Loop;
			// Moves 1.5 units per second along local forward, independent of frame rate through
			// Time.deltaTime.
			transform.Translate(Vector3.forward*1.5f*Time.deltaTime);
			// A new coroutine starts every frame while this holds. The first one finishes
			// destroytime seconds after the first frame and deactivates the object, which stops
			// Update and the other coroutines.
			StartCoroutine(wait());
		}
		
		if(Move.finishcount==2 )
		{
			// A character2 object named Incha first shows the skinned mesh on its child named
			// default.
			if(name=="Incha" && this.gameObject.tag=="character2")
			{
				transform.FindChild("default").gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
			
			if((this.gameObject.tag=="character2"))
			{
				animation["Z_SUIT2"].speed = 0.75f;
				gameObject.animation.Play();
				gameObject.animation.wrapMode = WrapMode.Loop;
				transform.Translate(Vector3.forward*1.5f*Time.deltaTime);
				StartCoroutine(wait());
			}
		}
		
		if(Move.finishcount==3 && (this.gameObject.tag=="character3"))
		{
			animation["Z_SUIT2"].speed = 0.75f;
			gameObject.animation.Play();
			gameObject.animation.wrapMode = WrapMode.Loop;
			transform.Translate(Vector3.forward*1.5f*Time.deltaTime);
			StartCoroutine(wait());
		}
		
	}
	
	IEnumerator wait()
    {
        
        yield return new WaitForSeconds(destroytime);
		// Update only starts wait() for these three tags, so this check matches the same objects.
		if(transform.tag=="character1" || transform.tag=="character2" || transform.tag=="character3")
		{
			gameObject.SetActive(false);
		}
    }
}
