/*
 * Animates a world boss health bar. Update reads the boss health ratio each frame and moves the
 * slider toward it, snapping within 0.01. The sprite follows the current phase and is refreshed
 * once the slider reaches its target. SetHpBarEffect and SetWorldBossPhase set the phase, and
 * IsPhaseValid tells whether a phase lies beyond the current one.
 */
using UnityEngine;

public class WorldBossHpEffect : MMBehavior
{
	private const float PerAddValue = 0.5f;
	public HERO_POS WorldBossHeroPos;
	private UISlider mSlider;
	private UISprite foregroundSprite;
	
	private int mCurrentPhase = 1;
	private int mToPhase = 1;
	
	private float mCurrentRatio = 1f;
	private float mToRatio = 1f;
	
	void Awake()
	{
		mSlider = gameObject.GetComponent<UISlider>();
		if(mSlider != null)
		{
			foregroundSprite = mSlider.foregroundWidget.GetComponent<UISprite>();
			mSlider.value = mCurrentRatio;
		}
		else
		{
			enabled = false;
		}
		
		// bar color initialization
		ChangeSpriteColor(mCurrentPhase);
	}
	
	public void SetHpBarEffect(int toPhase, float toRatio, bool skipAnim = false){
			
		if( null == mSlider )
		{
			return;
		}
		
		// Within the same phase only a lower ratio is accepted, so the bar only moves down.
		// skipAnim makes the animated value jump straight to the target.
		if(mToPhase == toPhase  && toRatio >= mToRatio)
		{
			return;
		}
		
		mToPhase = toPhase;
		mToRatio = toRatio;
		if(true == skipAnim){
			mCurrentRatio = mToRatio;
		}
		mCurrentPhase = mToPhase;
	}
	
	public bool IsPhaseValid(int phase)
	{
		return mCurrentPhase < phase;
	}
	
	public void SetWorldBossPhase(int toPhase)
	{
		mToPhase = toPhase;
		mCurrentPhase = mToPhase;
	}
	
	void Update()
	{
		if(!enabled)
			return;
		
		if( null == mSlider )
		{
			return;
		}
		
		if(WorldBossHeroPos == HERO_POS.INVALID_HERO_POS )
		{
			return;
		}

		float DeltaTime = RealTime.deltaTime;
		
		mToRatio = SingletonFactory<BattleHeroDataManager>.Ins().CaculateHeroHealth(WorldBossHeroPos, mToRatio);
		
		if(mSlider.value != mToRatio)
		{
			// The step is half the bar per second; at 60 fps that is about 0.0083, so a drop from
			// 1.0 to 0.5 takes about one second.
			mCurrentRatio = Mathf.MoveTowards(mCurrentRatio, mToRatio, DeltaTime*PerAddValue);
			if(Mathf.Abs( mToRatio - mCurrentRatio) <= 0.01){
				mSlider.value = mToRatio;
			}else{
				mSlider.value = mCurrentRatio;	
			}
		}else{
			mSlider.value = mToRatio;
			// bar color update
			ChangeSpriteColor(mCurrentPhase);
		}
	}
	
	private void ChangeSpriteColor(int phase) {
		if(null == foregroundSprite) return;
	    foregroundSprite.spriteName = WorldBossDataHelper.GetPhaseSpriteName(phase);
	}

}
