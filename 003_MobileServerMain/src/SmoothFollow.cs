/*
 * Chase camera: eases its yaw toward the target's yaw and its height toward the target's height
 * plus height, then sits distance behind the target along the eased yaw and looks at it.
 */
using UnityEngine;

public class SmoothFollow : MMBehavior
{
	public Transform target;
	public float distance = 4.0f;
	public float height = 1.5f;
	public float heightDamping = 1.0f;
	public float rotationDamping;

	void LateUpdate ()
	{
		if (target == null)
			return;

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// Damping times deltaTime is the fraction of the gap closed each frame, about 1/60 at 60
		// fps with damping 1; with rotationDamping at zero the yaw never changes.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position = Unity3dHelper.SetY (transform.position, currentHeight);
		transform.LookAt (target);
	}
}
