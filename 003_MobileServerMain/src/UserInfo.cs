/*
 * Drives one hero's battle skill buttons: it finds the icon children, tracks each slot's cooldown
 * data and forwards taps and presses to the battle stage manager. Start registers two slots and
 * hides the object, and SetHeroInitSkillId later shows it and assigns skill ids and cooldowns.
 * Update advances each slot's cooldown through its icon every frame. Death, revive and attack-lock
 * calls switch the icons' touch and display state. A static list of live instances lets
 * GetReduceSkillCoolPercent look up the cooldown reduction for a hero position.
 */
using SA.common.Datas.BattleDefine;
using UnityEngine;
using System.Collections.Generic;

public class UserInfo : MMBehavior
{	
	/// <summary>
	/// Awake adds each instance and OnDestroy removes it, so the list holds only live instances.
	/// </summary>
	public static List<UserInfo> UserInfoList = new List<UserInfo>();
	
	public HERO_POS UserInfo_HeroPos;
	private UITexture ThumbnailWidget;

	/// <summary>
	/// Cleared by SetHeroSkillButtonCanAttack(false). Together with the hero being alive, it gates
	/// tap and press handling and is passed to the icons in Update.
	/// </summary>
	private bool mHeroCanAttack = true;
	/// <summary>
	/// Percentage given to the cooldown formula and to the skill explanation; SetHeroInitSkillId
	/// sets it.
	/// </summary>
	public int ReduceSkillCoolPercent = 0;
	
	/// <summary>
	/// GetSkillSlot returns E_NONE when no slot holds a skill id; no slot is registered under
	/// E_NONE here.
	/// </summary>
	public enum E_SKILL_SLOT
	{
		E_NONE,
		E_FIRST_SKILL_SLOT,
		E_SECOND_SKILL_SLOT,
		E_ULTIMATE_SKILL_SLOT
	}
	
	/// <summary>
	/// Both dictionaries are keyed by slot and filled together in AddSkillSlot, so a slot has
	/// cooldown data even when its icon is null.
	/// </summary>
	private Dictionary<E_SKILL_SLOT, SkillCoolTimeData> mSkillCoolTimeDataDict = new Dictionary<E_SKILL_SLOT, SkillCoolTimeData>();
	private Dictionary<E_SKILL_SLOT, SkillIconInBattle> mSkillSlotDict = new Dictionary<E_SKILL_SLOT, SkillIconInBattle>();
	
	bool IsCanUseSkillButton
	{
		get
		{
			bool isHeroDead = SingletonFactory<BattleHeroDataManager>.Ins().IsHeroDead (UserInfo_HeroPos);
			return ( false == isHeroDead && true == mHeroCanAttack);
		}
	}
	
	void Awake()
	{
		// Caches the thumbnail texture for SetHeroTemplateId and hides it.
		Unity3dHelper.FindChildAndComponentDoAction<UITexture>(gameObject, "thumbnail", delegate(UITexture sender)
       	{
			ThumbnailWidget = sender;
			Unity3dHelper.SetVisible(ThumbnailWidget, false);
		});
		
		UserInfoList.AddListVal<UserInfo>(this);
	}
	
	void OnDestroy()
	{
		UserInfoList.Remove(this);
	}
	
	void Start()
	{
		FindAndAddSkillSlot (E_SKILL_SLOT.E_FIRST_SKILL_SLOT, "base_skill");
		FindAndAddSkillSlot (E_SKILL_SLOT.E_SECOND_SKILL_SLOT, "fever_skill");
		
		// Hidden once the slots are wired; SetHeroInitSkillId activates it again.
		gameObject.SetActive(false);
	}
	
	void FindAndAddSkillSlot(E_SKILL_SLOT slot, string findName)
	{
		Unity3dHelper.FindChildAndComponentDoAction<SkillIconInBattle>(gameObject, findName, delegate(SkillIconInBattle sender)
		{
			AddSkillSlot(slot, sender);
		});
	}
	
	public void AddSkillSlot(E_SKILL_SLOT slot, SkillIconInBattle skillIconInBattle)
	{
		bool allowTrue = true;
		
		// The slot is registered before the null check, so Update and GetSkillSlot still see its
		// cooldown data when the icon is missing.
		mSkillSlotDict.AddVal(slot, skillIconInBattle);
		
		mSkillCoolTimeDataDict.AddVal(slot, new SkillCoolTimeData());
		
		if(null == skillIconInBattle)
		{
			return;
		}
		
		// In PvP with forced auto mode, a tap only shows the not-usable notice and no press
		// handler is attached, so the skill explanation never appears.
		bool UseCannotSkillRegisterEvent = SingletonFactory<PersistantFromLobby>.Ins().UserSelected_BattleType == BATTLETYPE.PVP 
			&& SingletonFactory<DataSheet>.Ins ().SystemConfig.PvPConfig.PvpForceAutoMode == allowTrue;
		
		UIEventListenerHelper.OnClickEvent(skillIconInBattle.gameObject, delegate(GameObject button)
	   	{
			if(UseCannotSkillRegisterEvent)
			{
				StaticClassDataHelper<BattleStageManager>.DoAction(delegate(BattleStageManager bsManager)
		       	{
					bsManager.ShowNotUseSkillForPvp();
				});
			}
			else
			{
				OnClickSkillIcon(skillIconInBattle.gameObject, slot);
			}
		});
		
		if(UseCannotSkillRegisterEvent)
		{
			return;
		}
		
		UIEventListener.Get(skillIconInBattle.gameObject).onPress = delegate(GameObject go, bool state) 
		{
			OnPressSkillIcon(state, slot);
		};
	}
	
	SkillCoolTimeData GetSkillCoolTimeData(E_SKILL_SLOT slot)
	{
		return mSkillCoolTimeDataDict.GetVal(slot);
	}
	
	SkillIconInBattle GetSkillIconInBattle(E_SKILL_SLOT slot)
	{
		return mSkillSlotDict.GetVal(slot);
	}
	
	SkillIconInBattle GetSkillIconInBattle(int skillTemplateId)
	{
		return GetSkillIconInBattle ( GetSkillSlot(skillTemplateId) );
	}
	
	/// <summary>
	/// Linear search over the slots' cooldown data; the first slot holding the given skill id wins.
	/// </summary>
	E_SKILL_SLOT GetSkillSlot(int skillTemplateId)
	{
		foreach (KeyValuePair<E_SKILL_SLOT, SkillCoolTimeData> kv in mSkillCoolTimeDataDict)
		{
			if( null == kv.Value )
			{
				continue;
			}
			
			if ( skillTemplateId == kv.Value.GetSkillTemplateId() )
			{
				return kv.Key;
			}
        }
		
		return E_SKILL_SLOT.E_NONE;
	}
	
	void OnPressSkillIcon(bool IsPress, E_SKILL_SLOT skillSlot)
	{
		// Only the press-down edge shows the explanation, and release is ignored.
		if (!IsPress) return;
		
		if(false == IsCanUseSkillButton)
			return;
		
		SkillCoolTimeData data = GetSkillCoolTimeData(skillSlot);
				
		if( null == data )
		{
			return;
		}
		
		// Template id 0 means the slot has no skill assigned.
		if( 0 == data.GetSkillTemplateId() )
		{
			return;
		}
		
		StaticClassDataHelper<BattleStageManager>.DoAction(delegate(BattleStageManager bsManager)
       	{
			bsManager.SetSkillExplainAndShow(UserInfo_HeroPos, data.GetSkillTemplateId(), ReduceSkillCoolPercent);
		});
	}
	
	void OnClickSkillIcon(GameObject sender, E_SKILL_SLOT skillSlot)
	{
		DebugLogHelper.Log( string.Format("OnClickSkillIcon {0} {1}", sender.name, skillSlot) );
		
		if(false == IsCanUseSkillButton)
			return;
		
		SkillCoolTimeData data = GetSkillCoolTimeData(skillSlot);
				
		if( null == data )
		{
			return;
		}
		
		if( 0 == data.GetSkillTemplateId() )
		{
			return;
		}
		
		// On cooldown the waiting sound plays, then the click sound, and the skill is still
		// registered with the stage manager together with the icon's world position.
		if( data.IsOnCoolTime() )
		{
			Action.Instance<BattleSoundAction>().PlaySystemSound( DataSheet.E_SYSTEM_SOUND.WAIT_COOLTIME_SKILL );
		}
		
		Action.Instance<BattleSoundAction>().PlaySystemSound( DataSheet.E_SYSTEM_SOUND.SKILL_CLICK );
		
		StaticClassDataHelper<BattleStageManager>.DoAction(delegate(BattleStageManager bsManager)
       	{
			bsManager.RegisterUserSkill(UserInfo_HeroPos, data.GetSkillTemplateId(), sender.transform.position);
		});
	}
	
	public void SetAllSkillIconsReservation(bool IsReservation)
	{
		foreach (KeyValuePair<E_SKILL_SLOT, SkillIconInBattle> kv in mSkillSlotDict)
		{
			SkillIconInBattle skillIcon = kv.Value;
			if( null == skillIcon )
			{
				continue;
			}
			skillIcon.SetBlinkSkillIcon(IsReservation);
        }
	}
	
	/// <summary>
	/// Returns false when the id is 0 or no slot icon holds it, and true once the blink is set.
	/// </summary>
	public bool SetSkillIconReservation(int skillTemplateId, bool IsReservation)
	{
		if( 0 == skillTemplateId )
		{
			return false;
		}
		
		SkillIconInBattle skillIcon = GetSkillIconInBattle(skillTemplateId);
		if(null == skillIcon)
		{
			return false;
		}
		
		skillIcon.SetBlinkSkillIcon(IsReservation);

		return true;
	}
	
	public void SetForceDisableBlinkUISprite()
	{
		foreach (KeyValuePair<E_SKILL_SLOT, SkillIconInBattle> kv in mSkillSlotDict)
		{
			if(null == kv.Value)
			{
				continue;
			}
			kv.Value.SetDisableBlinkUISprite();
        }
	}
	
	void Update()
	{
		// Uses the tick manager's delta time, and passes IsCanUseSkillButton so each icon knows
		// whether the hero can use skills right now.
		float deltaTime = UnitySingletonPersistent<TickManager>.Ins().deltaTime;
		foreach (KeyValuePair<E_SKILL_SLOT, SkillCoolTimeData> kv in mSkillCoolTimeDataDict)
		{
			
			if( null == kv.Value )
			{
				continue;
			}
			
			SkillIconInBattle skillIcon = GetSkillIconInBattle(kv.Key);
			if( null == skillIcon )
			{
				continue;
			}
			skillIcon.DecreaseSkillCool_UpdateSlider(deltaTime, kv.Value, IsCanUseSkillButton);
        }
	}
	
	/// <summary>
	/// Expects Start to have registered the two slots. The percent is stored first because
	/// SetSkillSlotData uses it to compute each cooldown.
	/// </summary>
	public void SetHeroInitSkillId(int skillTemplateId1, int skillTemplateId2, int reduceSkillCoolPercent)
	{
		gameObject.SetActive(true);
		
		ReduceSkillCoolPercent = reduceSkillCoolPercent;
		SetSkillSlotData (E_SKILL_SLOT.E_FIRST_SKILL_SLOT, skillTemplateId1);
		SetSkillSlotData (E_SKILL_SLOT.E_SECOND_SKILL_SLOT, skillTemplateId2);
	}
	
	public void SetSkillSlotData(E_SKILL_SLOT slot, int skillTemplateId)
	{
		SkillCoolTimeData data = GetSkillCoolTimeData(slot);
		
		if(null != data)
		{
			DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
			// Passes 0 and the sheet cooldown reduced by ReduceSkillCoolPercent; an unknown skill
			// id gives a cooldown of 0.
			data.SetSkillCoolTime(skillTemplateId, 0, (null == skillData) ? 0 : SharedFormula.CalculateSkillCoolMilliSeconds(skillData.CoolTime, ReduceSkillCoolPercent));
		}
			
		SkillIconInBattle skillIconInBattle = GetSkillIconInBattle(slot);
		if( null != skillIconInBattle )
		{
			skillIconInBattle.SetSkillTemplateId(skillTemplateId);
			
			// Both slots use the BATTLE_HERO_SKILL_SLOT_1 key, so only the first active icon
			// processed becomes the play guide target.
			if(skillIconInBattle.gameObject.activeSelf && 
				false == UnitySingletonPersistent<PlayGuideHelper>.Ins().IsAlreadyAddIndicateGameObject(DataSheet.E_INDICATE_UI.BATTLE_HERO_SKILL_SLOT_1))
			{
				UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(DataSheet.E_INDICATE_UI.BATTLE_HERO_SKILL_SLOT_1, 
				                                                                         skillIconInBattle.gameObject);
			}
		}
	}
	
	public void SetHeroTemplateId(int heroTemplateId)
	{
		IconHelper.SetUITextureMainTexture(ThumbnailWidget, HeroHelper.GetHeroMiniThumbnailPath(heroTemplateId));
	}
	
	/// <summary>
	/// Passes left_millisec for both time arguments, unlike SetSkillSlotData, which passes 0 and
	/// the full cooldown.
	/// </summary>
	public void SetHeroLeftSkillCooltime(int skillTemplateId, int left_millisec)
	{
		SkillCoolTimeData data = GetSkillCoolTimeData( GetSkillSlot(skillTemplateId) );
		
		if( null == data )
		{
			return;
		}
		
		data.SetSkillCoolTime(skillTemplateId, left_millisec, left_millisec);
	}
	
	/// <summary>
	/// Disables each slot that has a valid skill id and stops its blink, then turns off touch on
	/// all icons. SetRevive restores touch only.
	/// </summary>
	public void SetDead()
	{
		foreach (KeyValuePair<E_SKILL_SLOT, SkillCoolTimeData> kv in mSkillCoolTimeDataDict)
		{
			SkillCoolTimeData data = kv.Value;
			
			if( null == data )
			{
				continue;
			}
			
			if(false == data.IsAvaliableSkillTemplateId())
			{
				continue;
			}
			
			SkillIconInBattle skillIconInBattle = GetSkillIconInBattle(kv.Key);
			if(null != skillIconInBattle)
			{
				skillIconInBattle.SetDisable();
			}
			
			SetSkillIconReservation(data.GetSkillTemplateId(), false);
		}
		
		SetSkillButtonEnable (false);
	}
	
	void SetSkillButtonEnable(bool isButtonEnable)
	{
		foreach (KeyValuePair<E_SKILL_SLOT, SkillIconInBattle> kv in mSkillSlotDict)
		{
			if(null == kv.Value)
			{
				continue;
			}	
			kv.Value.SetTouchEnable(isButtonEnable);
		}
	}
	
	public void SetRevive()
	{
		SetSkillButtonEnable (true);
	}
	
	/// <summary>
	/// Disabling also puts each icon into its disabled state; enabling only restores touch.
	/// </summary>
	public void SetHeroSkillButtonCanAttack(bool canAttack)
	{
		mHeroCanAttack = canAttack;
		
		if(false == mHeroCanAttack)
		{
			foreach (KeyValuePair<E_SKILL_SLOT, SkillIconInBattle> kv in mSkillSlotDict)
			{
				if(null == kv.Value)
				{
					continue;
				}
				kv.Value.SetDisable();
			}	
		}
		
		SetSkillButtonEnable (canAttack);
	}

	/// <summary>
	/// Returns the first live instance's percent for that position, or 0 when none matches.
	/// </summary>
	public static int GetReduceSkillCoolPercent(HERO_POS heroPos)
	{
		foreach (UserInfo user in UserInfoList) 
		{
			if(user.UserInfo_HeroPos == heroPos)
			{
				return user.ReduceSkillCoolPercent;
			}
		}
		
		return 0;
	}
}
