/*
 * Each frame pitches about its local right axis by minus the Vertical2 axis value.
 */
using UnityEngine;

public class Camera_Vertical_Script : MonoBehaviour {
	
	public new void Update () => transform.localRotation = transform.localRotation 
	* Quaternion.AngleAxis(-Input.GetAxis("Vertical2"), Vector3.right);
}
