/*
 * Holds the user's settings. Each field starts from an OptionConfig default, and the constructor
 * then overwrites it with the value PlayerData stored under a short string key. Every property
 * setter returns early when the value is unchanged. Otherwise it stores the value, applies any
 * runtime effect (sleep timeout, mute, frame rate, server sync or data sheet reload) and persists
 * it through PlayerData.
 */
using UnityEngine;

public class GameOption
{
	public enum E_SLEEP_MODE_TYPE
	{
		SLEEP_MODE_CUSTOM = 0,
		SLEEP_MODE_ONE = 1,
		SLEEP_MODE_TWO = 2,
	}

	public enum E_TARGET_FPS
	{
		FPS_25 = 0,
		FPS_40 = 1,
		FPS_MAX = 2,
	}

	/// <summary>
	/// These strings are the prefs keys. Renaming one orphans previously saved values, which then
	/// fall back to the OptionConfig defaults.
	/// </summary>
	const string SCREEN_MAINTAIN_ON = "SMO";
	const string BACKGROUND_SOUND_ON = "BSO";
	const string EFFECT_SOUND_ON = "EFO";
	const string BATTLE_CAMERA_DIRECT_ON = "BCDO";
	const string USER_SLEEP_MODE_TYPE = "USMY";
	const string USER_WINDOW_BRIGHT = "UWB";
	const string KNIGHT_PUSH_ON = "KPO";
	const string EVENT_PUSH_ON = "EPO";
	const string NIGHT_PUSH_ON = "NPO";
	const string STAMINA_PUSH_ON = "SPO";
	const string USER_SELECTED_LANGUAGE = "USL";
	const string BATTLE_DARKNESS_EFFECT_ON_SKILL = "BDEOS";
	const string FULL_STAMINA_VIBRATION_ON = "FSVO";

	/// <summary>
	/// Stored brightness is a 0 to 1 fraction that feeds LerpWindowBright; this is its default.
	/// </summary>
	public const float BASIC_WINDOW_BRIGHT = 0.9f;

	//옵션
	E_TARGET_FPS mTargetFrameRate = OptionConfig.Ins.initFPS;
	/// <summary>
	/// Field initializers run before the constructor body, so these defaults become the fallback
	/// passed to each prefs read below.
	/// </summary>
	float mWindowBright = BASIC_WINDOW_BRIGHT;
	E_SLEEP_MODE_TYPE mSleepModeType = OptionConfig.Ins.initSleepMode;
	bool mScreenMaintainOn = OptionConfig.Ins.InitScreenMainTainOn;
	bool mIsBGMSoundOn = OptionConfig.Ins.InitBGMSoundOn;
	bool mIsEffectSoundOn = OptionConfig.Ins.InitEffectSoundOn;
	bool mIsBattleDirectCameraWorkingOn = OptionConfig.Ins.InitBattleDirectCameraWorkingOn;
	bool mIsNightPushOn = OptionConfig.Ins.InitNightPushOn;
	bool mIsEventPushOn = OptionConfig.Ins.InitEventPushOn;
	bool mIsKnightPushOn = OptionConfig.Ins.InitKnightPushOn;
	bool mIsStaminaPushOn = OptionConfig.Ins.InitStaminaPushOn;
	bool mIsFullStaminaVibrationOn = OptionConfig.Ins.InitFullStaminaVibrationOn;

	//언어
	E_LANGUAGE mSelectedLanguage = FirstInit.GetInitialLanguage();

	//스킬
	bool mIsBattleDarknessEffectOnSkillOn = OptionConfig.Ins.InitBattleDarknessEffectOnSkillOn;

	//각자 알아서 초기화 한다.
	public GameOption()
	{
		// These go through the property setters. Each setter only acts when the stored value
		// differs from the OptionConfig default set above, so the effects (sleep timeout, mute)
		// are applied once more below, whatever was loaded.
		ScreenMaintainOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(SCREEN_MAINTAIN_ON, mScreenMaintainOn);
		IsBackgroundSoundOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(BACKGROUND_SOUND_ON, mIsBGMSoundOn);
		IsEffectSoundOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(EFFECT_SOUND_ON, mIsEffectSoundOn);
		Screen.sleepTimeout = (mScreenMaintainOn ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting);
		BackgroundSound.SetAllBackgroundMute(!mIsBGMSoundOn);
		SingletonFactory<SoundHelper>.Ins().IsMute = !mIsEffectSoundOn;
		IsBattleDirectCameraWorkingOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(BATTLE_CAMERA_DIRECT_ON, mIsBattleDirectCameraWorkingOn);
		// This setter only persists, so a loaded value equal to the default writes nothing back.
		// An int outside the enum's range is cast and stored without a check.
		SleepModeType = (E_SLEEP_MODE_TYPE)SingletonFactory<PlayerData>.Ins().GetIntValuePrefs(USER_SLEEP_MODE_TYPE, (int)OptionConfig.Ins.initSleepMode);
		// Assigned to the field directly, bypassing the setter, so loading neither re-saves
		// brightness nor calls SetApplicationTargetFPS.
		mWindowBright = SingletonFactory<PlayerData>.Ins().GetFloatValuePrefs(USER_WINDOW_BRIGHT, BASIC_WINDOW_BRIGHT);

		// The push flags are also written straight to the fields, so loading them sends nothing to
		// the server.
		mIsNightPushOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(NIGHT_PUSH_ON, mIsNightPushOn);
		mIsKnightPushOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(KNIGHT_PUSH_ON, mIsKnightPushOn);
		mIsEventPushOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(EVENT_PUSH_ON, mIsEventPushOn);
		mIsStaminaPushOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(STAMINA_PUSH_ON, mIsStaminaPushOn);
		mIsFullStaminaVibrationOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(FULL_STAMINA_VIBRATION_ON, mIsFullStaminaVibrationOn);

		// Assigning the field directly skips the setter's data sheet reinitialization during
		// construction.
		mSelectedLanguage = (E_LANGUAGE)SingletonFactory<PlayerData>.Ins().GetIntValuePrefs(USER_SELECTED_LANGUAGE, (int)FirstInit.GetInitialLanguage());

		mIsBattleDarknessEffectOnSkillOn = SingletonFactory<PlayerData>.Ins().GetBoolValue(BATTLE_DARKNESS_EFFECT_ON_SKILL, mIsBattleDarknessEffectOnSkillOn);
	}

	//==========================================================================
	public E_TARGET_FPS TargetFrameRate { get { return mTargetFrameRate; } }

	/// <summary>
	/// Updates the field and applies it immediately; the frame rate is not persisted by this
	/// method.
	/// </summary>
	public void SetTargetFrameRate(E_TARGET_FPS targetFPS)
	{
		mTargetFrameRate = targetFPS;
		SetApplicationTargetFPS();
	}

	public void SetApplicationTargetFPS()
	{
		Application.targetFrameRate = GetFPSValue();
		// A master texture limit of 1 drops the top mipmap level, halving texture resolution. This
		// runs on every frame rate apply, including brightness changes.
		QualitySettings.masterTextureLimit = 1;
	}

	private int GetFPSValue()
	{
		// The mid value is also the fallback for any value outside the three members, for example
		// an int 5 cast to the enum.
		int fpsValue = OptionConfig.Ins.FPS_MID_VALUE;

		switch(TargetFrameRate)
		{
			case E_TARGET_FPS.FPS_MAX:
				{
					fpsValue = OptionConfig.Ins.FPS_HIGH_VALUE;
				}
				break;
			case E_TARGET_FPS.FPS_40:
				{
					fpsValue = OptionConfig.Ins.FPS_MID_VALUE;
				}
				break;
			case E_TARGET_FPS.FPS_25:
				{
					fpsValue = OptionConfig.Ins.FPS_LOW_VALUE;
				}
				break;
		}
		return fpsValue;
	}

	//==========================================================================
	// 밝기조절
	public float LerpWindowBright { get { return Mathf.Lerp(SystemConfig.Ins.WindowBrightMinVal, 1f, mWindowBright); } }

	/// <summary>
	/// LerpWindowBright above maps the stored fraction onto the range from the configured minimum
	/// to 1. Mathf.Lerp clamps t to 0..1, so with an example minimum of 0.2 and the default 0.9,
	/// the result is 0.2 + 0.8 × 0.9 = 0.92.
	/// </summary>
	public float WindowBright
	{
		get
		{
			return mWindowBright;
		}
		set
		{
			// This is an exact float comparison, so even a tiny slider movement counts as a change
			// and is saved.
			if(mWindowBright == value)
			{
				return;
			}

			mWindowBright = value;

			SingletonFactory<PlayerData>.Ins().SetFlotValuePrefs(USER_WINDOW_BRIGHT, mWindowBright);

			// Only the frame rate and texture limit are reapplied here; nothing in this setter
			// pushes brightness to the screen.
			SetApplicationTargetFPS();
		}
	}
	//==========================================================================

	//==========================================================================
	//	사용자 슬립모드 타입
	public E_SLEEP_MODE_TYPE SleepModeType
	{
		get
		{
			return mSleepModeType;
		}
		set
		{
			// This setter only persists; the class applies no runtime effect for sleep mode.
			if(mSleepModeType == value)
			{
				return;
			}

			mSleepModeType = value;

			SingletonFactory<PlayerData>.Ins().SetIntValuePrefs(USER_SLEEP_MODE_TYPE, (int)mSleepModeType);
		}
	}
	//==========================================================================

	//==========================================================================
	// 사용자 화면 꺼짐 금지 옵션
	public bool ScreenMaintainOn
	{
		get
		{
			return mScreenMaintainOn;
		}
		set
		{
			if(mScreenMaintainOn == value)
			{
				return;
			}

			mScreenMaintainOn = value;

			// NeverSleep keeps the display on, while SystemSetting hands control back to the
			// device's own timeout.
			Screen.sleepTimeout = (mScreenMaintainOn ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting);

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(SCREEN_MAINTAIN_ON, mScreenMaintainOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// BGM Option
	public bool IsBackgroundSoundOn
	{
		get
		{
			return mIsBGMSoundOn;
		}
		set
		{
			if(mIsBGMSoundOn == value)
			{
				return;
			}

			mIsBGMSoundOn = value;

			// The mute flag is the inverse of the on flag; the same holds for effect sound below.
			BackgroundSound.SetAllBackgroundMute(!mIsBGMSoundOn);

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(BACKGROUND_SOUND_ON, mIsBGMSoundOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// EFFECT SOUND
	public bool IsEffectSoundOn
	{
		get
		{
			return mIsEffectSoundOn;
		}
		set
		{
			if(mIsEffectSoundOn == value)
			{
				return;
			}

			mIsEffectSoundOn = value;

			SingletonFactory<SoundHelper>.Ins().IsMute = !mIsEffectSoundOn;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(EFFECT_SOUND_ON, mIsEffectSoundOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// BATTLE DIRECT CAMERA OPTION
	public bool IsBattleDirectCameraWorkingOn
	{
		get
		{
			return mIsBattleDirectCameraWorkingOn;
		}

		set
		{
			if(mIsBattleDirectCameraWorkingOn == value)
			{
				return;
			}

			mIsBattleDirectCameraWorkingOn = value;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(BATTLE_CAMERA_DIRECT_ON, mIsBattleDirectCameraWorkingOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// 야간 푸쉬 옵션
	public bool IsNightPushOn
	{
		get
		{
			return mIsNightPushOn;
		}
		set
		{
			if(mIsNightPushOn == value)
			{
				return;
			}
			mIsNightPushOn = value;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(NIGHT_PUSH_ON, mIsNightPushOn);

			// Both push flags are always sent together, so the server receives the current pair,
			// including the one that did not change.
			UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_SaveUserOption(mIsNightPushOn, mIsEventPushOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// 이벤트 푸쉬 옵션.
	public bool IsEventPushOn
	{
		get
		{
			return mIsEventPushOn;
		}
		set
		{
			if(mIsEventPushOn == value)
			{
				return;
			}
			mIsEventPushOn = value;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(EVENT_PUSH_ON, mIsEventPushOn);

			UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_SaveUserOption(mIsNightPushOn, mIsEventPushOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// 기사단 푸쉬 옵션
	public bool IsKnightPushOn
	{
		get
		{
			return mIsKnightPushOn;
		}
		set
		{
			if(mIsKnightPushOn == value)
			{
				return;
			}

			mIsKnightPushOn = value;

			// Knight and stamina push flags are saved locally only; unlike the night and event
			// flags, they are never sent to the server.
			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(KNIGHT_PUSH_ON, mIsKnightPushOn);
		}
	}
	//==========================================================================

	//==========================================================================
	// 스테미너 푸쉬 옵션

	public bool IsStaminaPushOn
	{
		get
		{
			return mIsStaminaPushOn;
		}
		set
		{
			if(mIsStaminaPushOn == value)
			{
				return;
			}

			mIsStaminaPushOn = value;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(STAMINA_PUSH_ON, mIsStaminaPushOn);
		}
	}
	//==========================================================================

	//==========================================================================
	//full 스테미너 일정간격 진동 울리기.

	public bool IsFullStaminaVibrationOn
	{
		get
		{
			return mIsFullStaminaVibrationOn;
		}
		set
		{
			if(mIsFullStaminaVibrationOn == value)
			{
				return;
			}

			mIsFullStaminaVibrationOn = value;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(FULL_STAMINA_VIBRATION_ON, mIsFullStaminaVibrationOn);
		}
	}

	//==========================================================================

	//==========================================================================
	// 언어 변경
	public E_LANGUAGE SelectedLanguage
	{
		get
		{
			return mSelectedLanguage;
		}
		set
		{
			if(mSelectedLanguage == value)
			{
				return;
			}

			mSelectedLanguage = value;
			SingletonFactory<PlayerData>.Ins().SetIntValuePrefs(USER_SELECTED_LANGUAGE, (int)mSelectedLanguage);
			// The data sheet is reinitialized only on an actual language change, after the new
			// value has been saved.
			FirstInit.InitializeInOrder_DataSheet(true);
		}
	}
	//==========================================================================

	//==========================================================================
	// 전투중 화면 어둡게 만듦 옵션
	public bool IsBattleDarknessEffectOnSkillOn
	{
		get
		{
			return mIsBattleDarknessEffectOnSkillOn;
		}
		set
		{
			if(mIsBattleDarknessEffectOnSkillOn == value)
			{
				return;
			}

			mIsBattleDarknessEffectOnSkillOn = value;

			SingletonFactory<PlayerData>.Ins().SetBoolValuePrefs(BATTLE_DARKNESS_EFFECT_ON_SKILL, mIsBattleDarknessEffectOnSkillOn);
		}
	}
	//==========================================================================
}
