/*
 * Destroys the hinge joint, then this script, once the z angle is strictly between 30 and 100
 * degrees.
 */
using UnityEngine;

public class FlatCar_HingeJoint_Break_Script : MonoBehaviour {

	public new void Update () {
		if (!(transform.eulerAngles.z <= 30)) { if (!(transform.eulerAngles.z >= 100)) { DestroyObject(hingeJoint); 
				DestroyObject(this); } }
    }
}
