using UnityEngine;

/// <summary>
/// Draws a small yellow sphere in the editor while the object is selected, at the world point under
/// screen pixel (100, 100) on the near plane of this object's camera.
/// </summary>
public class Testing : MonoBehaviour {

	float SinNumber;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnDrawGizmosSelected()
	{
		Vector3 point = camera.ScreenToWorldPoint( new Vector3( 100, 100,camera.nearClipPlane));			
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere ( point, .1f);
	}
}
