using UnityEngine;

/// <summary>
/// 실제 동작을 위한 플레이 가이드 스크립트들의 액션들을 가지고 있는 Context 클래스입니다.
/// </summary>
public class PlayGuideContext : MonoBehaviour 
{
	void Start () 
	{
	}
	
	void Update () {
	
	}
}
