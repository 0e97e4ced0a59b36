/*
 * Loads hero experience potion rows from XML into a dictionary keyed by stack item template id,
 * and serves lookups from it. ParseHeroExpPointPotion is called once per row node. The getters
 * only read the dictionary it fills, so they find nothing until parsing has run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory< DataSheet >{
	public void ParseHeroExpPointPotion( XmlNode node )
	{
		// Nodes with any other element name are ignored, so a caller can pass every child of a
		// sheet without filtering them first.
		if( node == null || node.Name != "HeroExpPointPotion" )
			return;

		try
		{
			// The literal's length is always above zero, so the test reduces to one rule: a row is
			// skipped only when its stackItemTemplateId cell is empty.
			string requiredArg = GetNodeFieldValue( node , "stackItemTemplateId" , string.Empty );
			if( "stackItemTemplateId".Length > 0 && requiredArg.Length < 1 )
				return;

			DataSheet.HeroExpPointPotion sheetData = new DataSheet.HeroExpPointPotion();
			
			sheetData.StackItemTemplateId = ExtensionHelper.ToInt32( GetNodeFieldValue( node , "stackItemTemplateId" , string.Empty ) , 0 );
			sheetData.ExpPoint = ExtensionHelper.ToInt64( GetNodeFieldValue( node , "expPoint" , string.Empty ) , 0 );
			sheetData.IconPath = GetNodeFieldValue( node , "iconPath" , string.Empty );

			// A duplicate id is logged but not rejected, and AddVal still runs with the new row.
			if( mHeroExpPointPotionDictionary.ContainsKey( sheetData.StackItemTemplateId ) ){ExceptionLog.LogString( "[HeroExpPointPotion] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );ExceptionLog.LogString( "stackItemTemplateId has duplicated key:" + sheetData.StackItemTemplateId + System.Environment.NewLine + System.Environment.NewLine );}
			ExtensionHelper.AddVal<int , DataSheet.HeroExpPointPotion >( mHeroExpPointPotionDictionary , sheetData.StackItemTemplateId , sheetData );

		}
		catch( Exception ex )
		{
			// An exception while reading a row is logged and swallowed, so it never reaches the
			// caller.
			ExceptionLog.Log( ex );
		}
	}

	public DataSheet.HeroExpPointPotion GetHeroExpPointPotion( int stackItemTemplateId )
	{
		DataSheet.HeroExpPointPotion ret = null;
		mHeroExpPointPotionDictionary.TryGetValue( stackItemTemplateId , out ret );
		return ret;
	}

	public DataSheet.HeroExpPointPotion GetHeroExpPointPotionOrNotNull( int stackItemTemplateId )
	{
		return GetHeroExpPointPotion( stackItemTemplateId ) ?? new DataSheet.HeroExpPointPotion();
	}

	public Dictionary< int, DataSheet.HeroExpPointPotion > GetHeroExpPointPotionDictionary()
	{
		return mHeroExpPointPotionDictionary;
	}
}
