/*
 * Parses hero display, slot position, animation-effect, enemy-category art, evolution, demo-party
 * and animation-hit XML rows into keyed lookup tables on the DataSheet singleton, and serves
 * lookups from those tables. Each Parse method accepts only a node with its own element name and
 * skips a row whose key field is empty. Otherwise it builds one record from named fields, logs a
 * repeated key, and stores the record with ExtensionHelper.AddVal; any exception is logged rather
 * than thrown. The hero-scale parser also writes its fields into existing mHeroDataDictionary
 * entries, so hero data has to be loaded before it runs. Every table has a getter that returns
 * null on a miss, an OrNotNull variant that returns a new blank record, and an accessor for the
 * live dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// Reads one HeroScale_HeroData row and copies its shadow size, scale size and prefab scale
    /// onto the matching mHeroDataDictionary entry, then keeps the row in its own table as well. A
    /// row whose heroTemplateId is not yet in mHeroDataDictionary is logged and dropped, and
    /// nothing from it is written to either dictionary.
    /// </summary>
    public void ParseHeroScale_HeroData(XmlNode node)
    {
        // A null or differently named node returns silently, so a caller can offer any child node
        // to every parser and only the matching one acts on it.
        if (node == null || node.Name != "HeroScale_HeroData")
        {
            return;
        }

        try
        {
            // The literal-length half of the test below always holds, so the row is skipped
            // without a log exactly when heroTemplateId is empty or absent.
            string heroTemplateId = GetNodeFieldValue(node, "heroTemplateId", Convert.ToString(string.Empty));
            if ("heroTemplateId".Length > 0 && heroTemplateId.Length < 1)
            {
                return;
            }

            HeroScale_HeroData data = new HeroScale_HeroData();
            // The key text is read a second time and converted with 0 as the second argument of
            // ToInt32; for example, "1001" gives the key 1001.
            data.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.ShadowSize = Convert.ToString(GetNodeFieldValue(node, "shadowSize", string.Empty));

            // This first check decides the row's fate. If the hero template was never parsed into
            // mHeroDataDictionary, the method returns before any field is copied and before the
            // row reaches mHeroScale_HeroDataDictionary.
            if (!mHeroDataDictionary.ContainsKey(data.HeroTemplateId))
            {
                ExceptionLog.LogString("[HeroScale_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + data.HeroTemplateId + Environment.NewLine + Environment.NewLine);
                return;
            }

            // The hero entry is changed before the duplicate check further down, so a repeated
            // heroTemplateId row still overwrites values written by an earlier row. If a later
            // conversion throws, the catch logs it and the entry keeps the shadow size already
            // written, while the row never reaches this method's own table.
            mHeroDataDictionary[data.HeroTemplateId].ShadowSize = data.ShadowSize;
            // heroScaleSize passes 100 as the second argument of ToInt32, unlike every other
            // integer field in this file, which passes 0.
            data.HeroScaleSize = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroScaleSize", Convert.ToString(string.Empty)), Convert.ToInt32(100));

            // Nothing between these checks removes keys, so once the first check passes, this
            // check and the next one pass as well.
            if (!mHeroDataDictionary.ContainsKey(data.HeroTemplateId))
            {
                ExceptionLog.LogString("[HeroScale_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + data.HeroTemplateId + Environment.NewLine + Environment.NewLine);
                return;
            }

            mHeroDataDictionary[data.HeroTemplateId].HeroScaleSize = data.HeroScaleSize;
            // "1,1,1" is the default text passed for a missing prefab scale. The value is stored
            // as text, and it is not split or parsed here.
            data.HeroPrefabScaleSize = Convert.ToString(GetNodeFieldValue(node, "heroPrefabScaleSize", "1,1,1"));

            if (!mHeroDataDictionary.ContainsKey(data.HeroTemplateId))
            {
                ExceptionLog.LogString("[HeroScale_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has invalid key:" + data.HeroTemplateId + Environment.NewLine + Environment.NewLine);
                return;
            }

            mHeroDataDictionary[data.HeroTemplateId].HeroPrefabScaleSize = data.HeroPrefabScaleSize;

            // A repeated heroTemplateId is only logged, and the row is still handed to AddVal
            // below.
            if (mHeroScale_HeroDataDictionary.ContainsKey(data.HeroTemplateId))
            {
                ExceptionLog.LogString("[HeroScale_HeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has duplicated key:" + data.HeroTemplateId + Environment.NewLine + Environment.NewLine);
            }

            // The row is stored only after all three fields have been copied onto the hero entry,
            // so every stored row has a matching hero.
            ExtensionHelper.AddVal(mHeroScale_HeroDataDictionary, data.HeroTemplateId, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null when heroTemplateId has no row, because TryGetValue sets its out argument to
    /// the type's default on a miss.
    /// </summary>
    public HeroScale_HeroData GetHeroScale_HeroData(int heroTemplateId)
    {
        HeroScale_HeroData data = null;

        mHeroScale_HeroDataDictionary.TryGetValue(heroTemplateId, out data);

        return data;
    }

    /// <summary>
    /// The blank record is created on each call and never stored. Changes made to it are lost, and
    /// two misses return two different objects.
    /// </summary>
    public HeroScale_HeroData GetHeroScale_HeroDataOrNotNull(int heroTemplateId)
    {
        return GetHeroScale_HeroData(heroTemplateId) ?? new HeroScale_HeroData();
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so anything added or removed through it
    /// changes what GetHeroScale_HeroData sees.
    /// </summary>
    public Dictionary<int, HeroScale_HeroData> GetHeroScale_HeroDataDictionary()
    {
        return mHeroScale_HeroDataDictionary;
    }

    /// <summary>
    /// Reads one HeroPositionData row keyed by the integer slot pos, holding three rotation and
    /// three position components. Unlike the scale parser, it has no dependency on other tables.
    /// </summary>
    public void ParseHeroPositionData(XmlNode node)
    {
        if (node == null || node.Name != "HeroPositionData")
        {
            return;
        }

        try
        {
            // An empty or missing pos skips the row silently, so blank rows in the sheet create no
            // slot 0 entry.
            string pos = GetNodeFieldValue(node, "pos", Convert.ToString(string.Empty));
            if ("pos".Length > 0 && pos.Length < 1)
            {
                return;
            }

            HeroPositionData data = new HeroPositionData();
            data.Pos = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "pos", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            // Each component goes through ExtensionHelper.ToFloat with 0 as the second argument. A
            // row that has only pos filled in therefore gets all six components set to 0.
            data.RotateX = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "rotateX", Convert.ToString(string.Empty)), Convert.ToSingle(0));
            data.RotateY = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "rotateY", Convert.ToString(string.Empty)), Convert.ToSingle(0));
            data.RotateZ = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "rotateZ", Convert.ToString(string.Empty)), Convert.ToSingle(0));
            data.PosX = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "posX", Convert.ToString(string.Empty)), Convert.ToSingle(0));
            data.PosY = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "posY", Convert.ToString(string.Empty)), Convert.ToSingle(0));
            data.PosZ = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "posZ", Convert.ToString(string.Empty)), Convert.ToSingle(0));

            // A repeated slot number is logged, and the row is still passed to AddVal.
            if (mHeroPositionDataDictionary.ContainsKey(data.Pos))
            {
                ExceptionLog.LogString("[HeroPositionData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("pos has duplicated key:" + data.Pos + Environment.NewLine + Environment.NewLine);
            }

            ExtensionHelper.AddVal(mHeroPositionDataDictionary, data.Pos, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null for a slot number that has no row.
    /// </summary>
    public HeroPositionData GetHeroPositionData(int pos)
    {
        HeroPositionData data = null;

        mHeroPositionDataDictionary.TryGetValue(pos, out data);

        return data;
    }

    /// <summary>
    /// Returns a fresh HeroPositionData when the slot is unknown. The blank record is not stored in
    /// the table.
    /// </summary>
    public HeroPositionData GetHeroPositionDataOrNotNull(int pos)
    {
        return GetHeroPositionData(pos) ?? new HeroPositionData();
    }

    /// <summary>
    /// Returns the live dictionary, so changes made through it are visible to GetHeroPositionData.
    /// </summary>
    public Dictionary<int, HeroPositionData> GetHeroPositionDataDictionary()
    {
        return mHeroPositionDataDictionary;
    }

    /// <summary>
    /// Reads one HeroAnimEffect row holding seven effect texts for a hero template. Unlike the
    /// scale parser, it does not check that the template exists in mHeroDataDictionary.
    /// </summary>
    public void ParseHeroAnimEffect(XmlNode node)
    {
        if (node == null || node.Name != "HeroAnimEffect")
        {
            return;
        }

        try
        {
            // An empty heroTemplateId skips the row without a log.
            string heroTemplateId = GetNodeFieldValue(node, "heroTemplateId", Convert.ToString(string.Empty));
            if ("heroTemplateId".Length > 0 && heroTemplateId.Length < 1)
            {
                return;
            }

            HeroAnimEffect data = new HeroAnimEffect();
            data.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            // Each effect is stored as the raw text read from the node. An empty string means the
            // field was blank or absent, and no further validation is done here.
            data.IdleAnimEffect = Convert.ToString(GetNodeFieldValue(node, "idleAnimEffect", string.Empty));
            data.AttackAnimEffect = Convert.ToString(GetNodeFieldValue(node, "attackAnimEffect", string.Empty));
            data.RunAnimEffect = Convert.ToString(GetNodeFieldValue(node, "runAnimEffect", string.Empty));
            data.HitAnimEffect = Convert.ToString(GetNodeFieldValue(node, "hitAnimEffect", string.Empty));
            data.StunAnimEffect = Convert.ToString(GetNodeFieldValue(node, "stunAnimEffect", string.Empty));
            data.DeathAnimEffect = Convert.ToString(GetNodeFieldValue(node, "deathAnimEffect", string.Empty));
            data.WinAnimEffect = Convert.ToString(GetNodeFieldValue(node, "winAnimEffect", string.Empty));

            // A repeated template id is logged, and the row is still handed to AddVal.
            if (mHeroAnimEffectDictionary.ContainsKey(data.HeroTemplateId))
            {
                ExceptionLog.LogString("[HeroAnimEffect] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("heroTemplateId has duplicated key:" + data.HeroTemplateId + Environment.NewLine + Environment.NewLine);
            }

            ExtensionHelper.AddVal(mHeroAnimEffectDictionary, data.HeroTemplateId, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null when the template has no effect row.
    /// </summary>
    public HeroAnimEffect GetHeroAnimEffect(int heroTemplateId)
    {
        HeroAnimEffect data = null;

        mHeroAnimEffectDictionary.TryGetValue(heroTemplateId, out data);

        return data;
    }

    /// <summary>
    /// Returns a new blank HeroAnimEffect on a miss. Edits to that record are not kept.
    /// </summary>
    public HeroAnimEffect GetHeroAnimEffectOrNotNull(int heroTemplateId)
    {
        return GetHeroAnimEffect(heroTemplateId) ?? new HeroAnimEffect();
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<int, HeroAnimEffect> GetHeroAnimEffectDictionary()
    {
        return mHeroAnimEffectDictionary;
    }

    /// <summary>
    /// Reads one BattleEnemyTypeClientArtData row keyed by enemy category. It turns two text
    /// columns into enum values by exact name after upper-casing, and keeps two effect paths as
    /// text.
    /// </summary>
    public void ParseBattleEnemyTypeClientArtData(XmlNode node)
    {
        if (node == null || node.Name != "BattleEnemyTypeClientArtData")
        {
            return;
        }

        try
        {
            // A blank heroType skips the row silently, so an empty cell never reaches the category
            // switch.
            string heroType = GetNodeFieldValue(node, "heroType", Convert.ToString(string.Empty));
            if ("heroType".Length > 0 && heroType.Length < 1)
            {
                return;
            }

            BattleEnemyTypeClientArtData data = new BattleEnemyTypeClientArtData();
            // The text is upper-cased before matching, so "field_boss" becomes "FIELD_BOSS" and
            // maps to E_NORMAL_OR_BOSS.FIELD_BOSS. Only these five names are recognised.
            switch (Convert.ToString(GetNodeFieldValue(node, "heroType", string.Empty)).ToUpper())
            {
                case "NORMAL_HERO":
                    data.HeroType = E_NORMAL_OR_BOSS.NORMAL_HERO;
                    break;
                case "FIELD_BOSS":
                    data.HeroType = E_NORMAL_OR_BOSS.FIELD_BOSS;
                    break;
                case "WORLD_BOSS":
                    data.HeroType = E_NORMAL_OR_BOSS.WORLD_BOSS;
                    break;
                case "MID_FIELD_BOSS":
                    data.HeroType = E_NORMAL_OR_BOSS.MID_FIELD_BOSS;
                    break;
                case "BOUNTY_BOSS":
                    data.HeroType = E_NORMAL_OR_BOSS.BOUNTY_BOSS;
                    break;
                // An unrecognised name is logged, but parsing continues. HeroType keeps whatever
                // value a new BattleEnemyTypeClientArtData holds, and the row is still stored
                // under that value.
                default:
                    if (Convert.ToString(GetNodeFieldValue(node, "heroType", string.Empty)).Length > 0)
                    {
                        ExceptionLog.LogString("BattleEnemyTypeClientArtData invalid colType: E_NORMAL_OR_BOSS : " + GetNodeFieldValue(node, "heroType", string.Empty) + Environment.NewLine);
                    }
                    break;
            }

            // Both effect paths are stored as read, and an empty string stands for an absent
            // field.
            data.AdditionalEffectPath = Convert.ToString(GetNodeFieldValue(node, "additionalEffectPath", string.Empty));
            data.AppearEffectPath = Convert.ToString(GetNodeFieldValue(node, "appearEffectPath", string.Empty));
            // appearSound is matched the same way, after upper-casing. Each case maps a name to
            // the E_SYSTEM_SOUND member spelled identically, so "battle_start" becomes
            // E_SYSTEM_SOUND.BATTLE_START.
            switch (Convert.ToString(GetNodeFieldValue(node, "appearSound", string.Empty)).ToUpper())
            {
                case "NONE":
                    data.AppearSound = E_SYSTEM_SOUND.NONE;
                    break;
                case "BATTLE_START":
                    data.AppearSound = E_SYSTEM_SOUND.BATTLE_START;
                    break;
                case "WORLD_BOSS_BATTLE_START":
                    data.AppearSound = E_SYSTEM_SOUND.WORLD_BOSS_BATTLE_START;
                    break;
                case "BATTLE_WIN":
                    data.AppearSound = E_SYSTEM_SOUND.BATTLE_WIN;
                    break;
                case "BATTLE_LOSE":
                    data.AppearSound = E_SYSTEM_SOUND.BATTLE_LOSE;
                    break;
                case "BUFF":
                    data.AppearSound = E_SYSTEM_SOUND.BUFF;
                    break;
                case "DEBUFF":
                    data.AppearSound = E_SYSTEM_SOUND.DEBUFF;
                    break;
                case "CARD_FLIP":
                    data.AppearSound = E_SYSTEM_SOUND.CARD_FLIP;
                    break;
                case "EXP_UP":
                    data.AppearSound = E_SYSTEM_SOUND.EXP_UP;
                    break;
                case "ENCHANT":
                    data.AppearSound = E_SYSTEM_SOUND.ENCHANT;
                    break;
                case "MERGE":
                    data.AppearSound = E_SYSTEM_SOUND.MERGE;
                    break;
                case "WINDOW_OPEN":
                    data.AppearSound = E_SYSTEM_SOUND.WINDOW_OPEN;
                    break;
                case "WINDOW_CLOSE":
                    data.AppearSound = E_SYSTEM_SOUND.WINDOW_CLOSE;
                    break;
                case "CLICK_ENTER_CHALLENGE":
                    data.AppearSound = E_SYSTEM_SOUND.CLICK_ENTER_CHALLENGE;
                    break;
                case "EQUIP":
                    data.AppearSound = E_SYSTEM_SOUND.EQUIP;
                    break;
                case "EXPENSE":
                    data.AppearSound = E_SYSTEM_SOUND.EXPENSE;
                    break;
                case "FEVER_FILL":
                    data.AppearSound = E_SYSTEM_SOUND.FEVER_FILL;
                    break;
                case "FEVER_FULL":
                    data.AppearSound = E_SYSTEM_SOUND.FEVER_FULL;
                    break;
                case "USE_FEVER_SKILL":
                    data.AppearSound = E_SYSTEM_SOUND.USE_FEVER_SKILL;
                    break;
                case "LEVEL_UP_IN_FIELD":
                    data.AppearSound = E_SYSTEM_SOUND.LEVEL_UP_IN_FIELD;
                    break;
                case "PARTY_IN":
                    data.AppearSound = E_SYSTEM_SOUND.PARTY_IN;
                    break;
                case "PARTY_OUT":
                    data.AppearSound = E_SYSTEM_SOUND.PARTY_OUT;
                    break;
                case "SKILL_CLICK":
                    data.AppearSound = E_SYSTEM_SOUND.SKILL_CLICK;
                    break;
                case "WAIT_COOLTIME_SKILL":
                    data.AppearSound = E_SYSTEM_SOUND.WAIT_COOLTIME_SKILL;
                    break;
                case "SKILL_START":
                    data.AppearSound = E_SYSTEM_SOUND.SKILL_START;
                    break;
                case "TEXT":
                    data.AppearSound = E_SYSTEM_SOUND.TEXT;
                    break;
                case "RANK_UP":
                    data.AppearSound = E_SYSTEM_SOUND.RANK_UP;
                    break;
                case "BUTTON_LARGE":
                    data.AppearSound = E_SYSTEM_SOUND.BUTTON_LARGE;
                    break;
                case "BUTTON_SMALL":
                    data.AppearSound = E_SYSTEM_SOUND.BUTTON_SMALL;
                    break;
                case "BUTTON_TAB":
                    data.AppearSound = E_SYSTEM_SOUND.BUTTON_TAB;
                    break;
                case "GOLD_GET":
                    data.AppearSound = E_SYSTEM_SOUND.GOLD_GET;
                    break;
                case "SUMMON_MY_FRIEND":
                    data.AppearSound = E_SYSTEM_SOUND.SUMMON_MY_FRIEND;
                    break;
                case "SUMMON_HERO_GACHA":
                    data.AppearSound = E_SYSTEM_SOUND.SUMMON_HERO_GACHA;
                    break;
                case "SHOW_LOGO":
                    data.AppearSound = E_SYSTEM_SOUND.SHOW_LOGO;
                    break;
                case "SHOW_LOGO_FIRST_LOGIN":
                    data.AppearSound = E_SYSTEM_SOUND.SHOW_LOGO_FIRST_LOGIN;
                    break;
                case "GO_EXPEDITION":
                    data.AppearSound = E_SYSTEM_SOUND.GO_EXPEDITION;
                    break;
                case "EXPEDITION_FINISHED":
                    data.AppearSound = E_SYSTEM_SOUND.EXPEDITION_FINISHED;
                    break;
                case "MEET_FIELD_BOSS":
                    data.AppearSound = E_SYSTEM_SOUND.MEET_FIELD_BOSS;
                    break;
                case "USE_PASSIVE":
                    data.AppearSound = E_SYSTEM_SOUND.USE_PASSIVE;
                    break;
                case "GACHA_RESULT_RARE":
                    data.AppearSound = E_SYSTEM_SOUND.GACHA_RESULT_RARE;
                    break;
                case "GACHA_RESULT_SUPERRARE":
                    data.AppearSound = E_SYSTEM_SOUND.GACHA_RESULT_SUPERRARE;
                    break;
                case "GACHA_RESULT_SUPERULTRARARE":
                    data.AppearSound = E_SYSTEM_SOUND.GACHA_RESULT_SUPERULTRARARE;
                    break;
                case "SHOW_BOSS_WARNING":
                    data.AppearSound = E_SYSTEM_SOUND.SHOW_BOSS_WARNING;
                    break;
                case "SUMMON_HERO_FLOOR":
                    data.AppearSound = E_SYSTEM_SOUND.SUMMON_HERO_FLOOR;
                    break;
                case "HERO_GACHA_RARE_EXPECTED":
                    data.AppearSound = E_SYSTEM_SOUND.HERO_GACHA_RARE_EXPECTED;
                    break;
                case "HERO_GACHA_STAR_GRADE_4_RESULT":
                    data.AppearSound = E_SYSTEM_SOUND.HERO_GACHA_STAR_GRADE_4_RESULT;
                    break;
                case "HERO_GACHA_STAR_GRADE_5_RESULT":
                    data.AppearSound = E_SYSTEM_SOUND.HERO_GACHA_STAR_GRADE_5_RESULT;
                    break;
                case "HERO_GACHA_STAR_GRADE_6_RESULT":
                    data.AppearSound = E_SYSTEM_SOUND.HERO_GACHA_STAR_GRADE_6_RESULT;
                    break;
                case "TOWER_FLOOR_SELECT_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.TOWER_FLOOR_SELECT_SOUND;
                    break;
                case "SHOP_ENTER_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.SHOP_ENTER_SOUND;
                    break;
                case "QUEST_REWARD_OPEN_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.QUEST_REWARD_OPEN_SOUND;
                    break;
                case "TOWER_LOCK_BREAK_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.TOWER_LOCK_BREAK_SOUND;
                    break;
                case "CONGRATULATION_ITEM_ENCHANT_SUCCESS_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.CONGRATULATION_ITEM_ENCHANT_SUCCESS_SOUND;
                    break;
                case "INCREASE_ENCHANT_POINT_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.INCREASE_ENCHANT_POINT_SOUND;
                    break;
                case "REWARD_CARD_LODGE_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.REWARD_CARD_LODGE_SOUND;
                    break;
                case "TAKE_HERO_EXP_POTION_SOUND":
                    data.AppearSound = E_SYSTEM_SOUND.TAKE_HERO_EXP_POTION_SOUND;
                    break;
                // A blank appearSound falls through silently and keeps the default. Only a
                // non-empty unknown name is logged, and the row is still stored.
                default:
                    if (Convert.ToString(GetNodeFieldValue(node, "appearSound", string.Empty)).Length > 0)
                    {
                        ExceptionLog.LogString("BattleEnemyTypeClientArtData invalid colType: E_SYSTEM_SOUND : " + GetNodeFieldValue(node, "appearSound", string.Empty) + Environment.NewLine);
                    }
                    break;
            }

            // Only one record per category is expected, so a second row for the same category is
            // logged before AddVal is called.
            if (mBattleEnemyTypeClientArtDataDictionary.ContainsKey(data.HeroType))
            {
                ExceptionLog.LogString("[BattleEnemyTypeClientArtData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("heroType has duplicated key:" + data.HeroType + Environment.NewLine + Environment.NewLine);
            }

            ExtensionHelper.AddVal(mBattleEnemyTypeClientArtDataDictionary, data.HeroType, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Looks up art data by category and returns null when that category has no row.
    /// </summary>
    public BattleEnemyTypeClientArtData GetBattleEnemyTypeClientArtData(E_NORMAL_OR_BOSS heroType)
    {
        BattleEnemyTypeClientArtData data = null;

        mBattleEnemyTypeClientArtDataDictionary.TryGetValue(heroType, out data);

        return data;
    }

    /// <summary>
    /// Returns a new blank record for an unknown category. That record keeps default enum values
    /// and empty paths, and it is not stored.
    /// </summary>
    public BattleEnemyTypeClientArtData GetBattleEnemyTypeClientArtDataOrNotNull(E_NORMAL_OR_BOSS heroType)
    {
        return GetBattleEnemyTypeClientArtData(heroType) ?? new BattleEnemyTypeClientArtData();
    }

    /// <summary>
    /// Returns the live dictionary that is keyed by category.
    /// </summary>
    public Dictionary<E_NORMAL_OR_BOSS, BattleEnemyTypeClientArtData> GetBattleEnemyTypeClientArtDataDictionary()
    {
        return mBattleEnemyTypeClientArtDataDictionary;
    }

    /// <summary>
    /// Reads one EvolveData row that links a base hero template to up to five evolved template ids.
    /// None of these ids are checked against mHeroDataDictionary here.
    /// </summary>
    public void ParseEvolveData(XmlNode node)
    {
        if (node == null || node.Name != "EvolveData")
        {
            return;
        }

        try
        {
            // An empty evolveId skips the row without a log.
            string evolveId = GetNodeFieldValue(node, "evolveId", Convert.ToString(string.Empty));
            if ("evolveId".Length > 0 && evolveId.Length < 1)
            {
                return;
            }

            EvolveData data = new EvolveData();
            data.EvolveId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evolveId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Desc = Convert.ToString(GetNodeFieldValue(node, "desc", string.Empty));
            // Each template id falls back through ToInt32's second argument of 0. For example, a
            // chain that fills only evolve1 and evolve2 leaves Evolve3HeroTemplateId through
            // Evolve5HeroTemplateId at 0.
            data.BaseHeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "baseHeroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Evolve1HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evolve1HeroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Evolve2HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evolve2HeroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Evolve3HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evolve3HeroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Evolve4HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evolve4HeroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Evolve5HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "evolve5HeroTemplateId", Convert.ToString(string.Empty)), Convert.ToInt32(0));

            // A repeated evolveId is logged, and the row is still passed to AddVal.
            if (mEvolveDataDictionary.ContainsKey(data.EvolveId))
            {
                ExceptionLog.LogString("[EvolveData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("evolveId has duplicated key:" + data.EvolveId + Environment.NewLine + Environment.NewLine);
            }

            ExtensionHelper.AddVal(mEvolveDataDictionary, data.EvolveId, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null when the evolveId has no row.
    /// </summary>
    public EvolveData GetEvolveData(int evolveId)
    {
        EvolveData data = null;

        mEvolveDataDictionary.TryGetValue(evolveId, out data);

        return data;
    }

    /// <summary>
    /// Returns a new blank EvolveData on a miss. All of its template ids keep the record's
    /// defaults.
    /// </summary>
    public EvolveData GetEvolveDataOrNotNull(int evolveId)
    {
        return GetEvolveData(evolveId) ?? new EvolveData();
    }

    /// <summary>
    /// Returns the live dictionary, so edits through it affect GetEvolveData.
    /// </summary>
    public Dictionary<int, EvolveData> GetEvolveDataDictionary()
    {
        return mEvolveDataDictionary;
    }

    /// <summary>
    /// Reads one PlayDemoUserParty row holding display text and five member hero ids, keyed by
    /// demoId.
    /// </summary>
    public void ParsePlayDemoUserParty(XmlNode node)
    {
        if (node == null || node.Name != "PlayDemoUserParty")
        {
            return;
        }

        try
        {
            // An empty demoId skips the row silently.
            string demoId = GetNodeFieldValue(node, "demoId", Convert.ToString(string.Empty));
            if ("demoId".Length > 0 && demoId.Length < 1)
            {
                return;
            }

            PlayDemoUserParty data = new PlayDemoUserParty();
            data.DemoId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "demoId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.PartyDisplay = Convert.ToString(GetNodeFieldValue(node, "partyDisplay", string.Empty));
            // Member ids use 0 as the second argument of ToInt32. A party with three members
            // leaves Member4HeroId and Member5HeroId at 0.
            data.Member1HeroId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "member1HeroId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Member2HeroId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "member2HeroId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Member3HeroId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "member3HeroId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Member4HeroId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "member4HeroId", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Member5HeroId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "member5HeroId", Convert.ToString(string.Empty)), Convert.ToInt32(0));

            // A repeated demoId is logged, and the row is still passed to AddVal.
            if (mPlayDemoUserPartyDictionary.ContainsKey(data.DemoId))
            {
                ExceptionLog.LogString("[PlayDemoUserParty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("demoId has duplicated key:" + data.DemoId + Environment.NewLine + Environment.NewLine);
            }

            ExtensionHelper.AddVal(mPlayDemoUserPartyDictionary, data.DemoId, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null when the demo id has no row.
    /// </summary>
    public PlayDemoUserParty GetPlayDemoUserParty(int demoId)
    {
        PlayDemoUserParty data = null;

        mPlayDemoUserPartyDictionary.TryGetValue(demoId, out data);

        return data;
    }

    /// <summary>
    /// Returns a new blank party when the demo id is unknown. The blank party is not stored.
    /// </summary>
    public PlayDemoUserParty GetPlayDemoUserPartyOrNotNull(int demoId)
    {
        return GetPlayDemoUserParty(demoId) ?? new PlayDemoUserParty();
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<int, PlayDemoUserParty> GetPlayDemoUserPartyDictionary()
    {
        return mPlayDemoUserPartyDictionary;
    }

    /// <summary>
    /// Reads one AnimationHit row keyed by animation name, holding ten hit-frame numbers.
    /// </summary>
    public void ParseAnimationHit(XmlNode node)
    {
        if (node == null || node.Name != "AnimationHit")
        {
            return;
        }

        try
        {
            // An empty animationName skips the row without a log.
            string animationName = GetNodeFieldValue(node, "animationName", Convert.ToString(string.Empty));
            if ("animationName".Length > 0 && animationName.Length < 1)
            {
                return;
            }

            AnimationHit data = new AnimationHit();
            // Unlike the other keys in this file, the name stays as text, and the exact string
            // read becomes the dictionary key.
            data.AnimationName = Convert.ToString(GetNodeFieldValue(node, "animationName", string.Empty));
            // Unused hit slots read as 0. For example, a row with hit1Frame 12 and hit2Frame 20
            // leaves Hit3Frame through Hit10Frame at 0.
            data.Hit1Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit1Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit2Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit2Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit3Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit3Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit4Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit4Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit5Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit5Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit6Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit6Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit7Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit7Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit8Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit8Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit9Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit9Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));
            data.Hit10Frame = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hit10Frame", Convert.ToString(string.Empty)), Convert.ToInt32(0));

            // A repeated animation name is logged, and the row is still passed to AddVal.
            if (mAnimationHitDictionary.ContainsKey(data.AnimationName))
            {
                ExceptionLog.LogString("[AnimationHit] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("animationName has duplicated key:" + data.AnimationName + Environment.NewLine + Environment.NewLine);
            }

            ExtensionHelper.AddVal(mAnimationHitDictionary, data.AnimationName, data);
        }
        catch (Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null for an unknown name. A null name makes Dictionary.TryGetValue throw
    /// ArgumentNullException, and this method does not catch it.
    /// </summary>
    public AnimationHit GetAnimationHit(string animationName)
    {
        AnimationHit data = null;

        mAnimationHitDictionary.TryGetValue(animationName, out data);

        return data;
    }

    /// <summary>
    /// Returns a new blank AnimationHit on a miss, so callers can read frame fields without a null
    /// check. The blank record is not stored.
    /// </summary>
    public AnimationHit GetAnimationHitOrNotNull(string animationName)
    {
        return GetAnimationHit(animationName) ?? new AnimationHit();
    }

    /// <summary>
    /// Returns the live dictionary that is keyed by animation name.
    /// </summary>
    public Dictionary<string, AnimationHit> GetAnimationHitDictionary()
    {
        return mAnimationHitDictionary;
    }
}
