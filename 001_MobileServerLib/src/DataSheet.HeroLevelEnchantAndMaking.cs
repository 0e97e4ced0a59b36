/*
 * Reads XML rows from four config tables into lookup dictionaries on the DataSheet singleton and
 * serves lookups from them. The tables hold hero experience ranges per level, level and enchant
 * caps per star grade, enchant stat bonuses, and hero-making recipes. Each Parse method checks the
 * node name and skips the row if its key field is empty. It then fills a new record field by field
 * with fallback values and logs a duplicate key before storing the record anyway. Exceptions
 * thrown while parsing a row are logged and not rethrown, so that row is simply not stored. The
 * Get methods read the dictionaries that the Parse methods fill, so they only find rows after
 * parsing has run.
 */
using System;
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	public void ParseHeroExpLevel(XmlNode node)
	{
		if( null == node || node.Name != "HeroExpLevel" )
			return;

		try
		{
			string test = GetNodeFieldValue (node, "heroLevel", string.Empty);
			// The literal's length is always positive, so only the empty-key test matters: a row
			// with a missing or empty heroLevel is dropped without any log.
			if( "heroLevel".Length > 0 && test.Length < 1 )
				return;

			HeroExpLevel Instance = new HeroExpLevel();
			// Zero is passed as the fallback for every field of this row, so a missing or bad
			// heroLevel files the row under level 0.
			Instance.HeroLevel = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"heroLevel",string.Empty), 0);
			// Each of the six star grades has its own begin and end experience pair for this
			// level, held as 64-bit values.
			Instance.Stargrade1_expBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade1_expBegin",string.Empty), 0);
			Instance.Stargrade1_expEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade1_expEnd",string.Empty), 0);
			Instance.Stargrade2_expBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade2_expBegin",string.Empty), 0);
			Instance.Stargrade2_expEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade2_expEnd",string.Empty), 0);
			Instance.Stargrade3_expBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade3_expBegin",string.Empty), 0);
			Instance.Stargrade3_expEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade3_expEnd",string.Empty), 0);
			Instance.Stargrade4_expBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade4_expBegin",string.Empty), 0);
			Instance.Stargrade4_expEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade4_expEnd",string.Empty), 0);
			Instance.Stargrade5_expBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade5_expBegin",string.Empty), 0);
			Instance.Stargrade5_expEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade5_expEnd",string.Empty), 0);
			Instance.Stargrade6_expBegin = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade6_expBegin",string.Empty), 0);
			Instance.Stargrade6_expEnd = ExtensionHelper.ToInt64(GetNodeFieldValue(node,"stargrade6_expEnd",string.Empty), 0);

			// A duplicate level is only reported; AddVal is still called below, so the handling of
			// the earlier entry depends on AddVal.
			if(mHeroExpLevelDictionary.ContainsKey(Instance.HeroLevel) == true)
			{
				ExceptionLog.LogString("[HeroExpLevel] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("heroLevel has duplicated key:" + Instance.HeroLevel + Environment.NewLine + Environment.NewLine);
			}
			mHeroExpLevelDictionary.AddVal(Instance.HeroLevel,Instance);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	public HeroExpLevel GetHeroExpLevel(Int32 heroLevel ) 
	{ 
		HeroExpLevel data = null; 
		mHeroExpLevelDictionary.TryGetValue( heroLevel, out data); 
		return data; 
	}

	public HeroExpLevel GetHeroExpLevelOrNotNull(Int32 heroLevel ) 
	{
		// The fresh default object is not added to the dictionary, so changes made to it by a
		// caller are lost.
		return GetHeroExpLevel(heroLevel) ?? new HeroExpLevel(); 
	}

	public Dictionary<Int32, HeroExpLevel> GetHeroExpLevelDictionary () 
	{ 
		// Returns the live dictionary rather than a copy, so callers that modify it change the
		// shared table.
		return mHeroExpLevelDictionary; 
	}
	public void ParseHeroLevelEnachntConfigData(XmlNode node)
	{
		if( null == node || node.Name != "HeroLevelEnachntConfigData" )
			return;

		try
		{
			string test = GetNodeFieldValue (node, "starGrade", string.Empty);
			// Here the key is starGrade, so the switch below never sees an empty value.
			if( "starGrade".Length > 0 && test.Length < 1 )
				return;

			HeroLevelEnachntConfigData Instance = new HeroLevelEnachntConfigData();

			// Matching is case-insensitive because the value is upper-cased first; for example
			// "star_grade_3" becomes STAR_GRADE_3.
			switch( GetNodeFieldValue(node,"starGrade",string.Empty).ToUpper() )
			{
				case "STAR_GRADE_1": Instance.StarGrade = E_STARGRADE.STAR_GRADE_1; break;
				case "STAR_GRADE_2": Instance.StarGrade = E_STARGRADE.STAR_GRADE_2; break;
				case "STAR_GRADE_3": Instance.StarGrade = E_STARGRADE.STAR_GRADE_3; break;
				case "STAR_GRADE_4": Instance.StarGrade = E_STARGRADE.STAR_GRADE_4; break;
				case "STAR_GRADE_5": Instance.StarGrade = E_STARGRADE.STAR_GRADE_5; break;
				case "STAR_GRADE_6": Instance.StarGrade = E_STARGRADE.STAR_GRADE_6; break;
				// An unknown grade is logged, but StarGrade keeps its default enum value and the
				// row is still stored under that key.
				default:
					if( GetNodeFieldValue (node, "starGrade", string.Empty).Length > 0 )
						ExceptionLog.LogString("HeroLevelEnachntConfigData invalid colType: E_STARGRADE : " + GetNodeFieldValue (node, "starGrade", string.Empty) + Environment.NewLine);
					break;
			}
			// When these fields are missing, the fallbacks give caps of 30 levels, 5 enchants and
			// 10 transcend enchants.
			Instance.MaxLevel = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"maxLevel",string.Empty), 30);
			Instance.MaxEnchant = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"maxEnchant",string.Empty), 5);
			Instance.MaxTranscendEnchant = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"maxTranscendEnchant",string.Empty), 10);

			if(mHeroLevelEnachntConfigDataDictionary.ContainsKey(Instance.StarGrade) == true)
			{
				ExceptionLog.LogString("[HeroLevelEnachntConfigData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("starGrade has duplicated key:" + Instance.StarGrade + Environment.NewLine + Environment.NewLine);
			}
			mHeroLevelEnachntConfigDataDictionary.AddVal(Instance.StarGrade,Instance);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	public HeroLevelEnachntConfigData GetHeroLevelEnachntConfigData(E_STARGRADE starGrade ) 
	{ 
		HeroLevelEnachntConfigData data = null; 
		mHeroLevelEnachntConfigDataDictionary.TryGetValue( starGrade, out data); 
		return data; 
	}

	public HeroLevelEnachntConfigData GetHeroLevelEnachntConfigDataOrNotNull(E_STARGRADE starGrade ) 
	{
		return GetHeroLevelEnachntConfigData(starGrade) ?? new HeroLevelEnachntConfigData(); 
	}

	public Dictionary<E_STARGRADE, HeroLevelEnachntConfigData> GetHeroLevelEnachntConfigDataDictionary () 
	{ 
		return mHeroLevelEnachntConfigDataDictionary; 
	}
	public void ParseHeroEnchantStat(XmlNode node)
	{
		if( null == node || node.Name != "HeroEnchantStat" )
			return;

		try
		{
			string test = GetNodeFieldValue (node, "enchantNo", string.Empty);
			if( "enchantNo".Length > 0 && test.Length < 1 )
				return;

			HeroEnchantStat Instance = new HeroEnchantStat();
			// 1 is passed as the fallback for enchantNo, unlike the 0 used for keys in the other
			// tables.
			Instance.EnchantNo = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"enchantNo",string.Empty), 1);

			switch( GetNodeFieldValue(node,"starGrade",string.Empty).ToUpper() )
			{
				case "STAR_GRADE_1": Instance.StarGrade = E_STARGRADE.STAR_GRADE_1; break;
				case "STAR_GRADE_2": Instance.StarGrade = E_STARGRADE.STAR_GRADE_2; break;
				case "STAR_GRADE_3": Instance.StarGrade = E_STARGRADE.STAR_GRADE_3; break;
				case "STAR_GRADE_4": Instance.StarGrade = E_STARGRADE.STAR_GRADE_4; break;
				case "STAR_GRADE_5": Instance.StarGrade = E_STARGRADE.STAR_GRADE_5; break;
				case "STAR_GRADE_6": Instance.StarGrade = E_STARGRADE.STAR_GRADE_6; break;
				// starGrade is not the key of this table, so it may be empty; an empty grade is
				// not logged and leaves the default enum value.
				default:
					if( GetNodeFieldValue (node, "starGrade", string.Empty).Length > 0 )
						ExceptionLog.LogString("HeroEnchantStat invalid colType: E_STARGRADE : " + GetNodeFieldValue (node, "starGrade", string.Empty) + Environment.NewLine);
					break;
			}
			switch( GetNodeFieldValue(node,"heroClass",string.Empty).ToUpper() )
			{
				case "HC_UNDEFINED": Instance.HeroClass = E_HERO_CLASS.HC_UNDEFINED; break;
				case "HC_DEFENDER": Instance.HeroClass = E_HERO_CLASS.HC_DEFENDER; break;
				case "HC_FIGHTER": Instance.HeroClass = E_HERO_CLASS.HC_FIGHTER; break;
				case "HC_ASSASIN": Instance.HeroClass = E_HERO_CLASS.HC_ASSASIN; break;
				case "HC_HEALER": Instance.HeroClass = E_HERO_CLASS.HC_HEALER; break;
				case "HC_SUPPORTER": Instance.HeroClass = E_HERO_CLASS.HC_SUPPORTER; break;
				// Like the star grade, an unknown non-empty hero class is logged and left at the
				// enum's default, while an empty one passes silently.
				default:
					if( GetNodeFieldValue (node, "heroClass", string.Empty).Length > 0 )
						ExceptionLog.LogString("HeroEnchantStat invalid colType: E_HERO_CLASS : " + GetNodeFieldValue (node, "heroClass", string.Empty) + Environment.NewLine);
					break;
			}
			// Each percent falls back to 10 when it is absent.
			Instance.EnchantNoHpIncreasePercent = ExtensionHelper.ToFloat(GetNodeFieldValue(node,"enchantNoHpIncreasePercent",string.Empty), 10f);
			Instance.EnchantNoAttckIncreasePercent = ExtensionHelper.ToFloat(GetNodeFieldValue(node,"enchantNoAttckIncreasePercent",string.Empty), 10f);
			Instance.EnchantNoDefenceIncreasePercent = ExtensionHelper.ToFloat(GetNodeFieldValue(node,"enchantNoDefenceIncreasePercent",string.Empty), 10f);

			// AddList groups every row with the same enchantNo into one list without any duplicate
			// check; entries in a list differ only by fields such as StarGrade and HeroClass.
			mHeroEnchantStatDictionary.AddList(Instance.EnchantNo,Instance);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	public List<HeroEnchantStat> GetHeroEnchantStat(Int32 enchantNo ) 
	{ 
		List<HeroEnchantStat> data = null; 
		// Never returns null: a known enchantNo yields the stored, shared list, and an unknown one
		// yields a new empty list that is not stored.
		if( mHeroEnchantStatDictionary.TryGetValue( enchantNo, out data) )
			return data; 
		return new List<HeroEnchantStat>();		
	}
	public Dictionary<Int32, List<HeroEnchantStat>> GetHeroEnchantStatDictionary () 
	{ 
		return mHeroEnchantStatDictionary; 
	}
	public void ParseMakingHeroData(XmlNode node)
	{
		if( null == node || node.Name != "MakingHeroData" )
			return;

		try
		{
			string test = GetNodeFieldValue (node, "makingHeroId", string.Empty);
			// A row without makingHeroId is skipped silently, the same as the other tables.
			if( "makingHeroId".Length > 0 && test.Length < 1 )
				return;

			MakingHeroData Instance = new MakingHeroData();
			// All four fields fall back to 0, so a recipe with a bad stackItemId or heroTemplateId
			// is still stored under its id.
			Instance.MakingHeroId = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"makingHeroId",string.Empty), 0);
			Instance.StackItemId = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"stackItemId",string.Empty), 0);
			Instance.Amount = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"amount",string.Empty), 0);
			Instance.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node,"heroTemplateId",string.Empty), 0);

			// The duplicate id is reported and then handed to AddVal, as in the other tables.
			if(mMakingHeroDataDictionary.ContainsKey(Instance.MakingHeroId) == true)
			{
				ExceptionLog.LogString("[MakingHeroData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("makingHeroId has duplicated key:" + Instance.MakingHeroId + Environment.NewLine + Environment.NewLine);
			}
			mMakingHeroDataDictionary.AddVal(Instance.MakingHeroId,Instance);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	public MakingHeroData GetMakingHeroData(Int32 makingHeroId ) 
	{ 
		MakingHeroData data = null; 
		mMakingHeroDataDictionary.TryGetValue( makingHeroId, out data); 
		return data; 
	}

	public MakingHeroData GetMakingHeroDataOrNotNull(Int32 makingHeroId ) 
	{
		// Returns a new default MakingHeroData for unknown ids, whose fields are left at their
		// defaults.
		return GetMakingHeroData(makingHeroId) ?? new MakingHeroData(); 
	}

	public Dictionary<Int32, MakingHeroData> GetMakingHeroDataDictionary () 
	{ 
		return mMakingHeroDataDictionary; 
	}
}
