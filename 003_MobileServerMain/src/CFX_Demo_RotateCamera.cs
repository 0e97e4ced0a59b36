/*
 * Orbits the object around rotationCenter on the world up axis at speed degrees per second.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour {
	/// <summary>
	/// Static, so this one flag pauses every instance.
	/// </summary>
	public	static bool rotating = true;
	public Transform rotationCenter;
	public float speed = 30.0f;
	
	// Update is called once per frame
	void Update () {
		if (rotating) {
			transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
		}
	}
}
