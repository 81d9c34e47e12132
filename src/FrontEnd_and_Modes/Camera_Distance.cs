/*
 * Holding E moves the camera forward 0.5 per frame while it is over 1 unit from its parent; R
 * backs it off while under 30.
 */
using UnityEngine;

public class Camera_Distance : MonoBehaviour {
	
	
	public new void Update () {
		if (Input.GetKey("e")) {
		if (Vector3.Distance(transform.position, transform.parent.position) <= 1) { }
		else { transform.position += transform.forward * 0.5f; }
		}
		else { if (Input.GetKey("r") && !(Vector3.Distance(transform.position, transform.parent.position) >= 30)) 
				transform.position -= transform.forward * 0.5f; }
	}
}
