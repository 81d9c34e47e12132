/*
 * Once the z angle is strictly between 30 and 100 degrees, destroys the joint set in the
 * inspector, then this script.
 */
using UnityEngine;

public class FlatCar_SpringJoint_Break_Script : MonoBehaviour {
	public Joint joint;
	public Transform ConnectedBody;

	public new void Update () {
		if (!(transform.eulerAngles.z <= 30)) { if (!(transform.eulerAngles.z >= 100)) { DestroyObject(joint); 
				DestroyObject(this); } }
	}
}
