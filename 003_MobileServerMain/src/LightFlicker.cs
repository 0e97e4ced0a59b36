/*
 * Flickers the light between intensity 1.5 and 1.85 using two position-offset sine waves.
 */
using UnityEngine;

public class LightFlicker : MonoBehaviour
{
	void Update ()
	{
		float v = (Mathf.Sin (transform.position.x + 15.58213f * Time.time) + Mathf.Sin (transform.position.y + 6.4624f * Time.time)) * 0.25f;
		v += 0.5f;
		light.intensity = 1.5f + 0.35f * v;
	}
}
