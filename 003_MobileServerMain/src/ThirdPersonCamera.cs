using UnityEngine;

public class ThirdPersonCamera : MonoBehaviour
{
	public float distanceAway;		//아바타와 카메라의 거리
	public float distanceUp;		//카메라가 유저 머리 위로 올라가는 정도
	public float smooth;			//부드럽게 반응하도록 하는 정도.
	Vector3 targetPosition;			//카메라 이동 위치
	public Transform follow;		//쫓아갈 대상

	// Use this for initialization
	void Start ()
	{
	}
	
	void LateUpdate()
	{
		// 고정형 위치를 항상 쫓아가도록 자신의 Transform 정보를 수정함.
		if(follow == null)
		{
			return;
		}

		// A unit direction on the ground plane from the shared rotation angle; angle 0 gives
		// (0,0,1).
		Vector3 forward = new Vector3(Mathf.Sin(PlayerControlByFinger.CameraRotateAngle), 0f, Mathf.Cos(PlayerControlByFinger.CameraRotateAngle));

		// Sits above the target by distanceUp plus the finger height delta, and behind it by
		// distanceAway plus the distance delta.
		targetPosition = (follow.position + Vector3.up * (distanceUp+PlayerControlByFinger.CameraHeightDelta))
			- forward.normalized * (distanceAway+PlayerControlByFinger.CameraDistanceDelta);
		
		// A factor above 1 clamps to the target, e.g. smooth 60 at 0.02s per frame reaches it in
		// one step.
		transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * smooth);	//Time.deltaTime*smooth 0~1이 나옴
		transform.LookAt(follow);
	}
}
