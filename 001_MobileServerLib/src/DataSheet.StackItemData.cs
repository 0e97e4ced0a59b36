/*
 * Loads stack item rows and their localized string rows from XML, then joins them.
 * ParseStackItemData creates the base records keyed by templateId. ParseStrSheet_StackItemData
 * later copies dispName and countName onto those records and also keeps its own string record. The
 * string sheet must be parsed after the base sheet, because a string row whose templateId has no
 * base record is logged and dropped. The plain getters return null on a miss, and the OrNotNull
 * variants return a fresh empty object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory< DataSheet >{
	public void ParseStackItemData( XmlNode node )
	{
		if( node == null || node.Name != "StackItemData" )
			return;

		try
		{
			// Only an empty templateId skips the row, because the literal's length is always above
			// zero.
			string requiredArg = GetNodeFieldValue( node , "templateId" , string.Empty );
			if( "templateId".Length > 0 && requiredArg.Length < 1 )
				return;

			DataSheet.StackItemData sheetData = new DataSheet.StackItemData();
			
			sheetData.TemplateId = ExtensionHelper.ToInt32( GetNodeFieldValue( node , "templateId" , string.Empty ) , 0 );
			sheetData.CountName = GetNodeFieldValue( node , "countName" , string.Empty );
			sheetData.SmallRewardSpriteName = GetNodeFieldValue( node , "smallRewardSpriteName" , string.Empty );
			sheetData.MediumRewardSpriteName = GetNodeFieldValue( node , "mediumRewardSpriteName" , string.Empty );
			sheetData.LargeRewardSpriteName = GetNodeFieldValue( node , "largeRewardSpriteName" , string.Empty );
			sheetData.PaymentIconSpriteNameInShop = GetNodeFieldValue( node , "paymentIconSpriteNameInShop" , string.Empty );
			sheetData.PaymentIconSpriteNameInPopup = GetNodeFieldValue( node , "paymentIconSpriteNameInPopup" , string.Empty );
			sheetData.IconPath = GetNodeFieldValue( node , "iconPath" , string.Empty );

			// A duplicate templateId is reported, but AddVal is still called for the new row.
			if( mStackItemDataDictionary.ContainsKey( sheetData.TemplateId ) ){ExceptionLog.LogString( "[StackItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );ExceptionLog.LogString( "templateId has duplicated key:" + sheetData.TemplateId + System.Environment.NewLine + System.Environment.NewLine );}
			ExtensionHelper.AddVal<int , DataSheet.StackItemData >( mStackItemDataDictionary , sheetData.TemplateId , sheetData );

		}
		catch( Exception ex )
		{
			ExceptionLog.Log( ex );
		}
	}

	public string GetStackItemDataDispString( int templateId )
	{
		// DispName is filled only by ParseStrSheet_StackItemData, so before that sheet is loaded
		// this returns whatever a new record holds. An unknown id gives the empty string.
		DataSheet.StackItemData data = GetStackItemData( templateId ) as DataSheet.StackItemData;
		if( data != null )
			return data.DispName;
		return string.Empty;
	}

	public DataSheet.StackItemData GetStackItemData( int templateId )
	{
		DataSheet.StackItemData ret = null;
		mStackItemDataDictionary.TryGetValue( templateId , out ret );
		return ret;
	}

	public DataSheet.StackItemData GetStackItemDataOrNotNull( int templateId )
	{
		// The fallback object is created on each call and never stored, so changes made to it do
		// not reach the table.
		return GetStackItemData( templateId ) ?? new DataSheet.StackItemData();
	}

	public Dictionary< int, DataSheet.StackItemData > GetStackItemDataDictionary()
	{
		// Returns the live dictionary rather than a copy, so a caller that adds or removes entries
		// changes what every getter sees.
		return mStackItemDataDictionary;
	}



	public void ParseStrSheet_StackItemData( XmlNode node )
	{
		if( node == null || node.Name != "StrSheet_StackItemData" )
			return;

		try
		{
			string requiredArg = GetNodeFieldValue( node , "templateId" , string.Empty );
			if( "templateId".Length > 0 && requiredArg.Length < 1 )
				return;

			DataSheet.StrSheet_StackItemData sheetData = new DataSheet.StrSheet_StackItemData();
			
			sheetData.TemplateId = ExtensionHelper.ToInt32( GetNodeFieldValue( node , "templateId" , string.Empty ) , 0 );
			sheetData.DispName = GetNodeFieldValue( node , "dispName" , string.Empty );
			// Rejects string rows for ids the base sheet did not define. It returns before
			// anything is written to either dictionary.
			if( !mStackItemDataDictionary.ContainsKey( sheetData.TemplateId ) )
			{
				ExceptionLog.LogString( "[StrSheet_StackItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );
				ExceptionLog.LogString( "templateId has invalid key:" + sheetData.TemplateId + System.Environment.NewLine + System.Environment.NewLine );
				return;
			}
			// The base record is changed in place, so anyone already holding it sees the new
			// display name.
			mStackItemDataDictionary[sheetData.TemplateId].DispName = sheetData.DispName;
			sheetData.CountName = GetNodeFieldValue( node , "countName" , string.Empty );
			if( !mStackItemDataDictionary.ContainsKey( sheetData.TemplateId ) )
			{
				ExceptionLog.LogString( "[StrSheet_StackItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );
				ExceptionLog.LogString( "templateId has invalid key:" + sheetData.TemplateId + System.Environment.NewLine + System.Environment.NewLine );
				return;
			}
			// The countName from this sheet replaces the one read in ParseStackItemData even when
			// it is empty. A string row with a blank countName therefore clears the base record's
			// CountName.
			mStackItemDataDictionary[sheetData.TemplateId].CountName = sheetData.CountName;
			// The base record has already been updated by this point. A duplicate string row is
			// logged, but it has still overwritten the names.
			if( mStrSheet_StackItemDataDictionary.ContainsKey( sheetData.TemplateId ) ){ExceptionLog.LogString( "[StrSheet_StackItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );ExceptionLog.LogString( "templateId has duplicated key:" + sheetData.TemplateId + System.Environment.NewLine + System.Environment.NewLine );}
			ExtensionHelper.AddVal<int , DataSheet.StrSheet_StackItemData >( mStrSheet_StackItemDataDictionary , sheetData.TemplateId , sheetData );

		}
		catch( Exception ex )
		{
			ExceptionLog.Log( ex );
		}
	}

	public DataSheet.StrSheet_StackItemData GetStrSheet_StackItemData( int templateId )
	{
		DataSheet.StrSheet_StackItemData ret = null;
		mStrSheet_StackItemDataDictionary.TryGetValue( templateId , out ret );
		return ret;
	}

	public DataSheet.StrSheet_StackItemData GetStrSheet_StackItemDataOrNotNull( int templateId )
	{
		return GetStrSheet_StackItemData( templateId ) ?? new DataSheet.StrSheet_StackItemData();
	}

	public Dictionary< int, DataSheet.StrSheet_StackItemData > GetStrSheet_StackItemDataDictionary()
	{
		return mStrSheet_StackItemDataDictionary;
	}
}
