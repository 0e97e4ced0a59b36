using System;
using System.Collections.Generic;
/*
 * 
 * DO NOT EDIT THIS SOURCE(Auto-Generated Source)
 * 
 */

public partial class DataSheet : SingletonFactory<DataSheet>
{
    #region [PlayGuide Description]
    public enum E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE
    {        
        EIP_NONE,
        EIP_INIT_USER_TEAM,
        EIP_INIT_ENEMY_TEAM,
        EIP_INIT_ALL_TEAM,
    }
    #endregion
    #region [PlayGuide Description]
    public enum E_EVENT_TYPE_PLAY_GUIDE
    {        
        EETP_NONE,
        EETP_SHOW_IMAGE_TEXTVIEWER,
        EETP_GO_NEXT_PLAY_GUIDE,
        EETP_SHOW_STAR_COLLECTING_DIRECT,
        EETP_SHOW_HERO_ACTION_SCRIPT,
        EETP_RUNAWAY_AND_FADE_OUT,
        EETP_GO_BOSS_AND_WHITE_FADE_OUT_WITH_END,
        EETP_GO_LOBBY_SCENE,
    }
    #endregion
    #region [골드던전 기본정보 유형]
    public enum E_GOLD_DUNGEON
    {        
        E_GOLD_DUNGEON_01 = 1,// 골드채굴-소
        E_GOLD_DUNGEON_02 = 2,// 골드채굴-중
        E_GOLD_DUNGEON_03 = 3,// 골드채굴-대
        E_GOLD_DUNGEON_04 = 4,// 폭발적인 회복-소
        E_GOLD_DUNGEON_05 = 5,// 폭발적인 회복-중
        E_GOLD_DUNGEON_06 = 6,// 폭발적인 회복-대
        E_GOLD_DUNGEON_07 = 7,// 힘을 모아라
        E_GOLD_DUNGEON_08 = 8,// 보물을 먹는 괴물
    }
    #endregion
    #region [영웅 직업 타입 정보]
    public enum E_HERO_CLASS
    {        
        HC_UNDEFINED = 0,
        HC_DEFENDER,
        HC_FIGHTER,
        HC_ASSASIN,
        HC_HEALER,
        HC_SUPPORTER,
    }
    #endregion
    #region [PlayGuid Hero Description]
    public enum E_HERO_POS_IN_PLAY_GUIDE
    {        
        EHP_NONE,
        EHP_HERO_1,
        EHP_HERO_2,
        EHP_HERO_3,
        EHP_HERO_4,
        EHP_HERO_5,
        EHP_HERO_6,
        EHP_ENEMY_1,
        EHP_ENEMY_2,
        EHP_ENEMY_3,
        EHP_ENEMY_4,
        EHP_ENEMY_5,
    }
    #endregion
    #region [ImageViewer Description]
    public enum E_IMAGEGUIDE_LINK_TYPE
    {        
        EILT_NONE,
        EILT_GO_PARTYDECK,
        EILT_GO_SHOP_SPWANTAB,
        EILT_GO_FRIEND,
        EILT_GO_KNIGHT,
        EILT_GO_ITEM_INVENTORY,
    }
    #endregion
    #region [ImageViewer Description]
    public enum E_IMAGEGUIDE_TYPE
    {        
        EIT_NONE,
        EIT_HERO_EVOLVE,
        EIT_FRIEND,
        EIT_HERO_LEVELUP,
        EIT_HERO_MERGE,
        EIT_HERO_ENCHANT,
        EIT_SPWAN_HERO_SHOP,
        EIT_GO_EXPORATION,
        EIT_ITEM_EQUIP,
    }
    #endregion
    #region [인디케이팅 UI 유형]
    public enum E_INDICATE_UI
    {        
        E_INDICATE_NONE,
        E_INDICATE_ENTERMAP,
        E_INDICATE_LAST_PLAY_MAP,
        E_INDICATE_SHOP,
        E_INDICATE_SPWAN_TAB_IN_SHOP,
        E_INDICATE_PARTY_DECK,
        E_INDICATE_ITEM_INVENTORY_UI,
        E_INDICATE_ACHIEVEMENT_UI,
        E_INDICATE_MAKE_ITEM_UI,
        E_INDICATE_EVENTTAB_IN_ACHIEVEMENT_UI,
        E_INDICATE_BATTLETAB_IN_ACHIEVEMENT_UI,
        E_INDICATE_HEROTAB_IN_ACHIEVEMENT_UI,
        E_INDICATE_SOCIALTAB_IN_ACHIEVEMENT_UI,
        E_INDICATE_STORYTAB_IN_ACHIEVEMENT_UI,
        E_INDICATE_ADVENTURETAB_IN_ACHIEVEMENT_UI,
        E_INDICATE_ALL_GET_REWARD_IN_ACHIEVEMENT_UI,
        E_INDICATE_FIRST_HERO_CARD_IN_DECK,
        E_INDICATE_ENCHANT_IN_HEROINFO,
        E_INDICATE_MERGE_IN_HEROINFO,
        E_INDICATE_EVOLVE_IN_HEROINFO,
        E_INDICATE_SELL_IN_HEROINFO,
        E_INDICATE_ENCHANT_PROCESS_BUTTON,
        E_INDICATE_MERGE_PROCESS_BUTTON,
        E_INDICATE_WINDOW_CLOSE_BUTTON,
        E_INDICATE_CLOSE_BUTTON_IN_WINDOW,
        E_INDICATE_EQUIP_BUTTON,
        E_INDICATE_FIRST_EQUIP_BUTTON,
        E_INDICATE_POPUP_OK,
        E_INDICATE_KNIGHT,
        E_INDICATE_INSTANCEDUNGEON,
        E_INDICATE_TOWER_ENTER_IN_WORLDMAP,
        E_INDICATE_BATTLE_ENTER_IN_TOWER,
        E_INDICATE_EQUIPDUNGEON_ENTER_IN_WORLDMAP,
        E_INDICATE_PVP_ENTER_IN_WORLDMAP,
        E_INDICATE_WORLDBOSS_ENTER_IN_WORLDMAP,
        E_INDICATE_GOLDDUNGEON_ENTER_IN_WORLDMAP,
        E_INDICATE_HERO_PIECE_ENTER_IN_WORLDMAP,
        E_INDICATE_FREIND_SELECT_BUTTON,
        E_INDICATE_AUTO_BUTTON_IN_BATTLE,
        E_INDICATE_SPEEDUP_BUTTON_IN_BATTLE,
        E_INDICATE_FIRST_ACTIVE_SKILL_BUTTON_IN_BATTLE,
        E_INDICATE_ULTIMATE_SKILL_BUTTON_IN_BATTLE,
        E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP,
        E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP,
        E_INDICATE_ENTER_IN_WORLDMAPUI,
        E_INDICATE_ENTER_IN_ITEMSELECTUI,
        E_INDICATE_ENTER_IN_EQUIPDUNGEONUI,
        E_INDICATE_CLOSE_BUTTON_IN_EVOLVE_INFO_UI,
        E_INDICATE_PARTYIN_BUTTON_HEROINFO,
        E_INDICATE_EMPTY_PARTY_SLOT,
        E_INDICATE_CAN_IN_PARTY_HERO_CARD_IN_DECK,
        E_INDICATE_CAN_EQUIP_FIRST_ITEM_SELECTED_HERO,
        E_INDICATE_PLAYABLE_LAST_AREA_IN_WORLDMAP,
        E_INDICATE_MAKE_ITEM_TAB,
        E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI,
        E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI,
        E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI,
        E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI,
        E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI,
        E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP,
        E_INDICATE_LVELUP_BUTTON_IN_CHARACTERINFOUI,
        E_INDICATE_CAN_USE_EXP_PORTION,
        E_INDICATE_PARTY_SELECT_YOURLEADER,
        E_INDICATE_CHARACTER_CHANGE_BATTLEPARTY_SELECTPOPUP,
        E_INDICATE_BACKKEY_PARTY,
        E_INDICATE_BACKKEY_MAP,
        E_INDICATE_DECK_REINFORCE,
        // The gacha's reward window, whose closing ends a shop step of the tutorial.
        GACHA_REWARD,
        // The world map, whose step ends once its current world boss and PvP have arrived.
        WORLDMAP,
        // The first skill button of the battle.
        BATTLE_HERO_SKILL_SLOT_1,
    }
    #endregion
    #region [인던 난이도 유형]
    public enum E_INDUN_DIFFICULTY
    {        
        E_DIFFICULTY_STEP1 = 1,
        E_DIFFICULTY_STEP2 = 2,
        E_DIFFICULTY_STEP3 = 3,
        E_DIFFICULTY_BOSS_NORMAL = 4,
        E_DIFFICULTY_BOSS_HARD = 5,
    }
    #endregion
    #region [아이템 장착 슬롯 유형]
    public enum E_ITEM_EQUIP_SLOT
    {        
        NONE,
        EQUIP_SLOT1,
        EQUIP_SLOT2,
        EQUIP_SLOT3,
        EQUIP_SLOT4,
        // The slots by what they hold, as the crafting screen names them.
        EQUIP_WEAPON = EQUIP_SLOT1,
        EQUIP_ARMOR = EQUIP_SLOT2,
        EQUIP_ACCESSORY = EQUIP_SLOT3,
        EQUIP_CASH_ACCESSORY = EQUIP_SLOT4,
    }
    #endregion
    #region [아이템 스탯 랜덤화 타입 정보 TYPE]
    public enum E_ITEM_RANDOMSTAT
    {        
        EIRS_NONE,
        EIRS_SHARE,
        EIRS_ShareWep_High,
        EIRS_ShareWep_Middle,
        EIRS_ShareWep_Low,
        EIRS_ShareArm_High,
        EIRS_ShareArm_Middle,
        EIRS_ShareArm_Low,
        EIRS_ShareAcc_High,
        EIRS_ShareAcc_Middle,
        EIRS_ShareAcc_Low,
        EIRS_DEFENDER,
        EIRS_SUPPORTER,
        EIRS_FIGHTER,
        EIRS_ASSASIN,
        EIRS_HEALER,
        EIRS_DefenderWep_High,
        EIRS_DefenderWep_Middle,
        EIRS_DefenderWep_Low,
        EIRS_DefenderArm_High,
        EIRS_DefenderArm_Middle,
        EIRS_DefenderArm_Low,
        EIRS_DefenderClass_High,
        EIRS_DefenderClass_Middle,
        EIRS_DefenderClass_Low,
        EIRS_FighterWep_High,
        EIRS_FighterWep_Middle,
        EIRS_FighterWep_Low,
        EIRS_FighterArm_High,
        EIRS_FighterArm_Middle,
        EIRS_FighterArm_Low,
        EIRS_FighterClass_High,
        EIRS_FighterClass_Middle,
        EIRS_FighterClass_Low,
        EIRS_AssasinWep_High,
        EIRS_AssasinWep_Middle,
        EIRS_AssasinWep_Low,
        EIRS_AssasinArm_High,
        EIRS_AssasinArm_Middle,
        EIRS_AssasinArm_Low,
        EIRS_AssasinClass_High,
        EIRS_AssasinClass_Middle,
        EIRS_AssasinClass_Low,
        EIRS_SupporterWep_High,
        EIRS_SupporterWep_Middle,
        EIRS_SupporterWep_Low,
        EIRS_SupporterArm_High,
        EIRS_SupporterArm_Middle,
        EIRS_SupporterArm_Low,
        EIRS_SupporterClass_High,
        EIRS_SupporterClass_Middle,
        EIRS_SupporterClass_Low,
        EIRS_HealerWep_High,
        EIRS_HealerWep_Middle,
        EIRS_HealerWep_Low,
        EIRS_HealerArm_High,
        EIRS_HealerArm_Middle,
        EIRS_HealerArm_Low,
        EIRS_HealerClass_High,
        EIRS_HealerClass_Middle,
        EIRS_HealerClass_Low,
    }
    #endregion
    #region [LeaderBuff Description]
    public enum E_LEADERBUFF_EFFECT
    {        
        INC_HP_PERCENT = 1,
        INC_ATTACK_PERCENT = 2,
        INC_DEFENCE_PERCENT = 3,
    }
    #endregion
    #region [write log changing game money]
    [Obsolete("Use E_RES_LOG_TYPE instead.")]
    public enum E_LOG_CHANGE_GAMEMONEY
    {        
        ELM_NONE = 0,
        ELM_ADMIN_COMMAND = 1,
        ELM_INC_FELLOWSHIP_REWARD = 2,
        ELM_INC_DROPBOX_REWARD = 3,
        ELM_INC_SHOP_BUY = 4,
        ELM_INC_SELL_ITEM = 5,
        ELM_INC_SELL_HERO = 6,
        ELM_INC_BATTLE_REWARD = 7,

        ELM_INC_DEC_SEPERATOR = 100,
        ELM_DEC_ENCHANT_HERO = 101,
        ELM_DEC_BUY_ULTIMATEITEM = 102,
        ELM_DEC_FELLOWSHIP_GO = 103,
        ELM_DEC_SHOP_PAY = 104,
        ELM_DEC_ENCHANT_ITEM = 105,
    }
    #endregion
    #region [write log changing gem]
    [Obsolete("Use E_RES_LOG_TYPE instead.")]
    public enum E_LOG_CHANGE_GEM
    {        
        ELG_NONE = 0,
        ELG_ADMIN_COMMAND = 1,
        ELG_INC_TUTORIAL_GEM = 2,
        ELG_INC_DROPBOX_REWARD = 3,
        ELG_INC_SHOP_BUY = 4,
        ELG_INC_WORLDBOSS_REWARD = 5,
        ELG_INC_PVP_REWARD = 6,

        ELG_INC_DEC_SEPERATOR = 100,
        ELG_DEC_BUY_FELLOWSHIP = 101,
        ELG_DEC_BUY_MYDECK_TAB = 102,
        ELG_DEC_BUY_HEROSLOT = 103,
        ELG_DEC_BUY_ITEMSLOT = 104,
        ELG_DEC_FELLOWSHIP_COMPLETE = 105,
        ELG_DEC_SHOP_PAY = 106,
        ELG_DEC_RENEWAL_SHOP_PAY = 107
    }
    #endregion
    #region [write log changing hero exp poont]
    [Obsolete("Use E_RES_LOG_TYPE instead.")]
    public enum E_LOG_CHANGE_HEROEXPPOINT
    {        
        ELH_NONE = 0,
        ELH_ADMIN_COMMAND = 1,
        ELH_INC_SHOP_BUY = 2,

        ELH_INC_DEC_SEPERATOR = 100,
        ELH_DEC_HERO = 101,
    }
    #endregion
    #region [write log changing star particle]
    [Obsolete("Use E_RES_LOG_TYPE instead.")]
    public enum E_LOG_CHANGE_STARPARTICLE
    {        
        ELS_NONE = 0,
        ELS_ADMIN_COMMAND = 1,
        ELS_INC_DROPBOX_REWARD = 2,
        ELS_INC_SHOP_BUY = 3,
        ELS_INC_SELL_HERO = 4,

        ELS_INC_DEC_SEPERATOR = 100,
        ELS_DEC_EVOLVE_HERO = 101        
    }
    #endregion
    #region [write log insert user equipment]
    [Obsolete("Use E_RES_LOG_TYPE instead.")]
    public enum E_LOG_INSERT_USERITEM
    {        
        ELI_NONE = 0,
        ELI_ADMIN_COMMAND = 1,
        ELI_FIRST_CREATE = 2,
        ELI_DROPBOX = 3,
        ELI_SHOP = 4,
        ELI_EQUIP_ITEM_SHOP = 5,
        ELI_BATTLE = 6,
    }
    #endregion
    #region [write log insert user hero]
    [Obsolete("Use E_RES_LOG_TYPE instead.")]
    public enum E_LOG_INSERT_USERHERO
    {        
        ELH_NONE = 0,
        ELH_TEST = 1,
        ELH_ADMIN_COMMAND = 2,
        ELH_FIRST_CREATE = 3,
        ELH_EVOLVE = 4,
        ELH_MERGE = 5,
        ELH_FRIEND = 6,
        ELH_DROPBOX = 7,
        ELH_SHOP = 8,
    }
    #endregion
    #region [콘텐츠 별 가능 상품 유형]
    public enum E_MESSAGETYPE
    {        
        EMT_NONE = 0,
        EMT_REWARD,
        EMT_USER_PRESENT,
        EMT_TITLE_ATTENDANCE,
        EMT_TITLE_HEROMAXLEV,
        EMT_ONE_TIME_MAP_CLEAR_REWARD,
        EMT_WEBADMIN,
        EMT_USER_HELPER_PRESENT,
        EMT_USER_RANKUP,
        EMT_TITLE_VIP_ATTENDANCE_DOUBLE,
        EMT_TITLE_VIP_ATTENDANCE_BONUS,
        EMT_TITLE_VIP_ADDITIONAL_GEM,
        EMT_TITLE_VIP_NEW_LEVEL,
        EMT_TITLE_SHOP_SUBSCRIPTION,
        EMT_RETURN_TOWER_BATTLE_ENTER_RESOURCE,
        EMT_RETURN_PVP_BATTLE_ENTER_RESOURCE,
        EMT_RETURN_NORMAL_BATTLE_ENTER_RESOURCE,
        EMT_RETURN_GOLD_DUNGEON_BATTLE_ENTER_RESOURCE,
        EMT_WORLDBOSS_LAST_ATTACKER_BONUS,
        EMT_WORLDBOSS_REWARD_RANK,
        EMT_WORLDBOSS_REWARD_PERCENTAGE,
    }
    #endregion
    #region [NormarHero or FieldBoss or WorldBoss]
    public enum E_NORMAL_OR_BOSS
    {        
        NORMAL_HERO = 0,
        FIELD_BOSS = 1,
        WORLD_BOSS = 2,
        MID_FIELD_BOSS = 3,
        BOUNTY_BOSS = 4,
    }
    #endregion E_NORMAL_OR_BOSS
    #region [NPC Type]
    public enum E_NPC_BASIC_COLOR
    {        
        WHITE = 0,
        BLACK
    }
    #endregion
    #region [Look And Sound Collection]
    public enum E_NPC_LOOK_AND_SOUND
    {        
        NONE = 0,

        E_ARIN_ANGRY,
        E_ARIN_BIG_SMILE,
        E_ARIN_DECIDE,
        E_ARIN_DEFAULT,
        E_ARIN_HELP,
        E_ARIN_SMILE,
        E_ARIN_SUPRISE,
        E_ARIN_TEASE,
        E_ARIN_CRY,
        E_ARIN_WORRY,

        E_CATHERINE_ANGRY,
        E_CATHERINE_BIG_SMILE,
        E_CATHERINE_NORMAL,
        E_CATHERINE_DEFAULT,
        E_CATHERINE_SMILE,
        E_CATHERINE_TEASE,
        E_CATHERINE_WORRY,

        E_POPORI_CRY,
        E_POPORI_DEFAULT,
        E_POPORI_UGLY,
        E_POPORI_SAD,
        E_POPORI_HAPPY,
        
        E_MINISTER_BEFORE_DEFAULT,
        E_MINISTER_BEFORE_EVIL,
        E_MINISTER_AFTER_DEFAULT,

    }
    #endregion
    #region [결제 타입]
    [Obsolete("Use E_RES_TYPE instead.")]
    public enum E_PAYMENT
    {        
        PAYMENT_NONE = 0,
        PAYMENT_REAL_MONEY,
        PAYMENT_GEM,
        PAYMENT_GAME_MONEY,
        PAYMENT_SPIRIT,
        PAYMENT_STAR_PARTICLE,
        PAYMENT_EQUIP_SLOT_1_MATERIAL,
        PAYMENT_EQUIP_SLOT_2_MATERIAL,
        PAYMENT_EQUIP_SLOT_3_MATERIAL,
        PAYMENT_EQUIP_SLOT_4_MATERIAL,
    }
    #endregion
    #region [경험치 무조건 획득 할런지? 일부 영웅만 받을 수 있는지.. PickOne]
    public enum E_PICK_ONE_HERO
    {        
        EPH_NONE = 0,
        EPH_PICK_CAN_USE_EXE_PORTION_HERO,
    }
    #endregion
    #region [PlayGuide AdditionalEvent]
    public enum E_PLAY_GUIDE_ADDITIONAL_EVENT
    {        
        EPAE_NONE,
        EPAE_REGISTER_ULTIMATE_SKILL_WHEN_FIRST_STAGE,
        EPAE_REGISTER_ULTIMATE_SKILL_WHEN_SECOND_STAGE,
        EPAE_REGISTER_ULTIMATE_SKILL_WHEN_THIRD_STAGE,
    }
    #endregion
    #region [PlayGuide Map Type Description]
    public enum E_PLAY_GUIDE_MAP_TYPE
    {        
        EPM_NORMAL_FIELD_MAP,
        EPM_WORLD_BOSS_MAP,
        E_PLAY_GUIDE_MAP_TYPE_TOWER_GUIDE,
    }
    #endregion
    #region [Log Res Change]
    public enum E_RES_LOG_TYPE
    {        
        NONE = 0,
        TEST = 1,
        ADMIN_COMMAND = 2,
        FIRST_CREATE = 3,
        EVOLVE_HERO = 4,
        MERGE_HERO = 5,
        ENCHANT_HERO = 6,
        ENCHANT_EQUIP_ITEM = 7,
        DUMMY_FRIEND = 8,
        SHOP = 9,
        EQUIP_ITEM_SHOP = 10,
        FELLOWSHIP_REWARD = 11,
        FELLOWSHIP_GO = 12,
        FELLOWSHIP_COMPLETE = 13,
        SELL_EQUIP_ITEM = 14,
        SELL_HERO = 15,
        BUY_EQUIP_ITEM = 16,
        BUY_HERO = 17,
        BATTLE = 18,
        BATTLE_REWARD = 19,
        WORLDBOSS = 20,
        WORLDBOSS_REWARD = 21,
        WORLDBOSS_PARTICIPATION_REWARD = 22,
        PVP = 23,
        PVP_REWARD = 24,
        DROPBOX = 25,
        ULTIMATE_ITEM = 26,
        HERO_EXP_POINT = 27,
        FELLOWSHIP_SLOT = 28,
        HERO_SLOT = 29,
        EQUIP_ITEM_SLOT = 30,
        DECK = 31,
        TUTORIAL = 32,
        RENEWAL_SHOP = 33,
        ACHIEVEMENT_REWARD = 34,
        MESSAGE = 35,
        MAKING_HERO = 36,
        RESET_WORLDBOSS_ENTER_COOLTIME = 37,
        JUMP_TO_TOWER = 38,
    }
    #endregion
    #region [결제하는 데이터 유형]
    public enum E_RES_TYPE
    {        
        ERT_NONE = 0,
        ERT_HERO,
        ERT_EQUIPITEM,
        ERT_STACKITEM,
        ERT_DROPBOX,
        ERT_DROPBOX_HEROHOLDER,
        ERT_DROPBOX_EQUIPITEMHOLDER,
        RES_TYPE_GUARD_ARMOR,
        RT_CHIP,
        RT_COIN,
        RT_CHIP_CHEST,
        RT_RUSH_TICKET,
        // Achievement rewards with no atlas sprite: a picture-and-text page, and gold.
        IMAGETEXT,
        GOLD,
        // Battle rewards the world boss's result leaves out: crystals, friendship, friends.
        Crystal,
        Friendship,
        FriendCount,
    }
    #endregion
    #region [RewardType Sprite 유형]
    public enum E_REWARDTYPE_SPRITE
    {        
        ERS_NONE = 0,
        ERS_ITEM,
        ERS_HERO,
        ERS_ITEM_HOLDER,
        ERS_HERO_HOLDER,
        ERS_GIFT,
        ERS_RANK_UP_EXP,
        ERS_STORY,
        RST_CHIP,
        RST_COIN,
        RST_CHIP_CHEST,
        RST_RUSH_TICKET,
    }
    #endregion
    #region [Round 진행에 따른 스킬 효과 적용 타이밍 설정 Type]
    public enum E_ROUNDEFFECT_ORDER
    {        
        ON_ROUND_BEGIN = 0,
        ON_ROUND_END,
    }
    #endregion
    #region [던전 진행 방식이 공유 여부 기본 설정 타입]
    public enum E_SHARE_DAMAGE
    {        
        NONE = -1,

        SHARE_DAMAGE_ONE = 0,
        SHARE_DAMAGE_ALL = 1,
        SHARE_DAMAGE_FRONT = 2,
        SHARE_DAMAGE_BACK = 3,

        SHARE_DAMAGE_DEFENDER = 4,
        SHARE_DAMAGE_SUPPORTER = 5,
        SHARE_DAMAGE_GENERALIST = 6,
    }
    #endregion
    #region [상점에서 대답해야 할 경우 사용하는 유형 Description]
    public enum E_SHOPGREETING_TYPE
    {        
        E_SHOP_ENTER = 0,
        E_SHOP_AFTER_BUY,
    }
    #endregion
    #region [상점 기본 Tab Type]
    public enum E_SHOP_TAB
    {        
        TAB_NONE = 0,
        TAB_FUNTIONAL,
        TAB_GEM,
        TAB_HERO_ITEM,
        TAB_NORMAL_HERO_ITEM,
        TAB_DAILY_SHOP,
        TAB_FREE,
    }
    #endregion
    #region [스킬 효과 데이타 번호 Type]
    public enum E_SKILLEFFECT_NO
    {        
        SKILLEFFECT_NONE = 0,
        SKILLEFFECT_1,
        SKILLEFFECT_2,
        SKILLEFFECT_3,
    }
    #endregion
    #region [지속 여부 결정 Type]
    public enum E_SKILL_EFFECT_CONTINUE_NEXTSTAGE
    {        
        E_EFFECT_OFF_NEXTSTAGE = 0,
        E_EFFECT_ON_NEXTSTAGE,
    }
    #endregion
    #region [스킬에서 출력되는 폰트에 대응하는 Type]
    public enum E_SKILL_EFFECT_FONT
    {        
        E_NORMAL_DAMAGE_FONT = 0,
        E_STATUS_NORMAL_FONT,
        E_ENEMY_SKILL_FONT,
        E_STATUS_GOOD_FONT,
        E_STATUS_BAD_FONT,
        E_STATUS_HEAL_FONT,
    }
    #endregion
    #region [Stack 형태로 쌓이는 효과 확장 유형 Description]
    public enum E_SKILL_EFFECT_STACKEXTEND
    {        
        E_STACKABLE = 0,
        E_EFFECTID_EXTEND,
        E_EFFECTTYPE_EXTEND,
    }
    #endregion
    #region [SoftGuideMore 체크 조건 Type]
    public enum E_SOFT_GUIDE_MORE_CHECK_CONDITION
    {        
        ESC_NONE = 0,
        ESC_ATTAINE_ACHIEVEMENT_IN_BATTLE_TAB = 1,
        ESC_HAS_NOT_EQUIP_ITEM = 2,
        ESC_CAN_MAKE_ACCESSORY_ITEM = 3,
    }
    #endregion
    #region [스테이지 번호 정보 TYPE]
    public enum E_STAGE
    {        
        E_STAGE1 = 1,
        E_STAGE2 = 2,
        E_STAGE3 = 3,
    }
    #endregion
    #region [별 각성 级 정보 TYPE(별 EX 번호)]
    public enum E_STARGRADE
    {        
        STAR_GRADE_1 = 1,
        STAR_GRADE_2 = 2,
        STAR_GRADE_3 = 3,
        STAR_GRADE_4 = 4,
        STAR_GRADE_5 = 5,
        STAR_GRADE_6 = 6,
    }
    #endregion
    #region [시스템 사운드 관리]
    public enum E_SYSTEM_SOUND
    {        
        NONE = 0,
        BATTLE_START,
        WORLD_BOSS_BATTLE_START,
        BATTLE_WIN,
        BATTLE_LOSE,
        BUFF,
        DEBUFF,
        CARD_FLIP, // 카드 뒤집기
        EXP_UP,
        ENCHANT, //(강화소리)
        MERGE,
        WINDOW_OPEN,
        WINDOW_CLOSE,
        CLICK_ENTER_CHALLENGE,
        EQUIP,
        EXPENSE,
        FEVER_FILL, //(스킬바 가득 채워지는 소리)
        FEVER_FULL, //(스킬바 가득 차는 소리)
        USE_FEVER_SKILL,
        LEVEL_UP_IN_FIELD, //(필드에서의 레벨업)
        PARTY_IN,
        PARTY_OUT,
        SKILL_CLICK,
        WAIT_COOLTIME_SKILL, //(스킬이 아직 쿨타임인데 클릭하는 경우)
        SKILL_START, // 스킬 사인이 나타났다가 사라지는 타이밍 (스킬 발동 소리)
        TEXT,
        RANK_UP,
        BUTTON_LARGE,
        BUTTON_SMALL,
        BUTTON_TAB,
        GOLD_GET,
        SUMMON_MY_FRIEND, //(배너 베이스 하단을 다시 밀어 넣는 타이밍)
        SUMMON_HERO_GACHA, //(멋진 효과 음악)
        SHOW_LOGO, // (로고사운드/ 게임시작)
        SHOW_LOGO_FIRST_LOGIN, //(첫 접속시 로고사운드 / 게임시작)
        GO_EXPEDITION,
        EXPEDITION_FINISHED,
        MEET_FIELD_BOSS, //(필드보스 조우시 나타는 위치 맨 처음 경고 사운드)
        USE_PASSIVE, //(궁극기가 패시브 선언된 경우)
        GACHA_RESULT_RARE, //(슈퍼레어 결과시)
        GACHA_RESULT_SUPERRARE, //(엘리트 레어 결과시)
        GACHA_RESULT_SUPERULTRARARE, //(울트라 레어 결과시)
        SHOW_BOSS_WARNING, //(필드보스등장시)
        SUMMON_HERO_FLOOR,
        HERO_GACHA_RARE_EXPECTED,
        HERO_GACHA_STAR_GRADE_4_RESULT,
        HERO_GACHA_STAR_GRADE_5_RESULT,
        HERO_GACHA_STAR_GRADE_6_RESULT,
        TOWER_FLOOR_SELECT_SOUND,
        SHOP_ENTER_SOUND,
        QUEST_REWARD_OPEN_SOUND,
        TOWER_LOCK_BREAK_SOUND,
        CONGRATULATION_ITEM_ENCHANT_SUCCESS_SOUND,
        INCREASE_ENCHANT_POINT_SOUND,
        REWARD_CARD_LODGE_SOUND,
        TAKE_HERO_EXP_POTION_SOUND
    }
    #endregion
    #region [스킬 애니메이션 슬롯 Type]
    public enum E_SkillAnimSlot
    {        
        NearAttack1 = 0,
        NearAttack2,
        NearWideAttack1,
        NearWideAttack2,
        FarAttack1,
        FarAttack2,
        FarWideAttack1,
        FarWideAttack2,
        Casting1,
        Casting2,
        FinalFarSkill,
        FinalNearSkill,
        FinalCastingSkill,
        BossSkill01,
        BossSkill02,
        BossSkill03,
        BossSkill04,
        BossPhase,
        None,
    }
    #endregion
    #region [스킬 발동 조건 Type]
    public enum E_SkillPreConditionType
    {        
        NONE = 0,

        HP_BELOW_PERCENT,
        HP_BELOW_ABSOLUTE,
        MY_PARTY_IS_DEAD,
        MY_PARTY_HAS_DEBUF,
        ENEMY_PARTY_HAS_BUF,

        PARTY_HP_BELOW_PERCENT,
        PARTY_HP_BELOW_ABSOLUTE,
        ENEMY_PARTY_HAS_GOOD,
        MY_PARTY_HAS_BAD
    }
    #endregion
    #region [스킬 사용 대상 범위 Type]
    public enum E_SkillTarget
    {        
        ME = 0,
        ALIVE_MY_PARTY_ONE,
        ALIVE_MY_PARTY_EVERYONE,
        ALIVE_MY_PARTY_FRONT,
        ALIVE_MY_PARTY_BACK,
        DEAD_MY_PARTY_ONE,
        DEAD_MY_PARTY_EVERYONE,
        ALIVE_ENEMY_PARTY_ONE,
        ALIVE_ENEMY_PARTY_EVERYONE,
        ALIVE_ENEMY_PARTY_SMALL,
        ALIVE_ENEMY_PARTY_FRONT,
        ALIVE_ENEMY_PARTY_BACK,
        ALIVE_ENEMY_ONE_FRONT,
        ALIVE_ENEMY_ONE_BACK,
        DEAD_ENEMY_PARTY_ONE,
        DEAD_ENEMY_PARTY_EVERYONE,
        PREVEFFECTTARGET = 16,
        PASSIVESKILL_MADE_HERO = 17,
        ALIVE_ALL = 18,
    }
    #endregion
    #region [Timer 계산 타입 Type]
    public enum E_TurnTimerType
    {        
        TTT_EACH_INDIVIDUAL = 0//(개별|Each Individual, 이니셔티브, 속도 순|Initiative, Based on SPD)
    }
    #endregion
    #region [UI ID 정보]
    public enum E_UI_NAME : long
    {        
        E_BUTTON_NONE = 0L,
        E_BUTTON_LOBBY_PARTYDECK = 1L,
        E_BUTTON_LOBBY_SHOP = 2L,
        E_BUTTON_LOBBY_ACHIEVEMENT = 4L,
        E_BUTTON_LOBBY_CHARACTERBOOK = 8L,
        E_BUTTON_LOBBY_KNIGHT = 16L,
        E_BUTTON_LOBBY_FRIEND = 32L,
        E_BUTTON_LOBBY_MESSAGE = 64L,
        E_BUTTON_LOBBY_ENTERMAP = 128L,
        E_BUTTON_LOBBY_INSTANCEDUNGEON = 256L,
        E_BUTTON_LOBBY_GUIDE = 512L,
        E_BUTTON_LOBBY_INVENTORY = 1024L,
        E_BUTTON_LOBBY_DAILY_SHOP = 2048L,		
    }
    #endregion
    #region [궁극기 아이템 타입]
    public enum E_ULTIMATEITEM_TYPE
    {        
        EUT_ATTACK = 1,
        EUT_HEAL = 2,
    }
    #endregion
    #region [ViewImageText Location Description]
    public enum E_VIEW_IMAGETEXT_LOCATION
    {        
        LEFT = 0,
        CENTER = 1,
        RIGHT = 2,
    }
    #endregion
}
