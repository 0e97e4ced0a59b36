/*
 * Publishes a per-frame deltaTime in LateUpdate as the mean of Unity's raw and smoothed frame
 * times, e.g. 0.02 and 0.016 give 0.018.
 */
using UnityEngine;

public class TickManager : UnitySingletonPersistent<TickManager>{

	public float deltaTime;
	
	private float lastFrame;
	
	private float currentFrame;
	
	private float myDelta;
	
	public TickManager(){}
	
	public void Reset()
	{
		lastFrame = currentFrame = Time.realtimeSinceStartup;
		myDelta = Time.smoothDeltaTime;
	}
	
	void Update()
	{
		currentFrame = Time.realtimeSinceStartup;
        myDelta = currentFrame - lastFrame;
        myDelta *= Time.timeScale;
        lastFrame = currentFrame;
	}
	
	public void LateUpdate()
	{
		deltaTime = (Time.deltaTime + Time.smoothDeltaTime) * 0.5f;
	}
}
