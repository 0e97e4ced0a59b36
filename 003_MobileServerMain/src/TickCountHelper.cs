/*
 * Keeps the game-speed setting and writes it to Time.timeScale, multiplied by CameraActionConfig's
 * camera slow ratio. A speed step maps to a configured speed. Time can be frozen and restored, an
 * ultimate-skill direction can drop play to base speed for a while, and the lobby's chosen speed
 * can be cycled.
 */
using UnityEngine;

public class TickCountHelper : SingletonFactory<TickCountHelper>
{
	public enum E_TIMESCALER : int
	{
		TSL_SPEED1 = 0,  TSL_SPEED2, TSL_SPEED4 , TSL_BASE_SPEED , 
	}
	
	/// <summary>
	/// The number of 100-nanosecond units in one millisecond.
	/// </summary>
	public const long ONE_MS_IN_NANOTICK = 10000L;
	
	public float TIMESCALE = GameSpeedConfig.Ins.BaseNormalGameSpeed;

	bool TIMESTOPPED = false;

	float mBeforeTimeScale = 0f;

	public long GetTickCount()
	{
		return TickCount.Get();
	}
	
	public float GetSecondsApplyTimeScale(float timeSeconds)
	{
		// Uses TIMESCALE alone, without the camera slow ratio; for example, 3 seconds at TIMESCALE
		// 2 gives 6.
		return timeSeconds * TIMESCALE;
	}
	
	public float SetTimeScale(E_TIMESCALER scaler)
	{
		switch(scaler)
		{
		case E_TIMESCALER.TSL_SPEED1:
			TIMESCALE = GameSpeedConfig.Ins.BaseBattleGameSpeed;
			break;		
		case E_TIMESCALER.TSL_SPEED2:
			// For the 2x and 4x steps, a positive OptionSelect parameter takes precedence over the
			// configured speed.
			if (OptionSelect_ChangeSpeed2Param.SPEED2PARAM > 0f)
			{
				TIMESCALE = OptionSelect_ChangeSpeed2Param.SPEED2PARAM;
			}
			else
			{
				TIMESCALE = GameSpeedConfig.Ins.SpeedUpBattleGameSpeed;
			}
			break;
		case E_TIMESCALER.TSL_SPEED4:
			if (OptionSelect_ChangeSpeed2Param.SPEED2PARAM > 0f)
			{
				TIMESCALE = OptionSelect_ChangeSpeed2Param.SPEED2PARAM;
			}
			else
			{
				TIMESCALE = GameSpeedConfig.Ins.SpeedUpBattleGameSpeed4x;
			}
			break;
		case E_TIMESCALER.TSL_BASE_SPEED:
			TIMESCALE = GameSpeedConfig.Ins.BaseNormalGameSpeed;
			break;
		}
		
		// For example, TIMESCALE 2 with a slow ratio of 0.5 gives Time.timeScale 1; the return
		// value is TIMESCALE without the ratio.
		Time.timeScale = TIMESCALE * CameraActionConfig.Ins.appliedCamSlowRatio;
		return TIMESCALE;
	}
	
	public void SetTimeStopped(bool stop)
	{
		if (stop)
		{
			Time.timeScale = 0f;
			
			TIMESTOPPED = true;
		}
		else
		{
			Time.timeScale = TIMESCALE * CameraActionConfig.Ins.appliedCamSlowRatio;
			
			TIMESTOPPED = false;
		}
	}
	
	public bool GetTimeStopped()
	{
		return TIMESTOPPED;
	}
	
	public void StartDirectForUltimateSkill()
	{
		// If time is stopped, this saves 0, so IsStartDirectForUltimateSkill stays false and
		// FinishDirectForUltimateSkill does nothing.
		mBeforeTimeScale = Time.timeScale;
		
		SetTimeScale(E_TIMESCALER.TSL_BASE_SPEED);
	}
	
	public void FinishDirectForUltimateSkill()
	{
		// A saved timeScale above zero marks a direction as active, so calling Finish twice or
		// without Start does nothing.
		if(IsStartDirectForUltimateSkill() == false)
		{
			return;
		}
		
		Time.timeScale = mBeforeTimeScale;
		mBeforeTimeScale = 0f;
		
		SetTimeScale(PersistantFromLobby.Ins().mGameSpeed);
	}
	
	public bool IsStartDirectForUltimateSkill()
	{
		return mBeforeTimeScale > 0f;
	}
	
	public E_TIMESCALER GetNextToggleGameSpeed()
	{
		// Cycles from speed 1 to 2, from 2 to 4 when canUse4xSpeed allows it (otherwise back to
		// 1), and from 4 to 1; any other value, such as TSL_BASE_SPEED, is returned unchanged.
		var nextScale = PersistantFromLobby.Ins().mGameSpeed;
		
		switch(nextScale)
		{
			case E_TIMESCALER.TSL_SPEED1:
				nextScale = E_TIMESCALER.TSL_SPEED2;
				break;
			
			case E_TIMESCALER.TSL_SPEED2:
				
				// 4배속 사용 가능 여부는 PersistantFromLobby 로 관리하도록 함.
				if(PersistantFromLobby.Ins().canUse4xSpeed == false)
				{
					nextScale = E_TIMESCALER.TSL_SPEED1;
				}
				else
				{
					nextScale = E_TIMESCALER.TSL_SPEED4;
				}
				
				break;
			
			case E_TIMESCALER.TSL_SPEED4:
				nextScale = E_TIMESCALER.TSL_SPEED1;
				break;
		}
		
		return nextScale;
	}
}
