/*
 * Declares the enums of DataSheet used for game data: asset bundles, buff and effect categories,
 * background music, achievement events, tabs and periods, play-guide actions, character voices,
 * attendance, drop-box holders, and equip-dungeon difficulty and subtypes. There is no logic here;
 * what matters is each member's numeric value once it is stored, compared or cast to and from an
 * integer. Most enums start at 0 and count up in declaration order, so inserting or reordering
 * members shifts every later value, while a few pin explicit numbers. E_BUY_WHAT and
 * E_DROPBOX_REWARDTYPE carry ObsoleteAttribute pointing to E_RES_TYPE.
 */
using UnityEngine;
using System;


public partial class DataSheet : SingletonFactory<DataSheet>
{
	#region E_ASSETBUNDLE
	public enum E_ASSETBUNDLE
	{	
		/// <summary>
		/// Members after this count up from 0, so E_HERO_01_ASSET is 1 and E_HERO_06_ASSET is 6.
		/// </summary>
		E_NONE_ASSET			= 0,
		E_HERO_01_ASSET,
		E_HERO_02_ASSET,
		E_HERO_03_ASSET,
		E_HERO_04_ASSET,
		E_HERO_05_ASSET,
		E_HERO_06_ASSET,
		E_BOSS_ASSET,
		E_FX_COMMON_ASSET,
		E_FX_SKILL_ASSET,
		E_FX_FINAL_ASSET,
		E_FX_STATE_ASSET,
		E_FX_UI_ASSET,
		E_BGM_SOUND_ASSET,
		E_CHARACTER_VOICE_SOUND_ASSET,
		E_COMMON_EFFECT_SOUND_ASSET,
		E_HIT_SOUND_ASSET,
		E_INTERFACE_SOUND_ASSET,
		E_SKILL_EFFECT_SOUND_ASSET,
		E_SWISH_SOUND_ASSET,
		E_BG_ASSET,
		E_IMAGE_NOTICE_ASSET,
        E_IMAGE_SHOP_ASSET,
		E_NPC_SOUND,
		E_SHOP_SOUND,
		E_STORY_NARRATION_SOUND,
		/// <summary>
		/// Last member, at 26; appending after it keeps all earlier values stable.
		/// </summary>
		E_DATASHEET
	}
	#endregion E_ASSETBUNDLE
	
	#region E_AbnormalityCategoryBeginEndType
	public enum E_AbnormalityCategoryBeginEndType
	{
		/// <summary>
		/// Values run 0 to 3: the two buff kinds are 0 and 1, the two debuff kinds 2 and 3.
		/// </summary>
		BUFF_APPLY_AND_RESTORE,
		BUFF_DOT,
		DEBUFF_APPLY_AND_RESTORE,
		DEBUFF_DOT
	} // enum E_AbnormalityCategoryBeginEndType
	#endregion E_AbnormalityCategoryBeginEndType


	#region E_BgmType

	public enum E_BGM_TYPE
	{
		/// <summary>
		/// NONE is 0 and NOT_CHANGE_BGM is 1, so the two are distinct values.
		/// </summary>
		NONE,
		NOT_CHANGE_BGM,
		BATTLE_DARK_BGM,
		BATTLE_LIGHT_BGM,
		WORLD_BOSS_BGM,
		INTRO_BGM,
		LOBBY_BGM,
		BATTLE_WIN_BGM,
		BATTLE_LOSE_BGM,
		BATTLE_RESULT_BGM,
		HERO_SUMMON_BGM,
		TOWER_BATTLE_BGM,
		PVP_BATTLE_BGM,
		GOLD_DUNGEON_BGM
	} // enum E_BGM_TYPE

	#endregion E_BgmType

	#region E_CandidateGroup
	public enum E_CandidateGroup
	{
		PRIMARY,
		SECONDARY
	} // enum E_CandidateGroup
	#endregion E_CandidateGroup

	#region E_EffectGroup
	public enum E_EFFECT_GROUP
	{
		/// <summary>
		/// Values run 0 to 5, with EG_NONE as 0.
		/// </summary>
		EG_NONE,
		E_DOT,
		E_DEBUF,
		E_CC,
		E_DISTURB,
		E_DISPELL
	} // enum E_EFFECT_GROUP
	#endregion E_EffectGroup


	#region E_EffectInterval
	public enum E_EFFECT_INTERVAL
	{
		ON_OFF,
		ON_ALLROUNDENDOFF,
		DOT,
		DEFERRED_DOT,
		ENDOFROUNDFIRE,
		/// <summary>
		/// ON is declared last, so its value is 5, not adjacent to ON_OFF at 0.
		/// </summary>
		ON
	} // enum E_EFFECT_INTERVAL
	#endregion E_EffectInterval

	#region E_EffectType
	public enum E_EFFECT_TYPE
	{
		//--------------------------------------------------
		// Normal Effect
		//--------------------------------------------------
		HEAL,
		/// <summary>
		/// HEAL is 0, so a default or uninitialized E_EFFECT_TYPE reads as HEAL.
		/// </summary>
		HEAL_ABSOLUTE,
		HEAL_FROMCAUSED,
		COND_HEAL,
		HEAL_PERCENT,

		DAMAGE,
		DAMAGE_ABSOLUTE,
		DAMAGE_FROMCAUSED,

		BUFF,
        BUFF_ABSOLUTE,
		LOWHP_BUFF,
		HIGHHP_BUFF,

		DEBUFF,
        DEBUFF_ABSOLUTE,

		CANCEL_GOOD,
		CANCEL_BAD,

		REVIVE,

		STUN,
		FREEZE,
		BLIND,
		SILENCE,

		BOOSTED_HEAL,
		WEAK_HEAL,
		WEAK_CRIPROB,
		VULNERABLE_BAD,
		DOUBLE_SKILL,

		ZOMBIE,

		DEATH,
		ALMOST_DEATH,
		PASSIVE_IMMORTAL,

		FIRST_TURN,
		ADD_TURNDIST,


		DAMAGE_SPLASH,
		TAUNT,
		HIDE,

		SAME_HEROS_COUNT,
		SWAP_HIGHLOW_HP,
		SHAREDAMAGE,

		BOOST_EXTHEROEXP,
		BOOST_EXTMONEY,
		ADD_GAMEMONEY,

        BOOST_DROP_ITEMPROB,
        BOOST_DROP_HEROPROB,

		KILL_ONE_NORMALENEMY,

		IMMUNE_TO_NORMAL,
		IMMUNE_TO_SKILL,
		IMMUNE_TO_BAD_HIT,
		IMMUNE_TO_BADSKILL,
		IMMUNE_TO_HIT,
		IMMUNE_TO_DURATION,
		IMMUNE_TO_DURATION_EXCEPT_DEATH,
		IMMUNE_TO_DEATH,
		IMMUNE_TO_DEBUFF,
		IMMUNE_TO_STUN,
		IMMUNE_TO_FREEZE,
		IMMUNE_TO_BLIND,
		IMMUNE_TO_SILENCE,
		
		//--------------------------------------------------
		// Convert to self attack
		//--------------------------------------------------
		NORMAL_ATTACK,
		/// <summary>
		/// The self-attack members take 57, 58 and 59 when counted from HEAL at 0.
		/// </summary>
		DOUBLE_ATTACK,
		/// <summary>
		/// COUNTER_ATTACK is 59, so DOUBLE_SKILL_SEPERATOR is 60, and any member added before it
		/// raises that value.
		/// </summary>
		COUNTER_ATTACK,

		//--------------------------------------------------
		// Number Limit
		//--------------------------------------------------
		DOUBLE_SKILL_SEPERATOR
	} // enum E_EFFECT_TYPE
	#endregion E_EffectType


	#region E_DayOfWeek
	public enum E_DAYOFWEEK
	{
		/// <summary>
		/// With DW_NONE at -1, DW_SUNDAY is 0 and DW_SATURDAY 6, the same numbering as
		/// System.DayOfWeek.
		/// </summary>
		DW_NONE = -1,
		DW_SUNDAY,
		DW_MONDAY,
		DW_TUESDAY,
		DW_WEDNESDAY,
		DW_THURSDAY,
		DW_FRIDAY,
		DW_SATURDAY
	} // enum E_DAYOFWEEK
	#endregion E_DayOfWeek

	#region E_AchievementEvent
	public enum E_ACHIEVEMENT_EVENT
	{
		/// <summary>
		/// Every member has an explicit value from 1 to 50, so the default value 0 matches no
		/// member.
		/// </summary>
		USER_CLEAR_MAP = 1,
		USER_FULL_ULTIMATESKILL = 2,

		FIRST_CREATED = 3,
		FINISH_PROLOGUE_PLAY_GUIDE = 4,
		COLLECT_HERO_CHAR_BOOK = 5,

		SAVED_USER_NICKNAME = 6,
		LOGIN_AUTHED = 7,

		COUNT_BUY_GEM_HERO = 8,
		COUNT_TRY_ENCHANT_HERO = 9,
		COUNT_TRY_MERGE_HERO = 10,
		COUNT_TRY_EVOLVE_HERO = 11,
		COUNT_TRY_TRANSCEND_HERO = 12,
		COUNT_KILL_NORMAL_HERO = 13,
		COUNT_KILL_BOSS_HERO = 14,
		COUNT_KILL_PVP_HERO = 15,

		COUNT_CLEAR_MAP = 16,
		COUNT_END_INSTANCEDUNGEON = 17,

		COUNT_END_PVP = 18,
		COUNT_END_WORLDBOSS = 19,
		COUNT_END_TOWER = 20,

		COUNT_END_GOLDDUNGEON = 21,
		COUNT_END_EQUIP_DUNGEON = 22,
		COUNT_END_HERO_PIECE_DUNGEON = 23,

		COUNT_LOOT_ITEM = 24,
		COUNT_LOOT_HERO = 25,
		COUNT_HERO_LEVUPMAX = 26,
		COUNT_HERO_ENCHANT_MAX = 27,
		COUNT_HERO_TRANSCEND_MAX = 28,

		COUNT_TRY_ENCHANT_ITEM = 29,

		PVP_BECOME_GOLD = 30,
		PVP_BECOME_PLATINUM = 31,
		PVP_BECOME_DIAMOND = 32,
		PVP_BECOME_CHALLENGER = 33,

		COUNT_FRIEND_SEND_PRESENT = 34,
		COUNT_BEST_FRIEND_SEND_PRESENT = 35,

		COUNT_CLEAR_TOWER = 36,
		COUNT_CLEAR_EQUIP_DUNGEON = 37,
		COUNT_CLEAR_GOLD_DUNGEON = 38,
		COUNT_CLEAR_HERO_PIECE_DUNGEON = 39,

		COUNT_MAKE_HERO = 40,
		COUNT_MAKE_ITEM = 41,

		COUNT_ATTAIN_PERFECT_SCORE_AREA_IN_DUNGEON= 42,
		USER_ATTAIN_PERFECT_SCORE_AREA_IN_DUNGEON= 43,

		USER_CLEAR_EQUIP_DUNGEON = 44,
		USER_CLEAR_HERO_PIECE_DUNGEON = 45,

		COUNT_LOOT_HERO_BY_STAR_GRADE = 46,

		COUNT_BUY_SHOP = 47,
		COUNT_BUY_SHOP_REAL_MONEY_PAYMENT = 48,	// 현금이 실제 지불되었던 행위에 대한 카운트
		COUNT_BUY_SHOP_REAL_MONEY_AMOUNT = 49,		// 현금이 실제 지불되었던 행위에 대한 금액

		/// <summary>
		/// Highest value is 50; new events need explicit numbers to stay unique.
		/// </summary>
		USER_ATTAIN_VIP_LEVEL = 50
	} // enum E_ACHIEVEMENT_EVENT
	#endregion E_AchievementEvent

	#region E_AchivementTab
	public enum E_ACHIVEMENT_TAB
	{
		/// <summary>
		/// Values run 0 to 5; the comma after AT_STORY is allowed and adds nothing.
		/// </summary>
		AT_EVENT = 0,
		AT_BATTLE,
		AT_HERO,
		AT_ADVENTURE,
		AT_SOCIAL,
		AT_STORY,
	} // enum E_ACHIVEMENT_TAB
	#endregion E_AchivementTab

	#region E_AchievementPeriod
	public enum E_ACHIEVEMENT_PERIOD
	{
		/// <summary>
		/// 기간 없음이거나 이벤트로만 체크되는 기간
		/// </summary>
		AP_NONE = 1,
		/// <summary>
		/// AP_NONE is 1, so AP_DAILY is 2, AP_WEEKLY 3 and AP_PVPSEASON 4, and the default 0
		/// matches no member.
		/// </summary>
		AP_DAILY,
		AP_WEEKLY,
		AP_PVPSEASON
	} // enum E_ACHIEVEMENT_PERIOD
	#endregion E_AchievementPeriod

	#region E_ActionTypePlayGuide
	public enum E_ACTION_TYPE_PLAY_GUIDE
	{
		/// <summary>
		/// None
		/// </summary>
		EAT_NONE = 0,
		
		/// <summary>
		/// 대사만 출력
		/// </summary>
		EAT_JUST_SHOW_SCRIPT,

		/// <summary>
		/// Counting from EAT_NONE at 0, EAT_RUN is 2, EAT_ULTIMATE_SKILL 9 and the last member 13.
		/// </summary>
		EAT_RUN,
		EAT_NORMAL_ATTAK,
		EAT_PASSIVE_SKILL_1,
		EAT_PASSIVE_SKILL_2,
		EAT_ACTIVIE_SKILL_1,
		EAT_ACTIVIE_SKILL_2,
		EAT_ACTIVIE_SKILL_3,
		EAT_ULTIMATE_SKILL,

		/// <summary>
		/// 전투에 승리합니다.
		/// </summary>
		EAT_WIN,

		/// <summary>
		/// 정지합니다.
		/// </summary>
		EAT_STURN,

		/// <summary>
		/// 포지션 변경 (특정 영웅의 포지션으로 변경, 이동 후 설정한 값 Normal로 리셋)
		/// </summary>
		EAT_CHANGE_HERO_POS,

		/// <summary>
		/// 포지션 변경 (특정 영웅의 포지션으로 변경, 원위치로 자신이 돌아가지 않음.)
		/// </summary>
		EAT_CHANGE_HERO_POS_AND_TARGET_NOT_MOVE_ORIGIN_POS

	}	// enum E_ACTION_TYPE_PLAY_GUIDE
	#endregion E_ActionTypePlayGuide

	#region E_SkillCategory
	public enum E_CANCEL_CATEGORY
	{
		/// <summary>
		/// GOOD is 0, BAD 1 and NOCANCEL 2.
		/// </summary>
		GOOD,
		BAD,
		NOCANCEL
	} // enum E_CANCEL_CATEGORY
	#endregion E_SkillCategory

	#region E_CharacterBookTab
	public enum E_CHARACTERBOOK_TAB
	{
		/// <summary>
		/// Tabs are numbered 0 to 4.
		/// </summary>
		ECT_TAB_1 = 0,
		ECT_TAB_2,
		ECT_TAB_3,
		ECT_TAB_4,
		ECT_TAB_5

	} // enum E_CHARACTERBOOK_TAB
	#endregion E_CharacterBookTab

	#region E_CharacterVoiceType
	public enum E_CHARACTER_VOICE
	{
		/// <summary>
		/// NONE_VOICE is 0 and WORLDBOSS_0910, the last member, is 26.
		/// </summary>
		NONE_VOICE = 0,
		CAT,
		COOL_MAN,
		CUTE_MONSTER,
		DARK_MAN,
		DEVIL_BOY,
		DOG,
		DRAGON,
		ELIN,
		EVIL_MONSTER,
		FAT_WOMAN,
		HOOKA,
		MACHO,
		NORMAL_BOY,
		PLANTS,
		QUIET_BOY,
		QUIET_GIRL,
		GOLEM,
		SEXY_WOMAN,
		YOUNG_GIRL,
		POPORI,
		STRONG_MAN,
		BIRD,
		FISH,
		MOTH,
		SCORPION,
		WORLDBOSS_0910,
	}

	#endregion E_CharacterVoiceType

	#region E_AttendanceType
	public enum E_ATTENDANCE_TYPE
	{
		/// <summary>
		/// Values run 0 to 3, with EATT_NONE as 0.
		/// </summary>
		EATT_NONE = 0,
		EATT_NEW_USER,
		EATT_NORMAL,
		EATT_RETURN
	} // enum E_ATTENDANCE_TYPE
	#endregion E_AttendanceType

	#region E_BUFF_DEBUFF_TYPE
	public enum E_BUFF_DEBUFF_TYPE
	{
		/// <summary>
		/// The leading-comma layout adds one line per new member; NONE is 0, MaxHP 1, and
		/// ManyTargetAddHeal last at 28.
		/// </summary>
		NONE = 0
		, MaxHP
		, Speed
		, Aggro
		, Attack
		, Defence
		, CriticalProbPercent
		, RegistCriticalProb
		, EvadeProbPercent
		, CounterProbPercent
		, Concentration
		, DoubleAttack
		, RegistDOT
		, RegistDebuff
		, RegistCC
		, RegistDisturb
		, RegistDispel
		, AddPickFrontRow
		, AddPickBackRow
		, ReduceSkillCoolPercent
		, FrontRowAddDamage
		, BackRowAddDamage
		, SoloTargetAddDamage
		, ManyTargetAddDamage
		, PenetrateAdd
		, CriticalAttackBoost
		, NormalAttackEvadeAdd
        , SoloTargetAddHeal
        , ManyTargetAddHeal
	} // enum E_BUFF_DEBUFF_TYPE
	#endregion E_BUFF_DEBUFF_TYPE.

	#region E_BUYLINK_TYPE
	public enum E_BUYLINK_TYPE
	{
		/// <summary>
		/// Only 1 and 2 exist, so 0 matches no member.
		/// </summary>
		BUYLINK_HERO = 1,
		BUYLINK_ITEM = 2
	} // enum E_BUYLINK_TYPE
	#endregion E_BUYLINK_TYPE

	#region E_DropBox_HeroHolder
	public enum E_DROPBOX_HEROHOLDER
	{
		HERO_NONE = 0,
		E_BUY_AFFIRMATIVE,
		E_BUY_NORMAL_HERO,
		E_BUY_RARE_HERO,
		E_MERGE_TO_STAR2,
		E_MERGE_TO_STAR3,
		E_MERGE_TO_STAR4,
		E_MERGE_TO_STAR5,
		E_MERGE_TO_STAR6,
		E_SPIRIT_STAR3,
		E_SPIRIT_STAR4,
		E_SPIRIT_STAR5,
		E_SPIRIT_STAR6,
		/// <summary>
		/// E_HERO_13 through E_HERO_20 take exactly 13 through 20, so each suffix equals its value.
		/// </summary>
		E_HERO_13,
		E_HERO_14,
		E_HERO_15,
		E_HERO_16,
		E_HERO_17,
		E_HERO_18,
		E_HERO_19,
		E_HERO_20,
		E_ATTENDANCE_EVENT_3HERO,
		E_ATTENDANCE_EVENT_4HERO,
		// 영웅 뽑기 - 행운의 영웅 뽑기(희망) 획득가능 영웅
		E_LUCKYHEROGACHA_GOOD,
		E_EVENT_HERO_TYPE1,
		E_EVENT_HERO_TYPE2,
		E_EVENT_HERO_TYPE3,
		E_EVENT_HERO_TYPE4,
		E_EVENT_HERO_TYPE5,
		/// <summary>
		/// Value 29 here, while the same name in E_DROPBOX_ITEMHOLDER is 97; the two enums must not
		/// be cast into each other.
		/// </summary>
		E_FIRST_11MAP
	} // enum E_DROPBOX_HEROHOLDER
	#endregion E_DropBox_HeroHolder

	#region E_DropBox_ItemFindType
	public enum E_DROPBOX_ITEMHOLDER
	{
		/// <summary>
		/// ITEM_NONE is 0 and E_ITEM_1 through E_ITEM_6 are 1 to 6.
		/// </summary>
		ITEM_NONE = 0,
		E_ITEM_1,
		E_ITEM_2,
		E_ITEM_3,
		E_ITEM_4,
		E_ITEM_5,
		E_ITEM_6,
		E_ITEM_1_GRADE_1,
		E_ITEM_2_GRADE_1,
		E_ITEM_3_GRADE_1,
		E_ITEM_4_GRADE_1,
		E_ITEM_5_GRADE_1,
		E_ITEM_6_GRADE_1,
		E_ITEM_1_GRADE_2,
		E_ITEM_2_GRADE_2,
		E_ITEM_3_GRADE_2,
		E_ITEM_4_GRADE_2,
		E_ITEM_5_GRADE_2,
		E_ITEM_6_GRADE_2,
		E_ITEM_1_GRADE_3,
		E_ITEM_2_GRADE_3,
		E_ITEM_3_GRADE_3,
		E_ITEM_4_GRADE_3,
		E_ITEM_5_GRADE_3,
		E_ITEM_6_GRADE_3,
		/// <summary>
		/// Unlike E_ITEM_1 to E_ITEM_6, the suffix does not match the value: E_ITEM_7 is 25 after
		/// the three grade blocks of six.
		/// </summary>
		E_ITEM_7,
		E_ITEM_8,
		E_ITEM_9,
		E_ITEM_10,
		E_ITEM_11,
		E_ITEM_12,
		E_ITEM_13,
		E_ITEM_14,
		E_ITEM_15,
		E_ITEM_16,
		E_ITEM_11_GRADE_1,
		E_ITEM_12_GRADE_1,
		E_ITEM_13_GRADE_1,
		E_ITEM_14_GRADE_1,
		E_ITEM_15_GRADE_1,
		E_ITEM_16_GRADE_1,
		E_ITEM_11_GRADE_2,
		E_ITEM_12_GRADE_2,
		E_ITEM_13_GRADE_2,
		E_ITEM_14_GRADE_2,
		E_ITEM_15_GRADE_2,
		E_ITEM_16_GRADE_2,
		E_ITEM_11_GRADE_3,
		E_ITEM_12_GRADE_3,
		E_ITEM_13_GRADE_3,
		E_ITEM_14_GRADE_3,
		E_ITEM_15_GRADE_3,
		E_ITEM_16_GRADE_3,
		E_ITEM_17,
		E_ITEM_18,
		E_ITEM_19,
		E_ITEM_20,
		E_ITEM_21,
		E_ITEM_22,
		E_ITEM_23,
		E_ITEM_24,
		E_ITEM_25,
		E_ITEM_26,
		E_ITEM_27,
		E_ITEM_28,
		E_ITEM_29,
		E_ITEM_30,
		E_BUY_NORMAL_ITEM,
		E_BUY_RARE_ITEM,
		E_ACCESSORY_1,
		E_ACCESSORY_2,
		E_ACCESSORY_3,
		E_ACCESSORY_4,
		E_ACCESSORY_5,
		E_ACCESSORY_6,
		E_ACCESSORY_7,
		E_ACCESSORY_8,
		E_ACCESSORY_9,
		E_ACCESSORY_10,
		E_ACCESSORY_11,
		E_ACCESSORY_12,
		E_ACCESSORY_13,
		E_ACCESSORY_14,
		E_ACCESSORY_15,
		E_ACCESSORY_16,
		E_ACCESSORY_17,
		E_ACCESSORY_18,
		E_ACCESSORY_EQUIP_DUNGEON_STAR_3,
		E_ACCESSORY_EQUIP_DUNGEON_STAR_4,
		E_ACCESSORY_EQUIP_DUNGEON_STAR_5,
		E_ACCESSORY_EQUIP_DUNGEON_STAR_6,
		E_ATTENDANCE_EVENT_3EQUIP,
		E_EVENT_ITEM_TYPE1,
		E_EVENT_ITEM_TYPE2,
		E_EVENT_ITEM_TYPE3,
		E_EVENT_ITEM_TYPE4,
		E_EVENT_ITEM_TYPE5,
		/// <summary>
		/// Counted from ITEM_NONE at 0, this is 97.
		/// </summary>
		E_FIRST_11MAP,
		E_BALL_1,
		E_BALL_2,
		E_BALL_3,
		E_BALL_4,
		E_BALL_5,
		E_BALL_6,
		E_ARM_RARE_1,
		E_ARM_RARE_2,
		E_ARM_RARE_3,
		E_ARM_RARE_4,
		E_ARM_RARE_5,
		E_ARM_RARE_6,
		E_WEP_RARE_1,
		E_WEP_RARE_2,
		E_WEP_RARE_3,
		E_WEP_RARE_4,
		E_WEP_RARE_5,
		/// <summary>
		/// Last member, at 115.
		/// </summary>
		E_WEP_RARE_6
	} // enum E_DROPBOX_ITEMHOLDER
	#endregion E_DropBox_ItemFindType

	#region E_BUY_WHAT
	/// <summary>
	/// The attribute carries only a message, so uses are flagged as warnings, not errors.
	/// </summary>
	[System.ObsoleteAttribute("Use E_RES_TYPE instead.")]
	public enum E_BUY_WHAT
	{
		BUY_MONEY = 1,

		//SELL
		BUY_GEM = 2,
		BUY_STAMINA = 3,
		BUY_PVP_TICKET = 8,
		BUY_STAR_PARTICLE = 9,
		BUY_RAID_TICKET = 10,

		BUY_HERO_EXP_POINT = 12,
		BUY_SPIRIT = 13,

		//LOTTERY
		BUY_DROPBOX = 14,
		/// <summary>
		/// Explicit numbers mean this grouping does not change values; the enum uses every value
		/// from 1 to 19 exactly once.
		/// </summary>
		BUY_NORMAL_HERO = 4,
		BUY_RARE_HERO = 5,
		BUY_NORMAL_ITEM = 6,
		BUY_RARE_ITEM = 7,

		//TICKET
		BUY_EQUIP_DUNGEON_TICKET = 11,

		//TOKEN
		BUY_ITEM_TOKEN_1 = 15,
		BUY_ITEM_TOKEN_2 = 16,
		BUY_ITEM_TOKEN_3 = 17,
		BUY_ITEM_TOKEN_4 = 18,

		// ETC
		BUY_DAILY_CLEAR_COUNT_RESET = 19
	} // enum E_BUY_WHAT
	#endregion E_BUY_WHAT

	#region E_RewardType
    [System.ObsoleteAttribute("Use E_RES_TYPE instead.")]
	public enum E_DROPBOX_REWARDTYPE
	{
		/// <summary>
		/// Values run from EDR_NONE at 0 to EDR_EQUIP_SLOT_4_MATERIAL at 17.
		/// </summary>
		EDR_NONE = 0,
		EDR_MONEY,
		EDR_GEM,
		EDR_STAMINA,
        EDR_SPIRIT,
		EDR_ITEM,
		EDR_HERO,
		EDR_ITEM_HOLDER,
		EDR_HERO_HOLDER,
		EDR_RAIDTICKET,
		EDR_PARTICLE,
		EDR_PVPTICKET,
		EDR_EQUIP_DUNGEON_TICKET,
		EDR_HERO_EXP_POINT_POTION,
		EDR_EQUIP_SLOT_1_MATERIAL,
		EDR_EQUIP_SLOT_2_MATERIAL,
		EDR_EQUIP_SLOT_3_MATERIAL,
		EDR_EQUIP_SLOT_4_MATERIAL
	} // enum E_DROPBOX_REWARDTYPE
	#endregion E_RewardType

	#region E_EQUIP_DUNGEON_DIFFICULTY
	public enum E_EQUIP_DUNGEON_DIFFICULTY
	{
		/// <summary>
		/// EEDD_DIFFICULTY_n has the value n, for n from 1 to 4.
		/// </summary>
		EEDD_NONE = 0,
		EEDD_DIFFICULTY_1,
		EEDD_DIFFICULTY_2,
		EEDD_DIFFICULTY_3,
		EEDD_DIFFICULTY_4
	} // enum E_EQUIP_DUNGEON_DIFFICULTY
	#endregion E_EQUIP_DUNGEON_DIFFICULTY

	#region E_EQUIP_DUNGEON_SUBTYPE
	public enum E_EQUIP_DUNGEON_SUBTYPE
	{
		/// <summary>
		/// EEDS_ITEM_TOKEN_n has the value n, while BUY_ITEM_TOKEN_1 to 4 in E_BUY_WHAT are 15 to
		/// 18, so the two do not map by a direct cast.
		/// </summary>
		EEDS_NONE = 0,
		EEDS_ITEM_TOKEN_1,
		EEDS_ITEM_TOKEN_2,
		EEDS_ITEM_TOKEN_3,
		EEDS_ITEM_TOKEN_4
	} // enum E_EQUIP_DUNGEON_SUBTYPE
	#endregion E_EQUIP_DUNGEON_SUBTYPE
} // class DataSheet
