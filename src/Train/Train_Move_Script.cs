/*
 * While Flag is set, applies local x torque of nine times the Vertical axis every physics step.
 */
using UnityEngine;

public class Train_Move_Script : MonoBehaviour {

	public bool Flag;

	public new void Start () {
		rigidbody.maxAngularVelocity = 96;
		// Layer 8 ignores layer 0 but still collides with itself.
		Physics.IgnoreLayerCollision(0, 8);
		Physics.IgnoreLayerCollision(8, 8, false);
	}

	public new void FixedUpdate() {
		if (Flag) rigidbody.AddRelativeTorque(Input.GetAxis("Vertical") * 9, 0, 0);
	}
}
