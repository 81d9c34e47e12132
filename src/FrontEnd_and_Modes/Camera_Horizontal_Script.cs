/*
 * Each frame follows the target's position and turns about its own up axis by the Horizontal2 axis
 * value, in degrees.
 */
using UnityEngine;

public class Camera_Horizontal_Script : MonoBehaviour {
			
	public Transform Target_Transform;
	
	
	public new void Update () {
		transform.position = Target_Transform.position;
		transform.rotation = transform.rotation * Quaternion.AngleAxis(Input.GetAxis("Horizontal2"),
		Vector3.up);
	}
}
