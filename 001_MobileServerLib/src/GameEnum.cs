/*
 * Declares only enums and no logic, so it holds named integer codes for many game areas: login and
 * social services, friend lists, expedition and PVP progress, server load, hero slots, deck tabs
 * and post-processing modes. Several enums pin explicit values or keep placeholder members, so
 * their numbers stay fixed when members are reordered or added.
 */
using UnityEngine;

public enum E_SNS_TYPE
{
	NONE,
	MITALK,
	GAME_CENTER,
}

public enum E_SAVED_USERINFORMATION_RESULT
{
	SUCCESS,
	FAIL
}


public enum E_JOIN_USER_INVITEKEY_RESULT
{ 
	INVITED_SUCCESS,
	INVITED_FAILURE,
	/// <summary>
	/// The explicit 2 is the same value it would get from its position after INVITED_FAILURE (1),
	/// so a member inserted above it would share the value 2.
	/// </summary>
	INVITER_NOT_EXIST = 2, 
}

public enum E_LANGUAGE
{
	CURRENT,
	KOREAN,
	CHINESE,
}



#region Achievement
public enum E_PERIOD_ACHIEVEMENTSTATUS
{
	/// <summary>
	/// Only -1 has a name here; any other integer cast to this enum is still legal but has no named
	/// member.
	/// </summary>
	EPS_ATTAINED = -1,
}
#endregion


#region QuestAreaList
public enum E_TUTORIALSTATUS
{
	ETS_NONE,
	ETS_IN_TUTORIAL,
	ETS_TUTORIAL_ENDED,
	ETS_TUTORIAL_SKIPPED
}
#endregion


#region Friend
public enum E_FRIENDTAB
{
	ETAB_NONE = 0,	
	ETAB_MYFRIEND,
	ETAB_RECOMMEND,
	ETAB_WAITING,
	ETAB_MYSNSFRIEND,
	ETAB_FRIEND_HELPERS,
	ETAB_MYBESTFRIEND,
	ETAB_CODE_INVITE_FRIEND
}

public enum E_FRIENDSTATUS
{
	EFT_NONE = 0,
	EFT_RECOMMENDED,      // 추천 받은 상태일때.
	/// <summary>
	/// The unused placeholders keep EFT_FRIEND at 4, EFT_SNS_FRIEND at 8 and EFT_BEST_FRIEND at 9;
	/// deleting them would shift those numbers.
	/// </summary>
	EFT_UNUSED___0,
	EFT_UNUSED___1,
	EFT_FRIEND,				// 친구
	EFT_UNUSED___2,
	EFT_UNUSED___3,
	EFT_UNUSED___4,
	EFT_SNS_FRIEND,		// SNS 친구
	EFT_BEST_FRIEND 		// 베스트 친구
};

public enum E_FRIENDTAB_STATUS
{
	E_DEFAULT,
	E_LOGIN_NEEDED,
	E_LOADING,
	E_TRY_AGAIN
}
#endregion

public enum FELLOWSHIP_STATUS
{
    /// <summary>
    /// Uses -1 for no state, so the real states run from 0 to 3 in the order they are listed.
    /// </summary>
    FC_NONE = -1, // 없음.
    SAVE_CONQUER_DECK = 0, // 출전 덱 저장.
    IN_CONQUER = 1, // 원정중.
    ENDED_CONQUER = 2, // 정복 종료.(보상 미수령)
    REWARDED_CONQUER = 3, // 보상 받았음.(추가 재원정 가능)
}

public enum FELLOWSHIP_NO
{
    FN_1 = 1,
    FN_2 = 2,
    FN_3 = 3,
    /// <summary>
    /// FN_MAX is one past the last slot, so the valid numbers are 1 to 3 and a count up from FN_1
    /// that stops below FN_MAX visits three slots.
    /// </summary>
    FN_MAX = 4,
}

public enum E_USERPARTY_DECK
{
	EPT_NONE = -1,
	EPT_DECK = 0,
	EPT_CONQUER = 1,
}


#region System
public enum E_LOGIN_SERVICE_TYPE
{
	NONE = 0,
	GOOGLE_EMAIL = 1,
	FACEBOOK_LOGIN = 2,
	MI_LOGIN = 3,
	MITALK_LOGIN = 4,
	_360_LOGIN = 5,
	BAIDU_LOGIN = 6,
	GAME_CENTER_LOGIN = 7,
	NINEONE_LOGIN = 8,
	QQ_LOGIN = 9,
	UC_LOGIN = 10,
	PP_LOGIN = 11,
	WANDOU_LOGIN = 12,
	TONGBUTUI_LOGIN = 13,
	DIO_LOGIN = 14,
	ITOOLS_LOGIN = 15,
	KUAIYONG_LOGIN = 16
};
public enum E_CURRENT_SERVER_EVENT_TYPE
{
	GOLD= 0,
	DROPHEROPROB,
	DROPITEMPROB,
	EXP,
	STAMINA
};

public enum E_GAME_SERVER_BUSY
{
	ESB_NONE,     // 괜찮음.
	ESB_NORMAL, // 약간
	ESB_BUSY, // 꽤
	ESB_SUPERBUSY, // 매우
	ESB_MAINTENANCE, // 서버점검.
};

public enum E_NOTICE_TYPE
{
	NOTICE_BASIC,
	NOTICE_EVENT,
};


/// <summary>
/// Each member is a single bit, so values combine with |; for example WIFI plus GRAPHIC_HIGH gives
/// 8 | 128 = 136, and &amp; against a member tests for it.
/// </summary>
public enum E_LEAVE_MAP_VAL
{
	ELV_NONE = 0,	
	ELV_FRIEND_LEADER_HERO_USED  = (1<<0),	
	ELV_CONNECTION_NON_REACHABLE = (1<<1),		
	ELV_CONNECTION_CARRIER = (1<<2),		
	ELV_CONNECTION_WIFI = (1<<3),		
	ELV_USER_CASTED_ULTIMATESKILL = (1<<4),	
	ELV_OPTION_GRAPHIC_LOW = (1<<5),		
	ELV_OPTION_GRAPHIC_MID = (1<<6),	
	ELV_OPTION_GRAPHIC_HIGH = (1<<7),
	ELV_RAID = (1<<8),
    ELV_ONGOING_PVP_ABORTED_BY_USER = (1<<9),
    ELV_ONGOING_PVP_ABORTED_BY_ENTER_LOBBY = (1<<10),
};
#endregion
public enum SHOW_ANNOUNCE_LOCATION
{
	SHOW_FIRST_IMAGEANNOUNCE = 1, // 첫화면.
	SHOW_SHOP = 2,                // 상점.
}
public enum E_UI_DECO
{
	E_DECO_CLICK_ME = 1,
}


#region PVP
public enum E_SAVE_NICKNAME_FAIL
{
	E_NONE = 0,
	E_DUPLICATE_NICKNAME,		//닉네임 중복.
	E_WRONG_FORMAT,				//형식이 맞지않을 때.
	E_EXCEED_LENGTH,			//최대길이를 넘었을 때.
	E_BAD_WORD,					//욕설이포함되어있음.
	E_EXCEPTION_ERROR,			//기타 오류
	E_SHORT_LENGTH,				//짧을 때.
}

public enum E_PVP_STATUS
{
	E_PVP_NONE = 0,			// PVP 하지 않음.
	E_PVP_IN_BATTLE,		// 배틀 보냈음, 결과 받지 못한 상태.
	E_PVP_ENDED,			// PVP 끝난 상태.
	E_PVP_RECVED_REWARD		// PVP 보상 받았음.
}

public enum E_USERBATTLE_STATUS
{
	EUS_NONE = 0,		//Battle
	EUS_ONBATTLE = 1,
	EUS_USERWIN = 2,
	EUS_USERLOOSE = 3,
}

#endregion

public enum E_ITEM_VALIDITY_STATUS
{
	NONE = 0,
	EQUIPPEDITEM,
}

public enum E_COUPON_CODE_RESULT
{
	COUPON_SUCCESS,
	COUPON_NOT_EXIST,
	COUPON_BEFORE_START_TIME,
	COUPON_EXPIRED,
	COUPON_EXCEEDED_USE_TIME
}

public enum HERO_POS
{
	INVALID_HERO_POS = 0,
	USERHERO_1 = 1,
	USERHERO_2,
	USERHERO_3,
	USERHERO_4,
	USERHERO_5,
	/// <summary>
	/// Gets 6 implicitly, following USERHERO_5.
	/// </summary>
	USERHERO_SUB,
	// The effect tool's own hero, which stands as the first user hero.
	MY = USERHERO_1,
	USER_ULTIMATE_ITEM = 50,
	
	/// <summary>
	/// Every user-side value is below 66 and every enemy value (101 to 105) is above it, so one
	/// comparison with this value tells the two sides apart.
	/// </summary>
	USERENEMY_SEPERATOR = 66,
	
	ENEMYHERO_1 = 101,
	ENEMYHERO_2 = 102,
	ENEMYHERO_3 = 103,
	ENEMYHERO_4 = 104,
	ENEMYHERO_5 = 105,
}

#region NetGame
public enum E_WORLDBOSS_STATUS
{
	E_BOSS_NONE = 0,
	E_BOSS_WAIT,		// 보스 도전 무효
	E_BOSS_IN_BATTLE,	// 보스 도전 상태
	E_BOSS_ENDED,		// 보스 도전 완료 : 결과 받지 못한 상태.
	E_BOSS_RECVED_REWARD // 결과 받았음.
}
#endregion

#region MyDeck
public enum MYDECK_TAB
{
	TAB_1 = 1,
	TAB_2,
	TAB_3,
	/// <summary>
	/// TAB_MAX is 4, one past TAB_3, so there are three real tabs.
	/// </summary>
	TAB_MAX,
}
#endregion

#region Shader
// HDR
public enum HDRBloomMode
{
	Auto,
	On,
	Off
}

public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2,
}

/// <summary>
/// The explicit 0 and 1 fix the numbers regardless of member order.
/// </summary>
public enum TweakMode34

{
	Basic = 0,
	Complex = 1,
}

public enum LensflareStyle34

{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

public enum EdgeDetectMode
{
	/// <summary>
	/// The values 0 to 4 are written out, so reordering the members does not change them.
	/// </summary>
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
	TriangleLuminance = 4,
}

#endregion
