/*
 * Loads VIP benefit rows and their display strings from XML. ParseUserVipBenefit builds a record
 * from each row's vipLevel, its enum columns written as text, a resource template id and a count.
 * It groups the records by VIP level, so one level can carry many benefits.
 * ParseStrSheet_UserVipBenefit stores a name and description keyed by benefit type, so the two
 * sheets are linked only through the Type value. Lookups by level return an empty list instead of
 * null, while lookups by type return null or, in the OrNotNull form, a fresh empty record.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory< DataSheet >{
	/// <summary>
	/// Returns the shared dictionary itself, not a copy, so changes made by a caller affect every
	/// reader.
	/// </summary>
	public Dictionary< int , DataSheet.UserVipPointLevel > GetUserVipPointLevelDictionary()
	{
		return mUserVipPointLevelDictionary;
	}

	public void ParseUserVipBenefit( XmlNode node )
	{
		if( node == null || node.Name != "UserVipBenefit" )
			return;

		try
		{
			// vipLevel is the one required column, and the literal check is always true. A row
			// with an empty vipLevel is skipped, while every other column may be blank.
			string requiredArg = GetNodeFieldValue( node , "vipLevel" , string.Empty );
			if( "vipLevel".Length > 0 && requiredArg.Length < 1 )
				return;

			DataSheet.UserVipBenefit sheetData = new DataSheet.UserVipBenefit();
			
			sheetData.VipLevel = ExtensionHelper.ToInt32( GetNodeFieldValue( node , "vipLevel" , string.Empty ) , 0 );
			// Enum columns are matched after ToUpper, so "evb_attend_double" and
			// "EVB_ATTEND_DOUBLE" give the same value. An empty cell or an unknown name leaves
			// Type as a new record holds it. Only the unknown name is logged, and the row is still
			// stored.
			switch( GetNodeFieldValue( node , "type" , string.Empty ).ToUpper() )
			{
			case "EVB_NONE": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_NONE; break;
			case "EVB_ATTEND_DOUBLE": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ATTEND_DOUBLE; break;
			case "EVB_ATTEND_RAID_TICKET": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ATTEND_RAID_TICKET; break;
			case "EVB_ENABLE_HERO_ITEM_SLOT_EXPANSION": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_HERO_ITEM_SLOT_EXPANSION; break;
			case "EVB_ENABLE_GOLD_DUNGEON_FRIEND_HELPER": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_GOLD_DUNGEON_FRIEND_HELPER; break;
			case "EVB_ENABLE_CHAPTER_LAST_MAP_RAID": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_CHAPTER_LAST_MAP_RAID; break;
			case "EVB_BUY_GEM_BONUS": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_BUY_GEM_BONUS; break;
			case "EVB_INC_BUY_WHAT_LIMIT": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_INC_BUY_WHAT_LIMIT; break;
			case "EVB_INC_BUY_WHAT_LIMIT_FUNCTIONAL_PRODUCT": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_INC_BUY_WHAT_LIMIT_FUNCTIONAL_PRODUCT; break;
			case "EVB_ENABLE_SEND_ALL_FRIEND_PRESENT": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_SEND_ALL_FRIEND_PRESENT; break;
			case "EVB_ENABLE_ITEM_DUNGEON_FRIEND_HELPER": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_ITEM_DUNGEON_FRIEND_HELPER; break;
			case "EVB_ENABLE_ITEM_DUNGEON_RAID": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_ITEM_DUNGEON_RAID; break;
			case "EVB_ENABLE_4X_GAME_SPEED": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_4X_GAME_SPEED; break;
			case "EVB_REFILL_RAID_TICKET": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_REFILL_RAID_TICKET; break;
			// The field is read again rather than reusing the switched value, so the log shows the
			// text as written in the sheet, before ToUpper.
			default: if( GetNodeFieldValue( node , "type" , string.Empty ).Length > 0 ){ExceptionLog.LogString( "UserVipBenefit invalid colType: E_VIP_BENEFIT : " + GetNodeFieldValue( node , "type" , string.Empty ) + System.Environment.NewLine );} break;
			}
			// paramBuyWhat, paramResType and paramDropBoxRewardType follow the same rule as type:
			// the match ignores case, an empty cell is silent, and an unknown name is logged and
			// left unset. All three are read for every row, whatever its Type.
			switch( GetNodeFieldValue( node , "paramBuyWhat" , string.Empty ).ToUpper() )
			{
			case "BUY_MONEY": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_MONEY; break;
			case "BUY_GEM": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_GEM; break;
			case "BUY_STAMINA": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_STAMINA; break;
			case "BUY_NORMAL_HERO": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_NORMAL_HERO; break;
			case "BUY_RARE_HERO": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_RARE_HERO; break;
			case "BUY_NORMAL_ITEM": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_NORMAL_ITEM; break;
			case "BUY_RARE_ITEM": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_RARE_ITEM; break;
			case "BUY_PVP_TICKET": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_PVP_TICKET; break;
			case "BUY_STAR_PARTICLE": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_STAR_PARTICLE; break;
			case "BUY_RAID_TICKET": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_RAID_TICKET; break;
			case "BUY_EQUIP_DUNGEON_TICKET": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_EQUIP_DUNGEON_TICKET; break;
			case "BUY_HERO_EXP_POINT": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_HERO_EXP_POINT; break;
			case "BUY_SPIRIT": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_SPIRIT; break;
			case "BUY_DROPBOX": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_DROPBOX; break;
			case "BUY_ITEM_TOKEN_1": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_1; break;
			case "BUY_ITEM_TOKEN_2": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_2; break;
			case "BUY_ITEM_TOKEN_3": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_3; break;
			case "BUY_ITEM_TOKEN_4": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_4; break;
			case "BUY_DAILY_CLEAR_COUNT_RESET": sheetData.ParamBuyWhat = DataSheet.E_BUY_WHAT.BUY_DAILY_CLEAR_COUNT_RESET; break;
			default: if( GetNodeFieldValue( node , "paramBuyWhat" , string.Empty ).Length > 0 ){ExceptionLog.LogString( "UserVipBenefit invalid colType: E_BUY_WHAT : " + GetNodeFieldValue( node , "paramBuyWhat" , string.Empty ) + System.Environment.NewLine );} break;
			}
			switch( GetNodeFieldValue( node , "paramResType" , string.Empty ).ToUpper() )
			{
			case "ERT_NONE": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_NONE; break;
			case "ERT_HERO": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_HERO; break;
			case "ERT_EQUIPITEM": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_EQUIPITEM; break;
			case "ERT_STACKITEM": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_STACKITEM; break;
			case "ERT_DROPBOX": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_DROPBOX; break;
			case "ERT_DROPBOX_HEROHOLDER": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER; break;
			case "ERT_DROPBOX_EQUIPITEMHOLDER": sheetData.ParamResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER; break;
			default: if( GetNodeFieldValue( node , "paramResType" , string.Empty ).Length > 0 ){ExceptionLog.LogString( "UserVipBenefit invalid colType: E_RES_TYPE : " + GetNodeFieldValue( node , "paramResType" , string.Empty ) + System.Environment.NewLine );} break;
			}
			// paramResTemplateId is read on its own, apart from paramResType. Nothing here checks
			// that the id exists in any other sheet.
			sheetData.ParamResTemplateId = ExtensionHelper.ToInt32( GetNodeFieldValue( node , "paramResTemplateId" , string.Empty ) , 0 );
			switch( GetNodeFieldValue( node , "paramDropBoxRewardType" , string.Empty ).ToUpper() )
			{
			case "EDR_NONE": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_NONE; break;
			case "EDR_MONEY": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_MONEY; break;
			case "EDR_GEM": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_GEM; break;
			case "EDR_STAMINA": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_STAMINA; break;
			case "EDR_SPIRIT": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_SPIRIT; break;
			case "EDR_ITEM": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_ITEM; break;
			case "EDR_HERO": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_HERO; break;
			case "EDR_ITEM_HOLDER": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER; break;
			case "EDR_HERO_HOLDER": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER; break;
			case "EDR_RAIDTICKET": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET; break;
			case "EDR_PARTICLE": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_PARTICLE; break;
			case "EDR_PVPTICKET": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_PVPTICKET; break;
			case "EDR_EQUIP_DUNGEON_TICKET": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET; break;
			case "EDR_HERO_EXP_POINT_POTION": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION; break;
			case "EDR_EQUIP_SLOT_1_MATERIAL": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL; break;
			case "EDR_EQUIP_SLOT_2_MATERIAL": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL; break;
			case "EDR_EQUIP_SLOT_3_MATERIAL": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL; break;
			case "EDR_EQUIP_SLOT_4_MATERIAL": sheetData.ParamDropBoxRewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL; break;
			default: if( GetNodeFieldValue( node , "paramDropBoxRewardType" , string.Empty ).Length > 0 ){ExceptionLog.LogString( "UserVipBenefit invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue( node , "paramDropBoxRewardType" , string.Empty ) + System.Environment.NewLine );} break;
			}
			// No range check is made here, so a zero or negative count is stored as the conversion
			// returns it.
			sheetData.ParamCount = ExtensionHelper.ToInt32( GetNodeFieldValue( node , "paramCount" , string.Empty ) , 0 );

			// Unlike the single-key sheets, this step has no duplicate check. Each row goes into
			// the list stored for its level, so a repeated level is expected rather than reported.
			ExtensionHelper.AddList<int, DataSheet.UserVipBenefit>( mUserVipBenefitDictionary , sheetData.VipLevel , sheetData );

		}
		catch( Exception ex )
		{
			ExceptionLog.Log( ex );
		}
	}

	public List< DataSheet.UserVipBenefit > GetUserVipBenefit( int vipLevel )
	{
		List< DataSheet.UserVipBenefit > ret = null;
		// On a hit the stored list itself is returned, so a caller that changes it changes the
		// table.
		if( mUserVipBenefitDictionary.TryGetValue( vipLevel , out ret ) )
			return ret;
		// A miss gives a new empty list that is not stored. Callers can iterate without a null
		// check, but adding to this list has no lasting effect.
		return new List< DataSheet.UserVipBenefit >(); 
	}

	public Dictionary< int, List< DataSheet.UserVipBenefit > > GetUserVipBenefitDictionary()
	{
		return mUserVipBenefitDictionary;
	}



	public void ParseStrSheet_UserVipBenefit( XmlNode node )
	{
		if( node == null || node.Name != "StrSheet_UserVipBenefit" )
			return;

		try
		{
			// Here type is the required key column. A row with an empty type is skipped before any
			// enum matching.
			string requiredArg = GetNodeFieldValue( node , "type" , string.Empty );
			if( "type".Length > 0 && requiredArg.Length < 1 )
				return;

			DataSheet.StrSheet_UserVipBenefit sheetData = new DataSheet.StrSheet_UserVipBenefit();
			
			// Matching works as in ParseUserVipBenefit. A non-empty but unknown type is logged,
			// yet the row continues. It is stored under Type's default value and can collide with
			// a real row for that value.
			switch( GetNodeFieldValue( node , "type" , string.Empty ).ToUpper() )
			{
			case "EVB_NONE": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_NONE; break;
			case "EVB_ATTEND_DOUBLE": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ATTEND_DOUBLE; break;
			case "EVB_ATTEND_RAID_TICKET": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ATTEND_RAID_TICKET; break;
			case "EVB_ENABLE_HERO_ITEM_SLOT_EXPANSION": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_HERO_ITEM_SLOT_EXPANSION; break;
			case "EVB_ENABLE_GOLD_DUNGEON_FRIEND_HELPER": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_GOLD_DUNGEON_FRIEND_HELPER; break;
			case "EVB_ENABLE_CHAPTER_LAST_MAP_RAID": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_CHAPTER_LAST_MAP_RAID; break;
			case "EVB_BUY_GEM_BONUS": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_BUY_GEM_BONUS; break;
			case "EVB_INC_BUY_WHAT_LIMIT": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_INC_BUY_WHAT_LIMIT; break;
			case "EVB_INC_BUY_WHAT_LIMIT_FUNCTIONAL_PRODUCT": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_INC_BUY_WHAT_LIMIT_FUNCTIONAL_PRODUCT; break;
			case "EVB_ENABLE_SEND_ALL_FRIEND_PRESENT": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_SEND_ALL_FRIEND_PRESENT; break;
			case "EVB_ENABLE_ITEM_DUNGEON_FRIEND_HELPER": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_ITEM_DUNGEON_FRIEND_HELPER; break;
			case "EVB_ENABLE_ITEM_DUNGEON_RAID": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_ITEM_DUNGEON_RAID; break;
			case "EVB_ENABLE_4X_GAME_SPEED": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_ENABLE_4X_GAME_SPEED; break;
			case "EVB_REFILL_RAID_TICKET": sheetData.Type = DataSheet.E_VIP_BENEFIT.EVB_REFILL_RAID_TICKET; break;
			default: if( GetNodeFieldValue( node , "type" , string.Empty ).Length > 0 ){ExceptionLog.LogString( "StrSheet_UserVipBenefit invalid colType: E_VIP_BENEFIT : " + GetNodeFieldValue( node , "type" , string.Empty ) + System.Environment.NewLine );} break;
			}
			sheetData.BenefitName = GetNodeFieldValue( node , "benefitName" , string.Empty );
			sheetData.BenefitDescription = GetNodeFieldValue( node , "benefitDescription" , string.Empty );

			// The key is the enum, so two rows naming the same benefit in different case, such as
			// "evb_none" and "EVB_NONE", count as duplicates. A duplicate is logged, and AddVal
			// still runs.
			if( mStrSheet_UserVipBenefitDictionary.ContainsKey( sheetData.Type ) ){ExceptionLog.LogString( "[StrSheet_UserVipBenefit] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );ExceptionLog.LogString( "type has duplicated key:" + sheetData.Type + System.Environment.NewLine + System.Environment.NewLine );}
			ExtensionHelper.AddVal<DataSheet.E_VIP_BENEFIT , DataSheet.StrSheet_UserVipBenefit >( mStrSheet_UserVipBenefitDictionary , sheetData.Type , sheetData );

		}
		catch( Exception ex )
		{
			ExceptionLog.Log( ex );
		}
	}

	public DataSheet.StrSheet_UserVipBenefit GetStrSheet_UserVipBenefit( DataSheet.E_VIP_BENEFIT type )
	{
		DataSheet.StrSheet_UserVipBenefit ret = null;
		mStrSheet_UserVipBenefitDictionary.TryGetValue( type , out ret );
		return ret;
	}

	public DataSheet.StrSheet_UserVipBenefit GetStrSheet_UserVipBenefitOrNotNull( DataSheet.E_VIP_BENEFIT type )
	{
		// The record returned on a miss lets callers read BenefitName without a null check. It is
		// not added to the dictionary.
		return GetStrSheet_UserVipBenefit( type ) ?? new DataSheet.StrSheet_UserVipBenefit();
	}

	public Dictionary< DataSheet.E_VIP_BENEFIT, DataSheet.StrSheet_UserVipBenefit > GetStrSheet_UserVipBenefitDictionary()
	{
		return mStrSheet_UserVipBenefitDictionary;
	}
}
