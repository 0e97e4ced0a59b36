/*
 * Fills a UISlider from 0 toward 1 as a coolTimeMax-second cooldown runs down from Start.
 */
using UnityEngine;

public class SkillCool : MonoBehaviour
{
	public float coolTimeMax = 0.5f;
	float mCoolTime;
	
	UISlider slider = null;
	void Start()
	{
		slider = GetComponent<UISlider>();
		mCoolTime = coolTimeMax;
	}
	
	// Update is called once per frame
	void Update()
	{
		if(mCoolTime > 0)
		{
			mCoolTime -= UnitySingletonPersistent<TickManager>.Ins().deltaTime;
			// With coolTimeMax 0.5, after 0.25 seconds the slider reads 0.5.
			float temp = 1f - mCoolTime/coolTimeMax;
			slider.value = temp;
		}
	}
}
