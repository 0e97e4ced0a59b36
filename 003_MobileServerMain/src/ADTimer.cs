/*
 * Counts a public seconds value and a gauge down once per whole second of frame time, carrying the
 * fractional remainder between frames.
 */
using UnityEngine;
using static DataSheet;


public class ADTimer : MonoBehaviour
{
	public float gageCircle = 0f;
	public int second = 0;

	float deltaTime = 0f;
	int deltaSecond = 0;

	void Update () 
	{
		if( 0 >= second )	second = 0;
		if( 0 >= gageCircle ) gageCircle = 0f;

		deltaTime += Time.deltaTime;
		deltaSecond = (int)deltaTime;
		deltaTime = deltaTime - deltaSecond;

		second -= deltaSecond;
		
		// Each whole second removes 0.2/300 of the gauge, so 300 seconds remove 0.2.
		gageCircle -= ( 0.2f / 300 ) * deltaSecond;
	}
}
