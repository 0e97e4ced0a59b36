/*
 * Loads six lookup tables from XML rows into dictionaries held by the DataSheet singleton and
 * serves them back by key: effect-type immunity messages, item sell prices by star grade, hero
 * sell prices and particle rewards by level, PvP dummy opponents, their display names, and
 * ultimate items. Each Parse method takes one XmlNode, builds a record from named fields, and
 * stores it with AddVal under its key column. The two StrSheet parsers also copy their text into a
 * record that another table must already hold, so that table has to be loaded first. Each table
 * has a nullable getter, a getter that never returns null, and a getter for the whole dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// Reads one immunity-message row: maps the effect-type text to E_EFFECT_TYPE, copies the
    /// message onto the matching entry of mImmunityDataDictionary, and keeps its own copy in
    /// mStrSheet_ImmunityDataDictionary.
    /// </summary>
    public void ParseStrSheet_ImmunityData(XmlNode node)
    {
        // A null node, or a node of another element name, is skipped without logging, so the
        // caller can pass every row of a mixed document.
        if (node == null)
            return;
        if (node.Name != "StrSheet_ImmunityData")
            return;
        try
        {
            // The string literal always has a positive length, so only the second test matters: a
            // row with an empty effecType is dropped silently before any record is built.
            if(("effecType".Length > 0) && (GetNodeFieldValue(node, "effecType", string.Empty).Length < 1))
                return;
            DataSheet.StrSheet_ImmunityData tmpStrSheet_ImmunityData = new DataSheet.StrSheet_ImmunityData();
            // ToUpper makes the match case-insensitive, so "heal_percent" and "HEAL_PERCENT" both
            // map to E_EFFECT_TYPE.HEAL_PERCENT.
            switch(GetNodeFieldValue(node, "effecType", string.Empty).ToUpper())
            {
            case "HEAL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.HEAL;
                break;
            case "HEAL_ABSOLUTE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.HEAL_ABSOLUTE;
                break;
            case "HEAL_FROMCAUSED":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.HEAL_FROMCAUSED;
                break;
            case "COND_HEAL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.COND_HEAL;
                break;
            case "HEAL_PERCENT":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.HEAL_PERCENT;
                break;
            case "DAMAGE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DAMAGE;
                break;
            case "DAMAGE_ABSOLUTE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DAMAGE_ABSOLUTE;
                break;
            case "DAMAGE_FROMCAUSED":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DAMAGE_FROMCAUSED;
                break;
            case "BUFF":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BUFF;
                break;
            case "BUFF_ABSOLUTE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BUFF_ABSOLUTE;
                break;
            case "LOWHP_BUFF":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.LOWHP_BUFF;
                break;
            case "HIGHHP_BUFF":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.HIGHHP_BUFF;
                break;
            case "DEBUFF":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DEBUFF;
                break;
            case "DEBUFF_ABSOLUTE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DEBUFF_ABSOLUTE;
                break;
            case "CANCEL_GOOD":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.CANCEL_GOOD;
                break;
            case "CANCEL_BAD":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.CANCEL_BAD;
                break;
            case "REVIVE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.REVIVE;
                break;
            case "STUN":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.STUN;
                break;
            case "FREEZE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.FREEZE;
                break;
            case "BLIND":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BLIND;
                break;
            case "SILENCE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.SILENCE;
                break;
            case "BOOSTED_HEAL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BOOSTED_HEAL;
                break;
            case "WEAK_HEAL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.WEAK_HEAL;
                break;
            case "WEAK_CRIPROB":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.WEAK_CRIPROB;
                break;
            case "VULNERABLE_BAD":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.VULNERABLE_BAD;
                break;
            case "DOUBLE_SKILL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DOUBLE_SKILL;
                break;
            case "ZOMBIE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.ZOMBIE;
                break;
            case "DEATH":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DEATH;
                break;
            case "ALMOST_DEATH":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.ALMOST_DEATH;
                break;
            case "PASSIVE_IMMORTAL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.PASSIVE_IMMORTAL;
                break;
            case "FIRST_TURN":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.FIRST_TURN;
                break;
            case "ADD_TURNDIST":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.ADD_TURNDIST;
                break;
            case "DAMAGE_SPLASH":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DAMAGE_SPLASH;
                break;
            case "TAUNT":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.TAUNT;
                break;
            case "HIDE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.HIDE;
                break;
            case "SAME_HEROS_COUNT":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.SAME_HEROS_COUNT;
                break;
            case "SWAP_HIGHLOW_HP":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.SWAP_HIGHLOW_HP;
                break;
            case "SHAREDAMAGE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.SHAREDAMAGE;
                break;
            case "BOOST_EXTHEROEXP":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BOOST_EXTHEROEXP;
                break;
            case "BOOST_EXTMONEY":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BOOST_EXTMONEY;
                break;
            case "ADD_GAMEMONEY":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.ADD_GAMEMONEY;
                break;
            case "BOOST_DROP_ITEMPROB":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BOOST_DROP_ITEMPROB;
                break;
            case "BOOST_DROP_HEROPROB":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.BOOST_DROP_HEROPROB;
                break;
            case "KILL_ONE_NORMALENEMY":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.KILL_ONE_NORMALENEMY;
                break;
            case "IMMUNE_TO_NORMAL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_NORMAL;
                break;
            case "IMMUNE_TO_SKILL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_SKILL;
                break;
            case "IMMUNE_TO_BAD_HIT":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_BAD_HIT;
                break;
            case "IMMUNE_TO_BADSKILL":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_BADSKILL;
                break;
            case "IMMUNE_TO_HIT":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_HIT;
                break;
            case "IMMUNE_TO_DURATION":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_DURATION;
                break;
            case "IMMUNE_TO_DURATION_EXCEPT_DEATH":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_DURATION_EXCEPT_DEATH;
                break;
            case "IMMUNE_TO_DEATH":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_DEATH;
                break;
            case "IMMUNE_TO_DEBUFF":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_DEBUFF;
                break;
            case "IMMUNE_TO_STUN":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_STUN;
                break;
            case "IMMUNE_TO_FREEZE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_FREEZE;
                break;
            case "IMMUNE_TO_BLIND":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_BLIND;
                break;
            case "IMMUNE_TO_SILENCE":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.IMMUNE_TO_SILENCE;
                break;
            case "NORMAL_ATTACK":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK;
                break;
            case "DOUBLE_ATTACK":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DOUBLE_ATTACK;
                break;
            case "COUNTER_ATTACK":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.COUNTER_ATTACK;
                break;
            case "DOUBLE_SKILL_SEPERATOR":
                tmpStrSheet_ImmunityData.EffecType = DataSheet.E_EFFECT_TYPE.DOUBLE_SKILL_SEPERATOR;
                break;
            // Unrecognised text is logged, but parsing goes on, and EffecType keeps whatever value
            // the new record gave it. The lookups below then use that value as the key.
            default:
                if(GetNodeFieldValue(node, "effecType", string.Empty).Length > 0)
                    ExceptionLog.LogString("StrSheet_ImmunityData invalid colType: E_EFFECT_TYPE : " + GetNodeFieldValue(node, "effecType", string.Empty)+System.Environment.NewLine);
                break;
            }
            // The message is read as raw text. A missing column yields the empty-string default
            // passed to GetNodeFieldValue.
            tmpStrSheet_ImmunityData.ImmunityShowMsg = GetNodeFieldValue(node, "immunityShowMsg", string.Empty);
            // This table only adds text to effect types already loaded into
            // mImmunityDataDictionary. A key that is not there is logged and the row is discarded,
            // so the base table must be parsed before this one.
            if(!mImmunityDataDictionary.ContainsKey(tmpStrSheet_ImmunityData.EffecType))
            {
                ExceptionLog.LogString("[StrSheet_ImmunityData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("effecType has invalid key:"+tmpStrSheet_ImmunityData.EffecType+System.Environment.NewLine+System.Environment.NewLine);
                return;
            }
            // The message is written into the shared base record, so later readers of
            // mImmunityDataDictionary see it without looking at the StrSheet table.
            mImmunityDataDictionary[tmpStrSheet_ImmunityData.EffecType].ImmunityShowMsg = tmpStrSheet_ImmunityData.ImmunityShowMsg;
            // A duplicate key is only logged. The row is still passed to AddVal below, and that
            // method's handling of an existing key decides which row survives.
            if(mStrSheet_ImmunityDataDictionary.ContainsKey(tmpStrSheet_ImmunityData.EffecType))
            {
                ExceptionLog.LogString("[StrSheet_ImmunityData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("effecType has duplicated key:"+tmpStrSheet_ImmunityData.EffecType+System.Environment.NewLine+System.Environment.NewLine);
            }
            mStrSheet_ImmunityDataDictionary.AddVal(tmpStrSheet_ImmunityData.EffecType, tmpStrSheet_ImmunityData);
        }
        catch(Exception exception)
        {
            // Any exception while reading the row is logged and swallowed. Nothing is stored
            // unless AddVal was already reached, so later rows still load.
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns the stored row for the effect type, or null when none was loaded, because
    /// TryGetValue leaves the out variable null on a miss.
    /// </summary>
    public DataSheet.StrSheet_ImmunityData GetStrSheet_ImmunityData(DataSheet.E_EFFECT_TYPE effecType)
    {
        DataSheet.StrSheet_ImmunityData tmpStrSheet_ImmunityData = null;
        mStrSheet_ImmunityDataDictionary.TryGetValue(effecType, out tmpStrSheet_ImmunityData);
        return tmpStrSheet_ImmunityData;
    }

    /// <summary>
    /// Returns a fresh, empty StrSheet_ImmunityData on a miss. That object is not added to the
    /// dictionary, so changes made to it are lost.
    /// </summary>
    public DataSheet.StrSheet_ImmunityData GetStrSheet_ImmunityDataOrNotNull(DataSheet.E_EFFECT_TYPE effecType)
    {
        DataSheet.StrSheet_ImmunityData tmpStrSheet_ImmunityData = GetStrSheet_ImmunityData(effecType);
        if (tmpStrSheet_ImmunityData != null)
            return tmpStrSheet_ImmunityData;
        return new DataSheet.StrSheet_ImmunityData();
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so anything a caller adds or removes changes what
    /// every getter here returns.
    /// </summary>
    public Dictionary<DataSheet.E_EFFECT_TYPE, DataSheet.StrSheet_ImmunityData> GetStrSheet_ImmunityDataDictionary()
    {
        return mStrSheet_ImmunityDataDictionary;
    }

    /// <summary>
    /// Reads one row of the item sell-price table, keyed by star grade, and stores it in
    /// mSellItemToStorePriceDictionary.
    /// </summary>
    public void ParseSellItemToStorePrice(XmlNode node)
    {
        if (node == null)
            return;
        if (node.Name != "SellItemToStorePrice")
            return;
        try
        {
            // The literal's length is always positive, so this just drops rows whose starGrade is
            // empty.
            if(("starGrade".Length > 0) && (GetNodeFieldValue(node, "starGrade", string.Empty).Length < 1))
                return;
            DataSheet.SellItemToStorePrice tmpSellItemToStorePrice = new DataSheet.SellItemToStorePrice();
            // Six grade names are accepted, matched without regard to case. For example
            // "star_grade_4" becomes E_STARGRADE.STAR_GRADE_4.
            switch(GetNodeFieldValue(node, "starGrade", string.Empty).ToUpper())
            {
            case "STAR_GRADE_1":
                tmpSellItemToStorePrice.StarGrade = DataSheet.E_STARGRADE.STAR_GRADE_1;
                break;
            case "STAR_GRADE_2":
                tmpSellItemToStorePrice.StarGrade = DataSheet.E_STARGRADE.STAR_GRADE_2;
                break;
            case "STAR_GRADE_3":
                tmpSellItemToStorePrice.StarGrade = DataSheet.E_STARGRADE.STAR_GRADE_3;
                break;
            case "STAR_GRADE_4":
                tmpSellItemToStorePrice.StarGrade = DataSheet.E_STARGRADE.STAR_GRADE_4;
                break;
            case "STAR_GRADE_5":
                tmpSellItemToStorePrice.StarGrade = DataSheet.E_STARGRADE.STAR_GRADE_5;
                break;
            case "STAR_GRADE_6":
                tmpSellItemToStorePrice.StarGrade = DataSheet.E_STARGRADE.STAR_GRADE_6;
                break;
            // Text outside the six names is logged, and StarGrade keeps its initial value, which
            // is then used as the dictionary key.
            default:
                if(GetNodeFieldValue(node, "starGrade", string.Empty).Length > 0)
                    ExceptionLog.LogString("SellItemToStorePrice invalid colType: E_STARGRADE : " + GetNodeFieldValue(node, "starGrade", string.Empty)+System.Environment.NewLine);
                break;
            }
            // The price is read as a 64-bit value. For example sellPrice "1500" becomes 1500L, and
            // an empty cell is passed to ToInt64 with 0 as its argument.
            tmpSellItemToStorePrice.SellPrice = GetNodeFieldValue(node, "sellPrice", string.Empty).ToInt64(0);
            // A repeated grade is logged, but the row still goes to AddVal.
            if(mSellItemToStorePriceDictionary.ContainsKey(tmpSellItemToStorePrice.StarGrade))
            {
                ExceptionLog.LogString("[SellItemToStorePrice] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("starGrade has duplicated key:"+tmpSellItemToStorePrice.StarGrade+System.Environment.NewLine+System.Environment.NewLine);
            }
            mSellItemToStorePriceDictionary.AddVal(tmpSellItemToStorePrice.StarGrade, tmpSellItemToStorePrice);
        }
        catch(Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Returns null when no row was loaded for the grade.
    /// </summary>
    public DataSheet.SellItemToStorePrice GetSellItemToStorePrice(DataSheet.E_STARGRADE starGrade)
    {
        DataSheet.SellItemToStorePrice tmpSellItemToStorePrice = null;
        mSellItemToStorePriceDictionary.TryGetValue(starGrade, out tmpSellItemToStorePrice);
        return tmpSellItemToStorePrice;
    }

    /// <summary>
    /// Falls back to a new, unstored SellItemToStorePrice, so callers get an object with default
    /// fields instead of null.
    /// </summary>
    public DataSheet.SellItemToStorePrice GetSellItemToStorePriceOrNotNull(DataSheet.E_STARGRADE starGrade)
    {
        DataSheet.SellItemToStorePrice tmpSellItemToStorePrice = GetSellItemToStorePrice(starGrade);
        if (tmpSellItemToStorePrice != null)
            return tmpSellItemToStorePrice;
        return new DataSheet.SellItemToStorePrice();
    }

    /// <summary>
    /// Returns the live dictionary, which callers share with the getters above.
    /// </summary>
    public Dictionary<DataSheet.E_STARGRADE, DataSheet.SellItemToStorePrice> GetSellItemToStorePriceDictionary()
    {
        return mSellItemToStorePriceDictionary;
    }

    /// <summary>
    /// Reads one hero sell-price row. One row per hero level holds a separate price for each of the
    /// six star grades.
    /// </summary>
    public void ParseSellHeroToStorePrice(XmlNode node)
    {
        if (node == null)
            return;
        if (node.Name != "SellHeroToStorePrice")
            return;
        try
        {
            // A row without a level is dropped before parsing. Rows with any level text go on to
            // ToInt32.
            if(("level".Length > 0) && (GetNodeFieldValue(node, "level", string.Empty).Length < 1))
                return;
            DataSheet.SellHeroToStorePrice tmpSellHeroToStorePrice = new DataSheet.SellHeroToStorePrice();
            // The level text becomes the int key. For example "25" gives key 25, and the
            // sellPrice3Star cell of that row answers what a level-25, 3-star hero sells for.
            tmpSellHeroToStorePrice.Level = GetNodeFieldValue(node, "level", string.Empty).ToInt32(0);
            // The six star prices are independent 64-bit columns, each read with the same 0
            // argument, so a blank star column gives that star no separate value.
            tmpSellHeroToStorePrice.SellPrice1Star = GetNodeFieldValue(node, "sellPrice1Star", string.Empty).ToInt64(0);
            tmpSellHeroToStorePrice.SellPrice2Star = GetNodeFieldValue(node, "sellPrice2Star", string.Empty).ToInt64(0);
            tmpSellHeroToStorePrice.SellPrice3Star = GetNodeFieldValue(node, "sellPrice3Star", string.Empty).ToInt64(0);
            tmpSellHeroToStorePrice.SellPrice4Star = GetNodeFieldValue(node, "sellPrice4Star", string.Empty).ToInt64(0);
            tmpSellHeroToStorePrice.SellPrice5Star = GetNodeFieldValue(node, "sellPrice5Star", string.Empty).ToInt64(0);
            tmpSellHeroToStorePrice.SellPrice6Star = GetNodeFieldValue(node, "sellPrice6Star", string.Empty).ToInt64(0);
            // A repeated level is logged, and the row is still handed to AddVal.
            if(mSellHeroToStorePriceDictionary.ContainsKey(tmpSellHeroToStorePrice.Level))
            {
                ExceptionLog.LogString("[SellHeroToStorePrice] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("level has duplicated key:"+tmpSellHeroToStorePrice.Level+System.Environment.NewLine+System.Environment.NewLine);
            }
            mSellHeroToStorePriceDictionary.AddVal(tmpSellHeroToStorePrice.Level, tmpSellHeroToStorePrice);
        }
        catch(Exception exception)
        {
            // Parse failures are logged and the row is skipped without stopping the load.
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Looks up by exact level. Neighbouring levels are not used, so a level with no row returns
    /// null.
    /// </summary>
    public DataSheet.SellHeroToStorePrice GetSellHeroToStorePrice(int level)
    {
        DataSheet.SellHeroToStorePrice tmpSellHeroToStorePrice = null;
        mSellHeroToStorePriceDictionary.TryGetValue(level, out tmpSellHeroToStorePrice);
        return tmpSellHeroToStorePrice;
    }

    /// <summary>
    /// A miss yields a new SellHeroToStorePrice that is not cached, with every star price at its
    /// default.
    /// </summary>
    public DataSheet.SellHeroToStorePrice GetSellHeroToStorePriceOrNotNull(int level)
    {
        DataSheet.SellHeroToStorePrice tmpSellHeroToStorePrice = GetSellHeroToStorePrice(level);
        if (tmpSellHeroToStorePrice != null)
            return tmpSellHeroToStorePrice;
        return new DataSheet.SellHeroToStorePrice();
    }

    /// <summary>
    /// Returns the stored dictionary itself, keyed by level.
    /// </summary>
    public Dictionary<int, DataSheet.SellHeroToStorePrice> GetSellHeroToStorePriceDictionary()
    {
        return mSellHeroToStorePriceDictionary;
    }

    /// <summary>
    /// Same layout as the hero sell-price table, but each star column is an int particle amount,
    /// and rows go to mSellHeroToStoreParticleDictionary.
    /// </summary>
    public void ParseSellHeroToStoreParticle(XmlNode node)
    {
        if (node == null)
            return;
        if (node.Name != "SellHeroToStoreParticle")
            return;
        try
        {
            // Rows with an empty level are ignored without a log entry.
            if(("level".Length > 0) && (GetNodeFieldValue(node, "level", string.Empty).Length < 1))
                return;
            DataSheet.SellHeroToStoreParticle tmpSellHeroToStoreParticle = new DataSheet.SellHeroToStoreParticle();
            tmpSellHeroToStoreParticle.Level = GetNodeFieldValue(node, "level", string.Empty).ToInt32(0);
            // Each star column is read as a 32-bit int, unlike the 64-bit prices in the table
            // above.
            tmpSellHeroToStoreParticle.Particle1Star = GetNodeFieldValue(node, "particle1Star", string.Empty).ToInt32(0);
            tmpSellHeroToStoreParticle.Particle2Star = GetNodeFieldValue(node, "particle2Star", string.Empty).ToInt32(0);
            tmpSellHeroToStoreParticle.Particle3Star = GetNodeFieldValue(node, "particle3Star", string.Empty).ToInt32(0);
            tmpSellHeroToStoreParticle.Particle4Star = GetNodeFieldValue(node, "particle4Star", string.Empty).ToInt32(0);
            tmpSellHeroToStoreParticle.Particle5Star = GetNodeFieldValue(node, "particle5Star", string.Empty).ToInt32(0);
            tmpSellHeroToStoreParticle.Particle6Star = GetNodeFieldValue(node, "particle6Star", string.Empty).ToInt32(0);
            // A repeated level is reported, and the row still goes to AddVal.
            if(mSellHeroToStoreParticleDictionary.ContainsKey(tmpSellHeroToStoreParticle.Level))
            {
                ExceptionLog.LogString("[SellHeroToStoreParticle] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("level has duplicated key:"+tmpSellHeroToStoreParticle.Level+System.Environment.NewLine+System.Environment.NewLine);
            }
            mSellHeroToStoreParticleDictionary.AddVal(tmpSellHeroToStoreParticle.Level, tmpSellHeroToStoreParticle);
        }
        catch(Exception exception)
        {
            // Exceptions are logged, and the rest of the sheet keeps loading.
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Null when the level has no particle row.
    /// </summary>
    public DataSheet.SellHeroToStoreParticle GetSellHeroToStoreParticle(int level)
    {
        DataSheet.SellHeroToStoreParticle tmpSellHeroToStoreParticle = null;
        mSellHeroToStoreParticleDictionary.TryGetValue(level, out tmpSellHeroToStoreParticle);
        return tmpSellHeroToStoreParticle;
    }

    /// <summary>
    /// A miss returns a new, unstored SellHeroToStoreParticle.
    /// </summary>
    public DataSheet.SellHeroToStoreParticle GetSellHeroToStoreParticleOrNotNull(int level)
    {
        DataSheet.SellHeroToStoreParticle tmpSellHeroToStoreParticle = GetSellHeroToStoreParticle(level);
        if (tmpSellHeroToStoreParticle != null)
            return tmpSellHeroToStoreParticle;
        return new DataSheet.SellHeroToStoreParticle();
    }

    /// <summary>
    /// Exposes the live level-keyed particle dictionary.
    /// </summary>
    public Dictionary<int, DataSheet.SellHeroToStoreParticle> GetSellHeroToStoreParticleDictionary()
    {
        return mSellHeroToStoreParticleDictionary;
    }

    /// <summary>
    /// Reads one PvP dummy opponent: pool id, the matchUserRank and eloPoint columns, a goods
    /// amount, and a template id and level for each of five positions. The display name is filled
    /// in later by ParseStrSheet_PvPDummyPool.
    /// </summary>
    public void ParsePvPDummyPool(XmlNode node)
    {
        if (node == null)
            return;
        if (node.Name != "PvPDummyPool")
            return;
        try
        {
            // A row without dummyPoolId is discarded.
            if(("dummyPoolId".Length > 0) && (GetNodeFieldValue(node, "dummyPoolId", string.Empty).Length < 1))
                return;
            DataSheet.PvPDummyPool tmpPvPDummyPool = new DataSheet.PvPDummyPool();
            tmpPvPDummyPool.DummyPoolId = GetNodeFieldValue(node, "dummyPoolId", string.Empty).ToInt32(0);
            tmpPvPDummyPool.MatchUserRank = GetNodeFieldValue(node, "matchUserRank", string.Empty).ToInt32(0);
            tmpPvPDummyPool.EloPoint = GetNodeFieldValue(node, "eloPoint", string.Empty).ToInt32(0);
            // goodsAmount passes 100 where every other numeric column in this file passes 0.
            tmpPvPDummyPool.GoodsAmount = GetNodeFieldValue(node, "goodsAmount", string.Empty).ToInt32(100);
            // The five positions are stored as flat pairs, template id then level. A position
            // whose cells are blank is read with the same 0 argument as the other columns.
            tmpPvPDummyPool.Pos1HeroTemplateId = GetNodeFieldValue(node, "pos1HeroTemplateId", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos1HeroLevel = GetNodeFieldValue(node, "pos1HeroLevel", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos2HeroTemplateId = GetNodeFieldValue(node, "pos2HeroTemplateId", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos2HeroLevel = GetNodeFieldValue(node, "pos2HeroLevel", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos3HeroTemplateId = GetNodeFieldValue(node, "pos3HeroTemplateId", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos3HeroLevel = GetNodeFieldValue(node, "pos3HeroLevel", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos4HeroTemplateId = GetNodeFieldValue(node, "pos4HeroTemplateId", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos4HeroLevel = GetNodeFieldValue(node, "pos4HeroLevel", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos5HeroTemplateId = GetNodeFieldValue(node, "pos5HeroTemplateId", string.Empty).ToInt32(0);
            tmpPvPDummyPool.Pos5HeroLevel = GetNodeFieldValue(node, "pos5HeroLevel", string.Empty).ToInt32(0);
            // A repeated pool id is logged, and AddVal still receives the row.
            if(mPvPDummyPoolDictionary.ContainsKey(tmpPvPDummyPool.DummyPoolId))
            {
                ExceptionLog.LogString("[PvPDummyPool] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("dummyPoolId has duplicated key:"+tmpPvPDummyPool.DummyPoolId+System.Environment.NewLine+System.Environment.NewLine);
            }
            // This dictionary must be filled before the StrSheet_PvPDummyPool rows are parsed,
            // because that parser rejects ids not yet present here.
            mPvPDummyPoolDictionary.AddVal(tmpPvPDummyPool.DummyPoolId, tmpPvPDummyPool);
        }
        catch(Exception exception)
        {
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Gives the dummy's display name from the base pool record. DummyName is set in this file only
    /// by ParseStrSheet_PvPDummyPool.
    /// </summary>
    public string GetPvPDummyPoolDispString(int dummyPoolId)
    {
        DataSheet.PvPDummyPool tmpPvPDummyPool = GetPvPDummyPool(dummyPoolId);
        if (tmpPvPDummyPool != null)
            return tmpPvPDummyPool.DummyName;
        // An unknown pool id gives an empty string, not null.
        return string.Empty;
    }

    /// <summary>
    /// Returns null when the pool id was never loaded.
    /// </summary>
    public DataSheet.PvPDummyPool GetPvPDummyPool(int dummyPoolId)
    {
        DataSheet.PvPDummyPool tmpPvPDummyPool = null;
        mPvPDummyPoolDictionary.TryGetValue(dummyPoolId, out tmpPvPDummyPool);
        return tmpPvPDummyPool;
    }

    /// <summary>
    /// A miss returns a new PvPDummyPool that is not stored.
    /// </summary>
    public DataSheet.PvPDummyPool GetPvPDummyPoolOrNotNull(int dummyPoolId)
    {
        DataSheet.PvPDummyPool tmpPvPDummyPool = GetPvPDummyPool(dummyPoolId);
        if (tmpPvPDummyPool != null)
            return tmpPvPDummyPool;
        return new DataSheet.PvPDummyPool();
    }

    /// <summary>
    /// Returns the live pool dictionary shared with the getters.
    /// </summary>
    public Dictionary<int, DataSheet.PvPDummyPool> GetPvPDummyPoolDictionary()
    {
        return mPvPDummyPoolDictionary;
    }

    /// <summary>
    /// Reads one name row for a PvP dummy, copies the name onto the matching PvPDummyPool record,
    /// and keeps the row in its own dictionary.
    /// </summary>
    public void ParseStrSheet_PvPDummyPool(XmlNode node)
    {
        if (node == null)
            return;
        if (node.Name != "StrSheet_PvPDummyPool")
            return;
        try
        {
            // Rows without a dummyPoolId are dropped silently.
            if(("dummyPoolId".Length > 0) && (GetNodeFieldValue(node, "dummyPoolId", string.Empty).Length < 1))
                return;
            DataSheet.StrSheet_PvPDummyPool tmpStrSheet_PvPDummyPool = new DataSheet.StrSheet_PvPDummyPool();
            tmpStrSheet_PvPDummyPool.DummyPoolId = GetNodeFieldValue(node, "dummyPoolId", string.Empty).ToInt32(0);
            // A missing name column gives an empty string.
            tmpStrSheet_PvPDummyPool.DummyName = GetNodeFieldValue(node, "dummyName", string.Empty);
            // Names are attached only to pool ids already loaded. An unknown id is logged and the
            // whole row is discarded, including its own dictionary entry.
            if(!mPvPDummyPoolDictionary.ContainsKey(tmpStrSheet_PvPDummyPool.DummyPoolId))
            {
                ExceptionLog.LogString("[StrSheet_PvPDummyPool] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("dummyPoolId has invalid key:"+tmpStrSheet_PvPDummyPool.DummyPoolId+System.Environment.NewLine+System.Environment.NewLine);
                return;
            }
            // This write to the shared base record is what GetPvPDummyPoolDispString later reads.
            mPvPDummyPoolDictionary[tmpStrSheet_PvPDummyPool.DummyPoolId].DummyName = tmpStrSheet_PvPDummyPool.DummyName;
            // A second name row for the same id is logged. The base record has already taken this
            // row's name above, and the row still goes to AddVal.
            if(mStrSheet_PvPDummyPoolDictionary.ContainsKey(tmpStrSheet_PvPDummyPool.DummyPoolId))
            {
                ExceptionLog.LogString("[StrSheet_PvPDummyPool] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("dummyPoolId has duplicated key:"+tmpStrSheet_PvPDummyPool.DummyPoolId+System.Environment.NewLine+System.Environment.NewLine);
            }
            mStrSheet_PvPDummyPoolDictionary.AddVal(tmpStrSheet_PvPDummyPool.DummyPoolId, tmpStrSheet_PvPDummyPool);
        }
        catch(Exception exception)
        {
            // Exceptions are logged, and the row is skipped.
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Null when no name row was stored for the id.
    /// </summary>
    public DataSheet.StrSheet_PvPDummyPool GetStrSheet_PvPDummyPool(int dummyPoolId)
    {
        DataSheet.StrSheet_PvPDummyPool tmpStrSheet_PvPDummyPool = null;
        mStrSheet_PvPDummyPoolDictionary.TryGetValue(dummyPoolId, out tmpStrSheet_PvPDummyPool);
        return tmpStrSheet_PvPDummyPool;
    }

    /// <summary>
    /// A miss gives a new, unstored StrSheet_PvPDummyPool.
    /// </summary>
    public DataSheet.StrSheet_PvPDummyPool GetStrSheet_PvPDummyPoolOrNotNull(int dummyPoolId)
    {
        DataSheet.StrSheet_PvPDummyPool tmpStrSheet_PvPDummyPool = GetStrSheet_PvPDummyPool(dummyPoolId);
        if (tmpStrSheet_PvPDummyPool != null)
            return tmpStrSheet_PvPDummyPool;
        return new DataSheet.StrSheet_PvPDummyPool();
    }

    /// <summary>
    /// Returns the live name-row dictionary.
    /// </summary>
    public Dictionary<int, DataSheet.StrSheet_PvPDummyPool> GetStrSheet_PvPDummyPoolDictionary()
    {
        return mStrSheet_PvPDummyPoolDictionary;
    }

    /// <summary>
    /// Reads one ultimate item: its id, item type, description text, and the hero and skill
    /// template ids it links to.
    /// </summary>
    public void ParseUltimateItemPool(XmlNode node)
    {
        if (node == null)
            return;
        if (node.Name != "UltimateItemPool")
            return;
        try
        {
            // The id column is required. The itemType column is not checked, so an empty type is
            // accepted.
            if(("ultimateItemId".Length > 0) && (GetNodeFieldValue(node, "ultimateItemId", string.Empty).Length < 1))
                return;
            DataSheet.UltimateItemPool tmpUltimateItemPool = new DataSheet.UltimateItemPool();
            tmpUltimateItemPool.UltimateItemId = GetNodeFieldValue(node, "ultimateItemId", string.Empty).ToInt32(0);
            // Only two type names are recognised, matched without regard to case. For example
            // "eut_heal" becomes E_ULTIMATEITEM_TYPE.EUT_HEAL.
            switch(GetNodeFieldValue(node, "itemType", string.Empty).ToUpper())
            {
            case "EUT_ATTACK":
                tmpUltimateItemPool.ItemType = DataSheet.E_ULTIMATEITEM_TYPE.EUT_ATTACK;
                break;
            case "EUT_HEAL":
                tmpUltimateItemPool.ItemType = DataSheet.E_ULTIMATEITEM_TYPE.EUT_HEAL;
                break;
            // A non-empty unknown type is logged. An empty one skips the log, and ItemType keeps
            // its initial value in both cases.
            default:
                if(GetNodeFieldValue(node, "itemType", string.Empty).Length > 0)
                    ExceptionLog.LogString("UltimateItemPool invalid colType: E_ULTIMATEITEM_TYPE : " + GetNodeFieldValue(node, "itemType", string.Empty)+System.Environment.NewLine);
                break;
            }
            // The description is raw text, and a blank cell gives an empty string.
            tmpUltimateItemPool.UltimateItemDescription = GetNodeFieldValue(node, "ultimateItemDescription", string.Empty);
            tmpUltimateItemPool.HeroTemplateId = GetNodeFieldValue(node, "heroTemplateId", string.Empty).ToInt32(0);
            tmpUltimateItemPool.SkillTemplateId = GetNodeFieldValue(node, "skillTemplateId", string.Empty).ToInt32(0);
            // A repeated ultimateItemId is logged, and the row still goes to AddVal.
            if(mUltimateItemPoolDictionary.ContainsKey(tmpUltimateItemPool.UltimateItemId))
            {
                ExceptionLog.LogString("[UltimateItemPool] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! "+System.Environment.NewLine);
                ExceptionLog.LogString("ultimateItemId has duplicated key:"+tmpUltimateItemPool.UltimateItemId+System.Environment.NewLine+System.Environment.NewLine);
            }
            mUltimateItemPoolDictionary.AddVal(tmpUltimateItemPool.UltimateItemId, tmpUltimateItemPool);
        }
        catch(Exception exception)
        {
            // Errors are logged, and the row is skipped without stopping the load.
            ExceptionLog.Log(exception);
        }
    }

    /// <summary>
    /// Null when the id has no row.
    /// </summary>
    public DataSheet.UltimateItemPool GetUltimateItemPool(int ultimateItemId)
    {
        DataSheet.UltimateItemPool tmpUltimateItemPool = null;
        mUltimateItemPoolDictionary.TryGetValue(ultimateItemId, out tmpUltimateItemPool);
        return tmpUltimateItemPool;
    }

    /// <summary>
    /// A miss returns a new, unstored UltimateItemPool.
    /// </summary>
    public DataSheet.UltimateItemPool GetUltimateItemPoolOrNotNull(int ultimateItemId)
    {
        DataSheet.UltimateItemPool tmpUltimateItemPool = GetUltimateItemPool(ultimateItemId);
        if (tmpUltimateItemPool != null)
            return tmpUltimateItemPool;
        return new DataSheet.UltimateItemPool();
    }

    /// <summary>
    /// Returns the live ultimate-item dictionary keyed by id.
    /// </summary>
    public Dictionary<int, DataSheet.UltimateItemPool> GetUltimateItemPoolDictionary()
    {
        return mUltimateItemPoolDictionary;
    }

}
