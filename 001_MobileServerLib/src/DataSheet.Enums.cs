// Enums of DataSheet that the sheet parsers and the client name. The parsers map each sheet
// string to a member by a switch, so the numbers are this file's own; where the client names
// a member under a second name, that name is an alias of the parsed one.
public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// EVB_NONE is 0, and the benefits count on from 1 to 13 in the order listed. The VB_ aliases
    /// below reuse those values, so adding a benefit anywhere but after EVB_REFILL_RAID_TICKET
    /// shifts both the benefits after it and their aliases.
    /// </summary>
    public enum E_VIP_BENEFIT
    {
        EVB_NONE,
        EVB_ATTEND_DOUBLE,
        EVB_ATTEND_RAID_TICKET,
        EVB_ENABLE_HERO_ITEM_SLOT_EXPANSION,
        EVB_ENABLE_GOLD_DUNGEON_FRIEND_HELPER,
        EVB_ENABLE_CHAPTER_LAST_MAP_RAID,
        EVB_BUY_GEM_BONUS,
        EVB_INC_BUY_WHAT_LIMIT,
        EVB_INC_BUY_WHAT_LIMIT_FUNCTIONAL_PRODUCT,
        EVB_ENABLE_SEND_ALL_FRIEND_PRESENT,
        EVB_ENABLE_ITEM_DUNGEON_FRIEND_HELPER,
        EVB_ENABLE_ITEM_DUNGEON_RAID,
        EVB_ENABLE_4X_GAME_SPEED,
        EVB_REFILL_RAID_TICKET,
        // The client's numbered names: VB_n is benefit n of the list above.
        VB_2_RaidCap = EVB_ATTEND_RAID_TICKET,
        VB_3_Clear_HeroSlot = EVB_ENABLE_HERO_ITEM_SLOT_EXPANSION,
        VB_4_Clear_FriendSummon = EVB_ENABLE_GOLD_DUNGEON_FRIEND_HELPER,
        VB_5_RaidAvailable = EVB_ENABLE_CHAPTER_LAST_MAP_RAID,
        VB_6_BuyResource_Bonus = EVB_BUY_GEM_BONUS,
        VB_9_FriendSendLimit_Increase = EVB_ENABLE_SEND_ALL_FRIEND_PRESENT,
        VB_10_EquipDungeon_FriendSummon = EVB_ENABLE_ITEM_DUNGEON_FRIEND_HELPER,
        VB_11_EquipDungeon_Raid = EVB_ENABLE_ITEM_DUNGEON_RAID,
        VB_12_BattleSpeed = EVB_ENABLE_4X_GAME_SPEED,
        /// <summary>
        /// VB_21 and VB_22 take the values of EVB_INC_BUY_WHAT_LIMIT and the member after it, which
        /// are 7 and 8.
        /// </summary>
        VB_21_Clear_SuccessLimit_Increase = EVB_INC_BUY_WHAT_LIMIT,
        VB_22_Clear_TicketLimit_Increase = EVB_INC_BUY_WHAT_LIMIT_FUNCTIONAL_PRODUCT,
    }

    public enum E_WHEN_WILL_DO
    {
        WHEN_ENTER_LOBBY,
        WHEN_RECEIVE_PACKET,
        WHEN_FEVER_GAGE_FULL,
        WHEN_MAP_BATTLE_END,
        WHEN_FIRST_START_PLAY_GUIDE,
        INVOKED_PLAY_GUIDE,
        OPEN_DECK_UI,
        OPEN_FRIEND_SELECT_UI,
        OPEN_WORLD_MAP_UI,
        OPEN_SHOP_UI,
        OPEN_CHALLENGE_UI,
        OPEN_FRIEND_UI,
        OPEN_CHARACTER_BOOK_UI,
        OPEN_KNIGHT_UI,
        OPEN_ACHIEVEMENT_UI,
        OPEN_INVENTORY_UI,
        OPEN_MESSAGE_UI,
        ClearedDungeon = WHEN_MAP_BATTLE_END,
        /// <summary>
        /// A member without a value takes one more than the member just above it, an alias
        /// included. So this member and the two after it are 4, 5 and 6, counted on from
        /// ClearedDungeon's 3 and not from OPEN_MESSAGE_UI's 16.
        /// </summary>
        WHEN_ENTER_LOBBBY_EVENT_01,
        BEFORE_PACKET_RECEIVE_GO_TO_POS,
        WWD_LOBBY_RESULT_BACK_BUTTON,
    }

    /// <summary>
    /// NOT_SHOW_IMAGE_VIEWER is 0, so a default or unset value is this member; the two aliases at
    /// the end add no new values.
    /// </summary>
    public enum E_VIEW_IMAGETEXT_TYPE
    {
        NOT_SHOW_IMAGE_VIEWER,
        STORY_EPISODE,
        DIALOG,
        NPCTalk = DIALOG,
        StoryIllust = STORY_EPISODE,
    }

    /// <summary>
    /// The alias at the end takes SHOW_NEXT_SCRIPT's 0, so members 0 to 12 keep the values listed.
    /// </summary>
    public enum E_VIEW_IMAGETEXT_NEXT_ACTION
    {
        SHOW_NEXT_SCRIPT,
        GO_PLAY_GUIDE_STAGE,
        INDICATE_AUTO_BUTTON_ON_EXECUTE,
        INDICATE_AUTO_BUTTON_OFF_EXECUTE,
        INDICATE_ULTIMATE_SKILL_BUTTON_ON_EXECUTE,
        INDICATE_ULTIMATE_SKILL_BUTTON_OFF_EXECUTE,
        GO_LOBBY_SCENE_AND_PROLOGUE_END,
        INDICATE_BUTTON,
        GO_SHOP_SPWAN_HERO_TAB,
        GO_DECK_UI,
        GO_EVOLVE_INFO_UI,
        SHOW_CONGRATULATION_POPUP,
        GO_LOBBY_SCENE,
        NextStepLoadTrigger = SHOW_NEXT_SCRIPT,
    }

    /// <summary>
    /// EWP_NONE is 0; the WWPGE_ aliases are second names for 0 and 1 and add no values.
    /// </summary>
    public enum E_WHEN_PLAY_GUIDE_EVENT
    {
        EWP_NONE,
        EWP_BATTLE_BEGIN,
        EWP_WORLD_BOSS_PHASE_2,
        EWP_WORLD_BOSS_PHASE_3,
        EWP_WORLD_BOSS_PHASE_4,
        EWP_WORLD_BOSS_PHASE_5,
        EWP_BATTLE_END,
        EWP_BATTLE_END_WITH_AFTER_REWARD_WINDOW,
        WWPGE_NONE_CONTINUE_EVENT = EWP_NONE,
        WWPGE_ON_START = EWP_BATTLE_BEGIN,
    }

    public enum E_WHEN_SHOW_PASSVIE_SKILL
    {
        NOT_SHOW,
        SHOW_ATTACK_SAMETIME,
        SHOW_ATTACK_AFTER,
    }

    /// <summary>
    /// Values 1 to 9 go three chapters to a difficulty, so chapter c (1 to 3) of difficulty d
    /// (normal 0, medium 1, hard 2) is 3·d + c; medium's second chapter is 3·1 + 2 = 5.
    /// </summary>
    public enum E_WORLDMAP_DIFFICULTY
    {
        EWD_NONE,
        EWD_NORMAL_1_CHAPTER,
        EWD_NORMAL_2_CHAPTER,
        EWD_NORMAL_3_CHAPTER,
        EWD_MEDIUM_1_CHAPTER,
        EWD_MEDIUM_2_CHAPTER,
        EWD_MEDIUM_3_CHAPTER,
        EWD_HARD_1_CHAPTER,
        EWD_HARD_2_CHAPTER,
        EWD_HARD_3_CHAPTER,
    }

    /// <summary>
    /// NOT is 0, the default value; the triggers follow from 1 (PASSIVE_BATTLEBEGIN) to 11
    /// (PASSIVE_WHEN_ACTIVETURN_AFTER).
    /// </summary>
    public enum E_WHEN_PASSIVE_SKILL
    {
        NOT,
        PASSIVE_BATTLEBEGIN,
        PASSIVE_NEXTSTAGEBEGIN,
        PASSIVE_WHEN_NORMALATK_BEFORE,
        PASSIVE_WHEN_NORMALATK_AFTER,
        PASSIVE_WHEN_DAMAGED_AFTER,
        PASSIVE_WHEN_HEAL_AFTER,
        PASSIVE_WHEN_RECV_HEAL_AFTER,
        PASSIVE_WHEN_DIE_AFTER,
        PASSIVE_WHEN_CRI_ATTACK_AFTER,
        PASSIVE_WHEN_EVADE_AFTER,
        PASSIVE_WHEN_ACTIVETURN_AFTER,
    }
}
