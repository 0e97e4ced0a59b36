using UnityEngine;

// Stage별 스킬에 영향을 주는 rendering setting을 activate 시키기 위함
public class BGStageCustomParam : MonoBehaviour
{
	//홀로 라이트 캐릭터 등에 일관적인 그림자 컬러를 주기 위함.
	public Cubemap HeroCustomCubeMap;

	/// <summary>
	/// Set per stage in the inspector together with the cubemap above.
	/// </summary>
	public Color HeroShadowCustomColor;

	void Start()
	{
	}

	void Update()
	{
	
	}
}
