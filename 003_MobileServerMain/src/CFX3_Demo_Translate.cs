using UnityEngine;

public class CFX3_Demo_Translate : MonoBehaviour {
	public float speed = 30.0f;// Speed of movement along the local axis
	public Vector3 rotation = Vector3.forward;// Vector representing the local axis rotation
    public bool gravity = false;
	public Vector3 axis = Vector3.forward; // The local axis to move on
	Vector3 dir;// Final direction of movement, generated from rotation

	/// <summary>
	/// Each component of rotation scales a random angle from 0 to 360. A zero component leaves that
	/// axis unrotated, e.g. (0, 0, 1) rolls only about z.
	/// </summary>
	void Start () {
		// Create a new direction from our random rotation
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f));
		// Apply the custom rotation
		dir.Scale(rotation);
		// Apply the direction to the transform
		transform.localEulerAngles = dir;
	}

	void Update () {
		// Move around the custom axis
		transform.Translate(axis * speed * Time.deltaTime, Space.Self);
	}
}
