/// <summary>
/// Client-side enumerations for scenes, result kinds, equipment dungeon stages, PVP grades, hero
/// sorting, loading waits, observer events, skill slots and button locations, plus a payment
/// callback contract. Members without an explicit value count up from 0, or from the last explicit
/// value, in declaration order. Inserting a member in such a list shifts the numbers of every later
/// member. Lists that give every member an explicit number, such as E_OBSERVER_EVENT and
/// E_LOADING_FLAG_FROM_CLIENT, keep their numbers when new members are appended. E_OBSERVER_EVENT
/// is the event type used by the ObserverBase interface.
/// </summary>
public enum SCENE_NO
{
    /// <summary>
    /// Implicit values run from 0 to 7 in this order, so SCENE_BATTLE is 6 and
    /// SCENE_WORLDBOSS_BATTLE is 7.
    /// </summary>
    SCENE_SPLASH,
    SCENE_INTRO,
    SCENE_LOBBY,
    SCENE_CHANGER_TIP,
    SCENE_CHANGER_CHARACTER,
    SCENE_CHANGER_GUIDE,
    SCENE_BATTLE,
    SCENE_WORLDBOSS_BATTLE,
}

public enum E_RESULT_TYPE
{
    NONE,
    HERO,
    ITEM
}

// Equipment (equipment_list.xml)
public enum E_EQUIP_DUNGEON_TYPE
{
    /// <summary>
    /// EDT_NONE is 0, and the three stage kinds follow as 1, 2 and 3.
    /// </summary>
    EDT_NONE,
    EDT_NORMAL,         // 일반 스테이지
    EDT_MID_BOSS,       // 중간 보스 스테이지
    EDT_LAST_BOSS,      // 최종 보스 스테이지
}

public enum E_EQUIPDUNGEON_STAGE_TYPE
{
    EST_NONE                         = 0,
    /// <summary>
    /// This member counts on from the explicit 0, so slots 1 to 3 each take a normal and boss pair:
    /// for slot n, normal is 2n-1 and boss is 2n. For example, slot 2 gives 3 and 4, and
    /// EST_SLOT_4_LAST_BOSS_STAGE ends at 7.
    /// </summary>
    EST_SLOT_1_NORMAL_STAGE,        // 1 슬롯 일반 스테이지
    EST_SLOT_1_BOSS_STAGE,          // 1 슬롯 보스 스테이지
    EST_SLOT_2_NORMAL_STAGE,        // 2 슬롯 일반 스테이지
    EST_SLOT_2_BOSS_STAGE,          // 2 슬롯 보스 스테이지
    EST_SLOT_3_NORMAL_STAGE,        // 3 슬롯 일반 스테이지
    EST_SLOT_3_BOSS_STAGE,          // 3 슬롯 보스 스테이지
    EST_SLOT_4_LAST_BOSS_STAGE,     // 4 슬롯 마지막 보스 스테이지
}

public enum E_PVP_GRADE
{
    EPG_NONE                        = 0,
    /// <summary>
    /// The grades run from 1 (BRONZE) to 6 (CHALLENGER) in declared order, with 0 meaning none.
    /// </summary>
    EPG_BRONZE,                     // 브론즈
    EPG_SILVER,                     // 실버
    EPG_GOLD,                       // 골드
    EPG_PLATINUM,                   // 플래티넘
    EPG_DIAMOND,                    // 다이아몬드
    EPG_CHALLENGER                  // 챌린저
}

public enum E_HERO_SORT
{
    EHS_NONE = 0,
    EHS_LEVEL_WITH_COMPARE_IN_DECK, // 덱에서 배운 레벨순.
    EHS_STARGRADE_WITH_COMPARE_IN_DECK, // 덱에서 배운 별등급순.
    EHS_LEVEL,                      // (영웅 조합시의 용도)레벨순.
    EHS_STARGRADE,                  // (영웅 조합시의 용도)별등급순.
}

public enum E_ITEM_SELECT_MODE
{
    NORMAL_SELECT,
    ITEMS_MULTIPLE_SELECT,
}

public enum E_LOADING_FLAG_FROM_CLIENT
{
    ELF_WAIT_HERO_ENCHANT_SMALL_DIRECT                       = 0,
    ELF_WAIT_PLATFORM_INAPP                                  = 1,
    ELF_WAIT_MAKE_CHARACTER_BOOK                             = 2,
    ELF_WAIT_DATASHEET_RELOADING                             = 3,
    ELF_WAIT_TOWER_JUMP_DIRECT                               = 4,
}

/// <summary>
/// Declared internal, so it is visible only inside this assembly.
/// </summary>
internal enum E_HERO_VISIBLE_INFO_KEY
{
    E_ULTIMATE_INFO,
    E_EVOLVE_INFO,
    E_LEADER_INFO,
    E_MASTER_INFO,
}

// Tower (tower_dungeon.xml)
public enum E_SELECTED_TOWER_STATE
{
    ESTS_NONE,
    ESTS_CAN_PLAY,
    ESTS_CANNOT_PLAY_FOR_ALREADY_CLEAR,
    ESTS_CANNOT_PLAY_FOR_NOT_ARRIVED_BEFORE,
    ESTS_CAN_JUMP,
}

// 이펙트에 대한 상태
public enum E_EFFECT_STATUS : int
{
    EES_NONE = 0,
    EES_AUTO_DESTROY,                       // Effect가 자동으로 Effect를 사라지게 한다.
    EES_AUTO_DESTROY_AFTER_FIXED_UPDATE,    // FixedUpdate() 이후가 불리자 마자 Effect를 사라지게 한다.
    EES_KEEP,                               // Named by CommonUsingEffect: the effect stays until it is removed.
}

public enum E_LOBBY_STATE
{
    NORMAL_LOBBY,
    FRIEND_LOBBY,
}

public enum E_OBSERVER_EVENT
{
    /// <summary>
    /// Every event carries an explicit number from 0 to 24 with no gaps.
    /// </summary>
    EOE_CHANNGE_WINDOW                              = 0,
    EOE_RECEIVE_USERDATA_PACKET                     = 1,
    EOE_RECEIVE_HERO_EQUIPPEDITEM_PACKET            = 2,
    EOE_RECEIVE_ITEM_ENCHANT_PACKET                 = 3,
    EOE_RECEIVE_USERITEM_PACKET                     = 4,
    EOE_RECEIVE_USERHERO_PACKET                     = 5,
    EOE_RECEIVE_USERSTACKITEM_PACKET                = 6,
    EOE_RECEIVE_IMAGE_TEXT_VIEWER_PACKET            = 7,
    EOE_RECEIVE_CURRENT_PVP_PACKET                  = 8,
    EOE_RECEIVE_CURRENT_WORLDBOSS_PACKET            = 9,
    EOE_CLOSE_RAID_AND_AGAIN_GO_RAID                = 10,
    EOE_RECEIVE_NEW_SHOP_ID_LEFT_COUNT              = 11,
    EOE_RECEIVE_SHOP_BUY_PRODUCT                    = 12,
    EOE_CHANGE_INDICATE_BUTTON_STATE                = 13,
    EOE_CHANGE_USER_SHOP_PAY_REAL_MONECOUNT         = 14,
    EOE_START_ULTIMATE_DIRECT                       = 15,
    EOE_FINISH_ULTIMATE_DIRECT                      = 16,
    EOE_CLOSE_SCENE_CHANGER                         = 17,
    EOE_CLOSE_ITEM_ENCHANT_SUCCESS_WINDOW           = 18,
    EOE_RECEIVE_BATTLE_ENDED_PACKET                 = 19,
    EOE_RECEIVE_CURRENT_SERVER_EVENT                = 20,
    EOE_RECEIVE_TOWER_JUMP_PACKET                   = 21,
    EOE_RECEIVE_TOWER_CLEARED_RESET_PACKET          = 22,
    EOE_RECEIVE_SC_HERO_EVOLVE_PACKET               = 23,
    EOE_RECEIVE_CHANGED_REPRESENTATIVE_HERO_PACKET  = 24,
}

public enum E_SKILL_SLOT
{
    /// <summary>
    /// Active skills take 1 to 3, passives 4 and 5, and the ultimate 6, while 0 means no slot.
    /// </summary>
    NONE                = 0,
    ACTIVE_SKILL_01     = 1,
    ACTIVE_SKILL_02     = 2,
    ACTIVE_SKILL_03     = 3,
    PASSIVE_SKILL_01    = 4,
    PASSIVE_SKILL_02    = 5,
    ULTIMATE_SKILL      = 6,
}

public enum SkillButtonLocation
{
    SBL_BOTTOM                      = 0,
    SBL_CASTSKILL_ON_NORMALATTACK   = 1,
    /// <summary>
    /// SBL_MAX equals the number of locations declared before it, which is 2.
    /// </summary>
    SBL_MAX                         = 2,
}

namespace MobileServerMain
{
    public enum E_GAMELOG 
    {
        E_GAMELOG_NONE                       = 0,
        E_GAMELOG_HERO_KILL_HERO             = 1,
        E_GAMELOG_ENTER_MAP_STAGE            = 2,
    }

    // 이펙트 순서
    public enum E_SKILLEFFECCT_ORDER
    {
        /// <summary>
        /// The order values start at 1 and no member is 0, so the default value of this enum
        /// matches no named order.
        /// </summary>
        ESE_ORDER_1            = 1,
        ESE_ORDER_2            = 2,
        ESE_ORDER_3            = 3,
    }
}

public interface PayCallback
{
    /// <summary>
    /// A success carries an order id, a failure a reason string, and a cancel carries no data.
    /// </summary>
    void OnPaySuccess(string orderId);
    void OnPayFailed(string reason);
    void OnPayCanceled();
}
