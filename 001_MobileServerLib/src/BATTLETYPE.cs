namespace SA.common.Datas.BattleDefine
{
    // The kind of battle a stage belongs to; it travels in the packets as an Int32.
    // The second names are the ones some callers use for the same kind.
    public enum BATTLETYPE
    {
        NONE = 0,
        NORMAL_DUNGEON = 1,
        GOLD_DUNGEON = 2,
        EQUIP = 3,
        PVP = 4,
        TOWER = 5,
        WORLDBOSS = 6,
        HERO_PIECE_DUNGEON = 7,
        BT_PLAY_GUIDE = 8,
        BATTLETYPE_STEP = 9,

        NORMALFIELD = NORMAL_DUNGEON,
        GOLDFIELD = GOLD_DUNGEON,
        LDUNGEON = GOLD_DUNGEON,
        EQUIPFIELD = EQUIP,
        WOLRDBOSS = WORLDBOSS,
        WORLD_BOSS_BATTLE = WORLDBOSS,
        HEROPIECEFIELD = HERO_PIECE_DUNGEON,
        BATTLETYPE_STORY = BT_PLAY_GUIDE,
    }
}
