/*
 * Pushes the child Buffer and this object's box collider center along local z while touching an
 * object named Buffer_Base, and slides them back when contact ends. Reverse flips the push
 * direction for cars turned 180 degrees.
 */
using UnityEngine;

public class FlatCar_Buffer_Move_Script : MonoBehaviour {

	public bool Buffer_Flag;
	public Transform Buffer;
	public BoxCollider Buffer_Collider;
	public float Velocity;
	public int Reverse = 1;
	
	
	public new void Start () {
		Buffer = transform.Find("Buffer");
		Buffer_Collider = GetComponent<BoxCollider>();
		if (transform.localEulerAngles.y == 180) Reverse = -1;
	}
	
	public new void OnCollisionStay(Collision collision) {
		if (collision.gameObject.name == "Buffer_Base") {
			Buffer_Flag = true;
			// Push speed is one hundredth of the contact's relative z speed, so 5 gives 0.05 per
			// frame, signed by Reverse.
			Velocity = Mathf.Abs(collision.relativeVelocity.z) / 100 * Reverse;
		}
	}
	
	public new void OnCollisionExit() => Buffer_Flag = false;

	public new void Update() {
		if (Buffer_Flag) { 
			// Past 0.14 in the push direction, it falls through to the retract step below.
			if (!(Buffer.localPosition.z * Reverse >= 0.14f)) {
				Buffer.localPosition = Buffer.localPosition +
				new Vector3(0, 0, Velocity);
				Buffer_Collider.center = Buffer_Collider.center +
				new Vector3(0, 0, Velocity);
				return;
			}
		}
		// Retracts 0.003 per frame until z is -0.14 or lower.
		if (!(Buffer.localPosition.z <= -0.14f)) {
					Buffer.localPosition = Buffer.localPosition -
					new Vector3(0, 0, 0.003f);
					Buffer_Collider.center = Buffer_Collider.center -
					new Vector3(0, 0, 0.003f);
		}
	}

}
