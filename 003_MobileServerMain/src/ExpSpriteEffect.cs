using UnityEngine;
using System.Collections;

[RequireComponent( typeof(UISprite) )]
public class ExpSpriteEffect : IUIEffectBehavior
{
	private const float TIME_BORDER = 1f;
	
	private UISprite sprite;				//가운데 Slider로 사용되는 UISprite
	private float MaxFillAmount = 0;		//최대 FillAmount(=실제 경험치량)
	
	private float time;
	
	/// <summary>
	/// Stores the current fill as the target and empties the bar; a sprite that is not Filled is
	/// left alone.
	/// </summary>
	void Start()
	{
		sprite = gameObject.GetComponentInChildren<UISprite>();
		
		/** sprite의 type이 Filled가 아니면 Return */
		if( sprite == null || sprite.type != UIBasicSprite.Type.Filled )
		{
			return;
		}
			
		/** 최대 FillAmount 저장 후 FillAmount를 0으로 다시 초기화 */
		MaxFillAmount = sprite.fillAmount;
		sprite.fillAmount = 0;
	}
	
	/** 스프라이트 이펙트 시작 */
	public override void StartAnimation()
	{
		time = 0f;
		// The sprite must be Filled, since UpFillAmount uses it without a check.
		StartCoroutine( UpFillAmount() );	
	}
	
	/* 시간이 1을 넘을때까지 FillAmount를 서서히 증가시킴 */
	/* 만약 1을 넘어서면 최대 FillAmount로 초기화 사킴    */
	IEnumerator UpFillAmount()
	{
		while( true )
		{
			yield return new WaitForEndOfFrame();
			// Uses TickManager's averaged delta, so timeScale affects fill speed.
			time += TickManager.Ins().deltaTime;
			if( time < TIME_BORDER )
			{
				// Fill rises linearly over one second; halfway through, a 0.6 target shows 0.3.
				sprite.fillAmount = MaxFillAmount * ( time / TIME_BORDER );
			}
			else
			{
				break;
			}
		}
		// Sets the exact target after the loop, since the last step stops short of it.
		sprite.fillAmount = MaxFillAmount;
		
		//Component Remove
		Destroy( this );
	}
}
