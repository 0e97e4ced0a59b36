/*
 * Loads the world boss event schedule from XML. Each row names a day of the week and a daily
 * local-hour window. Rows are grouped per day, so one day can hold several windows.
 * GetWorldBossEvent returns the stored list for a day, or a new empty list when the day has none.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory< DataSheet >{
	public void ParseWorldBossEvent( XmlNode node )
	{
		if( node == null || node.Name != "WorldBossEvent" )
			return;

		try
		{
			string requiredArg = GetNodeFieldValue( node , "dayOfWeek" , string.Empty );
			// dayOfWeek is the one required column. The literal length test is always true, so
			// only an empty cell skips the row.
			if( "dayOfWeek".Length > 0 && requiredArg.Length < 1 )
				return;

			DataSheet.WorldBossEvent sheetData = new DataSheet.WorldBossEvent();
			
			// The day name is matched after ToUpper. An unknown, non-empty name is logged, and the
			// row is still stored under DayOfWeek's default value.
			switch( GetNodeFieldValue( node , "dayOfWeek" , string.Empty ).ToUpper() )
			{
			case "DW_NONE": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_NONE; break;
			case "DW_SUNDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_SUNDAY; break;
			case "DW_MONDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_MONDAY; break;
			case "DW_TUESDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_TUESDAY; break;
			case "DW_WEDNESDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_WEDNESDAY; break;
			case "DW_THURSDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_THURSDAY; break;
			case "DW_FRIDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_FRIDAY; break;
			case "DW_SATURDAY": sheetData.DayOfWeek = DataSheet.E_DAYOFWEEK.DW_SATURDAY; break;
			default: if( GetNodeFieldValue( node , "dayOfWeek" , string.Empty ).Length > 0 ){ExceptionLog.LogString( "WorldBossEvent invalid colType: E_DAYOFWEEK : " + GetNodeFieldValue( node , "dayOfWeek" , string.Empty ) + System.Environment.NewLine );} break;
			}
			// Hours are kept as floats, so this code does not round a value such as 20.5. ToFloat
			// is given 20.0f as its second argument for the begin hour and 20.1f for the end hour.
			sheetData.DailyBeginLocalHour = ExtensionHelper.ToFloat( GetNodeFieldValue( node , "dailyBeginLocalHour" , string.Empty ) , 20.0f );
			sheetData.DailyEndLocalHour = ExtensionHelper.ToFloat( GetNodeFieldValue( node , "dailyEndLocalHour" , string.Empty ) , 20.1f );

			// There is no duplicate check. Each window joins the list for its day.
			ExtensionHelper.AddList<DataSheet.E_DAYOFWEEK, DataSheet.WorldBossEvent>( mWorldBossEventDictionary , sheetData.DayOfWeek , sheetData );

		}
		catch( Exception ex )
		{
			ExceptionLog.Log( ex );
		}
	}

	public List< DataSheet.WorldBossEvent > GetWorldBossEvent( DataSheet.E_DAYOFWEEK dayOfWeek )
	{
		List< DataSheet.WorldBossEvent > ret = null;
		if( mWorldBossEventDictionary.TryGetValue( dayOfWeek , out ret ) )
			return ret;
		// The empty list returned on a miss is not stored, so adding to it does not change the
		// schedule.
		return new List< DataSheet.WorldBossEvent >(); 
	}

	public Dictionary< DataSheet.E_DAYOFWEEK, List< DataSheet.WorldBossEvent > > GetWorldBossEventDictionary()
	{
		return mWorldBossEventDictionary;
	}
}
