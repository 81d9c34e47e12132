/*
 * Orbits the camera around a target. The scroll wheel changes distance, kept between sMinDistance
 * and sMaxDistance. Dragging with the right mouse button changes yaw x and pitch y, with pitch
 * clamped to the y limits.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance = 18.0f;
	public float xSpeed = 250.0f; 
	public float ySpeed = 120.0f;
	public int sSpeed = 5;
	public int sMinDistance = 2;
	public int sMaxDistance = 80;

	public int yMinLimit = 5;
	public int yMaxLimit = 80;

	private float x = 0.0f;
	private float y = 0.0f;

	// управление мышью
	// правая кнопка мыши поворачивает, колесо мыши - зум
	public new void Start () {
		// Seeds yaw and pitch from the starting rotation, so the first frame keeps the current
		// view.
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
		
	public new void LateUpdate () {
		// A scroll of 0.1 with sSpeed 5 brings the camera 1 unit closer.
		distance -= Input.GetAxis("Mouse ScrollWheel") * sSpeed * 2;
		if (distance < sMinDistance) distance = sMinDistance;
		if (distance > sMaxDistance) distance = sMaxDistance;

		// The pose is built before the mouse is read, so a drag shows one frame later.
		Quaternion rotation = Quaternion.Euler(y, x, 0);
		Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

		transform.rotation = rotation;
		transform.position = position;

		if (Input.GetMouseButton(1)) {
			x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;

			y = ClampAngle(y, yMinLimit, yMaxLimit);

			transform.rotation = rotation;
			transform.position = position;
		}
	}
	
	/// <summary>
	/// Wraps the angle by at most one turn, then clamps it. For example, -370 becomes -10, which
	/// clamps to min.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp(angle, min, max);
	}
}
