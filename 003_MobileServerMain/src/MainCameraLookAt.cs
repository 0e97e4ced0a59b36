/*
 * Keeps a camera turning smoothly toward the target's position flattened to height 0, and eases
 * its field of view toward fieldOfView. Both run in LateUpdate, after the target has moved for the
 * frame.
 */
using UnityEngine;

public class MainCameraLookAt : MonoBehaviour {

	public const float BASIC_VIEW = 10f;
	
	public Transform lookAtTarget;
	public Camera mCamera;
	
	GameObject backObject;
	
	//카메라의 목표 포지션
	Vector3 destPos = Vector3.zero;
	
	//카메라 시야각	
		
	public float fieldOfView = 10f;
	
	float DAMPING = 1.5f;
	

	void Awake() {
		mCamera = gameObject.GetComponent<Camera>();
		gameObject.transform.position = Unity3dHelper.AddY(gameObject.transform.position, -1f);
	}

	// Update is called once per frame
	void LateUpdate()
	{
		if ( lookAtTarget )
		{
			Vector3 lookAtPos = Unity3dHelper.SetY(lookAtTarget.transform.position, 0f);
			Quaternion lookAtRot = Quaternion.LookRotation(lookAtPos - transform.position);
			// Each frame closes about deltaTime times 1.5 of the remaining angle, e.g. 1.5% at 100
			// fps, so the turn slows as it nears the target.
			transform.rotation = Quaternion.Slerp( transform.rotation, lookAtRot, Time.deltaTime * DAMPING);
		}
		
		if( mCamera.fieldOfView != fieldOfView )
		{
			mCamera.fieldOfView = Mathf.Lerp( mCamera.fieldOfView, fieldOfView, Time.deltaTime * DAMPING );
		}
	}
	
	public void SetLookAtTarget( GameObject target )
	{
		lookAtTarget = target.transform;
	}
}
