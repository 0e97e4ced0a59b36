using UnityEngine;
using System.Collections.Generic;	// Needed for lists
using System.Collections;


/// <summary>
/// One shake step, started after its DelayTime.
/// </summary>
[System.Serializable]
public class VibrationData
{
	public float DelayTime;
	/// <summary>
	/// A cycle ends once elapsed time times speed passes 2π; 60 gives about 0.105 s.
	/// </summary>
	public float ShakeSpeed = 60f;
	/// <summary>
	/// Applied after each cycle: with 0.5 and 8 shakes, the last cycle uses 1/128 of the intensity.
	/// </summary>
	public float DecreaseMultiplier = 0.5f;
	public int NumberOfShakes = 8;
	public Vector3 ShakeIntensity = Vector3.one;
}

public class MMVibration : MonoBehaviour 
{
	public List<VibrationData> VibrationDataList = new List<VibrationData>();

	public bool vibrateOnAwake = true;

	public bool vibrateOnEnable = false;

	public bool RestartShake = false;

	public GameObject shakeTarget;

	public bool startAllAtOnce = false;

	private Vector3 originalPosition;

	private int activeShakes = 0;

	// Allows you to set the target to shake to be a separate Gameobject as opposed to this gameobject
	private Transform targetTransform
	{
		get
		{
			if(shakeTarget != null)
			{
				return shakeTarget.transform;
			}
			else
			{
				return this.transform;
			}
		}
	}
	
	void Awake()
	{
		// Rest position captured before any shake moves the target.
		originalPosition = targetTransform.localPosition;

		if(vibrateOnAwake)
		{
			StartShaking ();
		}
	}


	void OnEnable()
	{
		// Deactivating the object stops its coroutines, so no shake is still running.
		activeShakes = 0;
		if(vibrateOnEnable)
		{
			StartShaking();
		}
	}

	void Update()
	{
		// Inspector toggle; StartShaking clears it, so it fires once.
		if(RestartShake)
		{
			StartShaking();
		}
	}

	/// <summary>
	/// Starts the shaking process using predefined data
	/// </summary>
	public void StartShaking()
	{
		RestartShake = false;
		
		StopShaking();
		
		StartCoroutine(ShakeRoutine());
	}

	/// <summary>
	/// Starts shaking based on values that you pass in
	/// </summary>
	public void StartShaking(Vector3 shakeDistance, float speed, float diminish, int numOfShakes)
	{
		StopShaking();
		
		StartCoroutine(Shake(numOfShakes, shakeDistance, speed, diminish));
	}
	
	public void StopShaking()
	{
		// Also stops shakes started in parallel by ShakeRoutine.
		StopAllCoroutines();
		activeShakes = 0;
		targetTransform.localPosition = originalPosition;
	}

	
	private IEnumerator ShakeRoutine()
	{

		if(VibrationDataList.Empty())
			yield break;

		foreach(var line in VibrationDataList)
		{
			if(line == null)
				continue;

			if(line.DelayTime > 0.0f)
				yield return new WaitForSeconds(line.DelayTime);

			// Delays still run in order, but the shakes overlap instead of waiting for each other.
			if(startAllAtOnce)
			{
				StartCoroutine(Shake(line.NumberOfShakes, line.ShakeIntensity, line.ShakeSpeed, line.DecreaseMultiplier));
			}
			else
			{
				yield return StartCoroutine(Shake(line.NumberOfShakes, line.ShakeIntensity, line.ShakeSpeed, line.DecreaseMultiplier));
			}
		}
	}


	private IEnumerator Shake(float numberOfShake, Vector3 shakeIntensity, float shakeSpeed, float decreaseMultiplier)
	{
		// account for if we moved our position whilst not shaking
		if(activeShakes == 0)
			originalPosition = targetTransform.localPosition;
		activeShakes++;

		float hitTime = Time.time;

		float shake = numberOfShake;
		
		Vector3 shakeDistance = shakeIntensity;

		// Zero or negative counts skip the loop and only restore the position.
		while (shake > 0) 
		{
			float timer = (Time.time - hitTime) * shakeSpeed ;
			
			// A fresh random offset every frame, scaled per axis.
			targetTransform.localPosition = originalPosition + Unity3dHelper.Multiply(UnityEngine.Random.insideUnitSphere, shakeDistance);
			
			if(timer > Mathf.PI*2)
			{
				hitTime = Time.time;
				
				shakeDistance *= decreaseMultiplier;
				
				shake--;
			}
			yield return true;
		}
		activeShakes--;
		
		targetTransform.localPosition = originalPosition;
	}
}
