/*
 * Activates only the child whose name, after its first five characters, parses to
 * Menu.Trainnumber, and deactivates the rest.
 */
using UnityEngine;

public class Trainfinishpoint : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{	
		foreach(Transform t in transform)
      	{
			// For example, a child named Train3 matches Trainnumber 3. A suffix that is not an int
			// throws a FormatException.
			if(int.Parse(t.name.Substring(5))==Menu.Trainnumber)
			{
				t.gameObject.SetActive(true);
			}
			else
			{
				t.gameObject.SetActive(false);
			}
		}
	}
}
