/*
 * Loads three kinds of UI-guidance rows from XML nodes into dictionaries held by the DataSheet
 * singleton, and serves lookups from them. Each Parse method checks the node's element name and
 * skips rows whose key field is empty. It converts enum columns through an uppercased string
 * switch and numeric columns through ToInt32, then stores the row under its key after logging any
 * duplicate. Soft guide rows are keyed by an integer id; first-open and lobby-open rows are keyed
 * by an E_UI_NAME value. The Get methods only read these dictionaries, so they return rows only
 * after the matching Parse method has been fed the data nodes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//////////////////////////////////////////////////////////////////////////
// DataSheet
public partial class DataSheet : SingletonFactory<DataSheet>
{

	/// <summary>
	/// Builds one SoftGuideData from a single SoftGuideData element and adds it to
	/// mSoftGuideDataDictionary; it is called once per row, so the dictionary fills up across
	/// calls. No failure reaches the caller: unknown enum text is logged and skipped, and
	/// exceptions are caught at the end.
	/// </summary>
	public void ParseSoftGuideData(System.Xml.XmlNode node)
	{
		// Nodes with any other element name are ignored, so the same node list can be passed to
		// several Parse methods and each one keeps only its own rows.
		if(node == null || node.Name != "SoftGuideData")
			return ;

		try
		{
			string SoftGuideIdString = GetNodeFieldValue(node,"softGuideId", string.Empty);
			// The literal's length is always nonzero, so this reduces to a single rule: a row with
			// an empty softGuideId is dropped without any log line.
			if("softGuideId".Length > 0 && SoftGuideIdString.Length < 1)
				return ;

			SoftGuideData data = new SoftGuideData();

			// The key is read again from the node rather than reusing SoftGuideIdString; text that
			// is present but not numeric still passes the empty check above and goes to ToInt32
			// with 0 passed in.
			data.SoftGuideId = GetNodeFieldValue(node,"softGuideId", string.Empty).ToInt32(0);
			// The column text is uppercased before matching and every case label is uppercase, so
			// "e_indicate_shop" and "E_Indicate_Shop" both select E_INDICATE_SHOP; each label maps
			// to the enum member spelled the same way.
			switch(GetNodeFieldValue(node,"whatIndicateUI", string.Empty).ToUpper())
			{
			case "E_INDICATE_NONE":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_NONE;
				break;
			case "E_INDICATE_ENTERMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTERMAP;
				break;
			case "E_INDICATE_LAST_PLAY_MAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_LAST_PLAY_MAP;
				break;
			case "E_INDICATE_SHOP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SHOP;
				break;
			case "E_INDICATE_SPWAN_TAB_IN_SHOP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SPWAN_TAB_IN_SHOP;
				break;
			case "E_INDICATE_PARTY_DECK":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PARTY_DECK;
				break;
			case "E_INDICATE_ITEM_INVENTORY_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ITEM_INVENTORY_UI;
				break;
			case "E_INDICATE_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_MAKE_ITEM_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI;
				break;
			case "E_INDICATE_EVENTTAB_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EVENTTAB_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_BATTLETAB_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_BATTLETAB_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_HEROTAB_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_HEROTAB_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_SOCIALTAB_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SOCIALTAB_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_STORYTAB_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_STORYTAB_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_ADVENTURETAB_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ADVENTURETAB_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_ALL_GET_REWARD_IN_ACHIEVEMENT_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ALL_GET_REWARD_IN_ACHIEVEMENT_UI;
				break;
			case "E_INDICATE_FIRST_HERO_CARD_IN_DECK":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_HERO_CARD_IN_DECK;
				break;
			case "E_INDICATE_ENCHANT_IN_HEROINFO":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENCHANT_IN_HEROINFO;
				break;
			case "E_INDICATE_MERGE_IN_HEROINFO":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MERGE_IN_HEROINFO;
				break;
			case "E_INDICATE_EVOLVE_IN_HEROINFO":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EVOLVE_IN_HEROINFO;
				break;
			case "E_INDICATE_SELL_IN_HEROINFO":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SELL_IN_HEROINFO;
				break;
			case "E_INDICATE_ENCHANT_PROCESS_BUTTON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENCHANT_PROCESS_BUTTON;
				break;
			case "E_INDICATE_MERGE_PROCESS_BUTTON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MERGE_PROCESS_BUTTON;
				break;
			case "E_INDICATE_WINDOW_CLOSE_BUTTON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_WINDOW_CLOSE_BUTTON;
				break;
			case "E_INDICATE_CLOSE_BUTTON_IN_WINDOW":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CLOSE_BUTTON_IN_WINDOW;
				break;
			case "E_INDICATE_EQUIP_BUTTON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EQUIP_BUTTON;
				break;
			case "E_INDICATE_FIRST_EQUIP_BUTTON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_EQUIP_BUTTON;
				break;
			case "E_INDICATE_POPUP_OK":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_POPUP_OK;
				break;
			case "E_INDICATE_KNIGHT":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_KNIGHT;
				break;
			case "E_INDICATE_INSTANCEDUNGEON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_INSTANCEDUNGEON;
				break;
			case "E_INDICATE_TOWER_ENTER_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_TOWER_ENTER_IN_WORLDMAP;
				break;
			case "E_INDICATE_BATTLE_ENTER_IN_TOWER":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_BATTLE_ENTER_IN_TOWER;
				break;
			case "E_INDICATE_EQUIPDUNGEON_ENTER_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EQUIPDUNGEON_ENTER_IN_WORLDMAP;
				break;
			case "E_INDICATE_PVP_ENTER_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PVP_ENTER_IN_WORLDMAP;
				break;
			case "E_INDICATE_WORLDBOSS_ENTER_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_WORLDBOSS_ENTER_IN_WORLDMAP;
				break;
			case "E_INDICATE_GOLDDUNGEON_ENTER_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_GOLDDUNGEON_ENTER_IN_WORLDMAP;
				break;
			case "E_INDICATE_HERO_PIECE_ENTER_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_HERO_PIECE_ENTER_IN_WORLDMAP;
				break;
			case "E_INDICATE_FREIND_SELECT_BUTTON":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FREIND_SELECT_BUTTON;
				break;
			case "E_INDICATE_AUTO_BUTTON_IN_BATTLE":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_AUTO_BUTTON_IN_BATTLE;
				break;
			case "E_INDICATE_SPEEDUP_BUTTON_IN_BATTLE":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SPEEDUP_BUTTON_IN_BATTLE;
				break;
			case "E_INDICATE_FIRST_ACTIVE_SKILL_BUTTON_IN_BATTLE":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_ACTIVE_SKILL_BUTTON_IN_BATTLE;
				break;
			case "E_INDICATE_ULTIMATE_SKILL_BUTTON_IN_BATTLE":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ULTIMATE_SKILL_BUTTON_IN_BATTLE;
				break;
			case "E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP;
				break;
			case "E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP;
				break;
			case "E_INDICATE_ENTER_IN_WORLDMAPUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTER_IN_WORLDMAPUI;
				break;
			case "E_INDICATE_ENTER_IN_ITEMSELECTUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTER_IN_ITEMSELECTUI;
				break;
			case "E_INDICATE_ENTER_IN_EQUIPDUNGEONUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTER_IN_EQUIPDUNGEONUI;
				break;
			case "E_INDICATE_CLOSE_BUTTON_IN_EVOLVE_INFO_UI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CLOSE_BUTTON_IN_EVOLVE_INFO_UI;
				break;
			case "E_INDICATE_PARTYIN_BUTTON_HEROINFO":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PARTYIN_BUTTON_HEROINFO;
				break;
			case "E_INDICATE_EMPTY_PARTY_SLOT":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EMPTY_PARTY_SLOT;
				break;
			case "E_INDICATE_CAN_IN_PARTY_HERO_CARD_IN_DECK":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CAN_IN_PARTY_HERO_CARD_IN_DECK;
				break;
			case "E_INDICATE_CAN_EQUIP_FIRST_ITEM_SELECTED_HERO":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CAN_EQUIP_FIRST_ITEM_SELECTED_HERO;
				break;
			case "E_INDICATE_PLAYABLE_LAST_AREA_IN_WORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PLAYABLE_LAST_AREA_IN_WORLDMAP;
				break;
			case "E_INDICATE_MAKE_ITEM_TAB":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MAKE_ITEM_TAB;
				break;
			case "E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI;
				break;
			case "E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI;
				break;
			case "E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI;
				break;
			case "E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI;
				break;
			case "E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI;
				break;
			case "E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP;
				break;
			case "E_INDICATE_LVELUP_BUTTON_IN_CHARACTERINFOUI":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_LVELUP_BUTTON_IN_CHARACTERINFOUI;
				break;
			case "E_INDICATE_CAN_USE_EXP_PORTION":
				data.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CAN_USE_EXP_PORTION;
				break;
			default:
				// An empty whatIndicateUI reaches this branch silently and leaves WhatIndicateUI
				// at whatever value the new SoftGuideData holds. Only non-empty unknown text is
				// logged, and the row is still stored below.
				if(GetNodeFieldValue(node,"whatIndicateUI", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("SoftGuideData invalid colType: E_INDICATE_UI : " + GetNodeFieldValue(node,"whatIndicateUI", string.Empty) + Environment.NewLine);
				}
				break;
			}
			// The two map ids pass 0 to ToInt32, whereas the tower, gold dungeon, equip dungeon
			// and hero piece fields pass -1. Code that compares these fields against an unset
			// value has to use the value matching each field.
			data.StartClearMapId = GetNodeFieldValue(node,"startClearMapId", string.Empty).ToInt32(0);
			data.EndClearMapId = GetNodeFieldValue(node,"endClearMapId", string.Empty).ToInt32(0);
			data.ClearTowerId = GetNodeFieldValue(node,"clearTowerId", string.Empty).ToInt32(-1);
			data.ClearGoldDungeonType = GetNodeFieldValue(node,"clearGoldDungeonType", string.Empty).ToInt32(-1);
			data.ClearEquipDungeonId = GetNodeFieldValue(node,"clearEquipDungeonId", string.Empty).ToInt32(-1);
			data.ClearHeroPieceDungeonGroupId = GetNodeFieldValue(node,"clearHeroPieceDungeonGroupId", string.Empty).ToInt32(-1);
			data.HideWhenClick = GetNodeFieldValue(node,"hideWhenClick", string.Empty).ToBool(false);
			// Uses the same uppercase matching as whatIndicateUI, with four recognised condition
			// names; an empty column leaves MoreCheckCondition at its initial value and writes no
			// log line.
			switch(GetNodeFieldValue(node,"moreCheckCondition", string.Empty).ToUpper())
			{
			case "ESC_NONE":
				data.MoreCheckCondition = E_SOFT_GUIDE_MORE_CHECK_CONDITION.ESC_NONE;
				break;
			case "ESC_ATTAINE_ACHIEVEMENT_IN_BATTLE_TAB":
				data.MoreCheckCondition = E_SOFT_GUIDE_MORE_CHECK_CONDITION.ESC_ATTAINE_ACHIEVEMENT_IN_BATTLE_TAB;
				break;
			case "ESC_HAS_NOT_EQUIP_ITEM":
				data.MoreCheckCondition = E_SOFT_GUIDE_MORE_CHECK_CONDITION.ESC_HAS_NOT_EQUIP_ITEM;
				break;
			case "ESC_CAN_MAKE_ACCESSORY_ITEM":
				data.MoreCheckCondition = E_SOFT_GUIDE_MORE_CHECK_CONDITION.ESC_CAN_MAKE_ACCESSORY_ITEM;
				break;
			default:
				if(GetNodeFieldValue(node,"moreCheckCondition", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("SoftGuideData invalid colType: E_SOFT_GUIDE_MORE_CHECK_CONDITION : " + GetNodeFieldValue(node,"moreCheckCondition", string.Empty) + Environment.NewLine);
				}
				break;
			}
			// A repeated softGuideId is only reported, and the row still goes to AddVal below, so
			// what a duplicate does to the stored entry depends on AddVal; nothing is thrown here.
			if ( mSoftGuideDataDictionary.ContainsKey(data.SoftGuideId) )
			{
				ExceptionLog.LogString("[SoftGuideData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("softGuideId has duplicated key:" + data.SoftGuideId + Environment.NewLine + Environment.NewLine);
			}
			mSoftGuideDataDictionary.AddVal(data.SoftGuideId, data);
		}
		catch(Exception ex)
		{
			// Any exception while reading or storing the row is logged and swallowed, so one
			// malformed row does not stop the caller from parsing the rest. If the exception comes
			// before AddVal, the row is simply absent from the dictionary.
			ExceptionLog.Log(ex);
		}
	}
	/// <summary>
	/// Returns null when no row with this id was parsed, because TryGetValue leaves result as null
	/// on a miss.
	/// </summary>
	public SoftGuideData GetSoftGuideData(int softGuideId)
	{
		SoftGuideData result = null;
		mSoftGuideDataDictionary.TryGetValue(softGuideId, out result);
		return result;
	}
	/// <summary>
	/// For callers that cannot handle null. A miss yields a fresh SoftGuideData that is never added
	/// to the dictionary, so changes to it are lost, and two misses return two different objects.
	/// </summary>
	public SoftGuideData GetSoftGuideDataOrNotNull(int softGuideId)
	{
		return GetSoftGuideData(softGuideId) ?? new SoftGuideData();
	}
	/// <summary>
	/// Hands out the live dictionary rather than a copy, so any add or remove done by the caller
	/// changes what every later GetSoftGuideData call sees.
	/// </summary>
	public Dictionary<int, SoftGuideData> GetSoftGuideDataDictionary()
	{
		return mSoftGuideDataDictionary;
	}

	/// <summary>
	/// Follows the same row pattern as ParseSoftGuideData, but keyed by the E_UI_NAME parsed from
	/// whatUI, with imageTextViewId as the only other column.
	/// </summary>
	public void ParseFirstOpenUIEventData(System.Xml.XmlNode node)
	{
		if(node == null || node.Name != "FirstOpenUIEventData")
			return ;

		try
		{
			string WhatUIString = GetNodeFieldValue(node,"whatUI", string.Empty);
			// Rows with an empty whatUI are dropped here, which means the default branch of the
			// switch below only ever sees non-empty text.
			if("whatUI".Length > 0 && WhatUIString.Length < 1)
				return ;

			FirstOpenUIEventData data = new FirstOpenUIEventData();

			// Matching is case-insensitive on the input, as in the soft guide parser; thirteen
			// names are recognised, each mapped to the E_UI_NAME member of the same spelling.
			switch(GetNodeFieldValue(node,"whatUI", string.Empty).ToUpper())
			{
			case "E_BUTTON_NONE":
				data.WhatUI = E_UI_NAME.E_BUTTON_NONE;
				break;
			case "E_BUTTON_LOBBY_PARTYDECK":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_PARTYDECK;
				break;
			case "E_BUTTON_LOBBY_SHOP":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_SHOP;
				break;
			case "E_BUTTON_LOBBY_ACHIEVEMENT":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_ACHIEVEMENT;
				break;
			case "E_BUTTON_LOBBY_CHARACTERBOOK":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_CHARACTERBOOK;
				break;
			case "E_BUTTON_LOBBY_KNIGHT":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_KNIGHT;
				break;
			case "E_BUTTON_LOBBY_FRIEND":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_FRIEND;
				break;
			case "E_BUTTON_LOBBY_MESSAGE":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_MESSAGE;
				break;
			case "E_BUTTON_LOBBY_ENTERMAP":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_ENTERMAP;
				break;
			case "E_BUTTON_LOBBY_INSTANCEDUNGEON":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_INSTANCEDUNGEON;
				break;
			case "E_BUTTON_LOBBY_GUIDE":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_GUIDE;
				break;
			case "E_BUTTON_LOBBY_INVENTORY":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_INVENTORY;
				break;
			case "E_BUTTON_LOBBY_DAILY_SHOP":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_DAILY_SHOP;
				break;
			default:
				// Because an empty whatUI has already returned, an unknown name always produces
				// this log line, yet the row is still stored with WhatUI left at the object's
				// initial value.
				if(GetNodeFieldValue(node,"whatUI", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("FirstOpenUIEventData invalid colType: E_UI_NAME : " + GetNodeFieldValue(node,"whatUI", string.Empty) + Environment.NewLine);
				}
				break;
			}
			// imageTextViewId passes 0 to ToInt32, like the soft guide map ids.
			data.ImageTextViewId = GetNodeFieldValue(node,"imageTextViewId", string.Empty).ToInt32(0);
			// The key is an enum, so two rows with different unrecognised whatUI names both keep
			// the initial WhatUI and meet here; the second is reported as a duplicate of the first
			// even though their text differed.
			if ( mFirstOpenUIEventDataDictionary.ContainsKey(data.WhatUI) )
			{
				ExceptionLog.LogString("[FirstOpenUIEventData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("whatUI has duplicated key:" + data.WhatUI + Environment.NewLine + Environment.NewLine);
			}
			// AddVal runs even after a duplicate report, so the dictionary's handling of the
			// repeated key decides which row a later lookup returns.
			mFirstOpenUIEventDataDictionary.AddVal(data.WhatUI, data);
		}
		catch(Exception ex)
		{
			ExceptionLog.Log(ex);
		}
	}
	/// <summary>
	/// Looks the row up by its enum key; the result is null when no FirstOpenUIEventData row named
	/// this UI.
	/// </summary>
	public FirstOpenUIEventData GetFirstOpenUIEventData(E_UI_NAME whatUI)
	{
		FirstOpenUIEventData result = null;
		mFirstOpenUIEventDataDictionary.TryGetValue(whatUI, out result);
		return result;
	}
	/// <summary>
	/// A miss returns a new, unstored FirstOpenUIEventData, so callers never see null but also
	/// cannot tell a miss from a real row by reference alone.
	/// </summary>
	public FirstOpenUIEventData GetFirstOpenUIEventDataOrNotNull(E_UI_NAME whatUI)
	{
		return GetFirstOpenUIEventData(whatUI) ?? new FirstOpenUIEventData();
	}
	/// <summary>
	/// Returns the live dictionary, so a caller's changes affect every later
	/// GetFirstOpenUIEventData lookup.
	/// </summary>
	public Dictionary<E_UI_NAME, FirstOpenUIEventData> GetFirstOpenUIEventDataDictionary()
	{
		return mFirstOpenUIEventDataDictionary;
	}

	/// <summary>
	/// Mirrors ParseFirstOpenUIEventData against its own dictionary, with the same whatUI matching
	/// and duplicate check; the extra column is clearedMapId instead of imageTextViewId.
	/// </summary>
	public void ParseWhenOpenLobbyUIData(System.Xml.XmlNode node)
	{
		if(node == null || node.Name != "WhenOpenLobbyUIData")
			return ;

		try
		{
			string WhatUIString = GetNodeFieldValue(node,"whatUI", string.Empty);
			// As in the first-open parser, an empty whatUI drops the row before any object is
			// built, so the default branch below always logs when it is reached.
			if("whatUI".Length > 0 && WhatUIString.Length < 1)
				return ;

			WhenOpenLobbyUIData data = new WhenOpenLobbyUIData();

			switch(GetNodeFieldValue(node,"whatUI", string.Empty).ToUpper())
			{
			case "E_BUTTON_NONE":
				data.WhatUI = E_UI_NAME.E_BUTTON_NONE;
				break;
			case "E_BUTTON_LOBBY_PARTYDECK":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_PARTYDECK;
				break;
			case "E_BUTTON_LOBBY_SHOP":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_SHOP;
				break;
			case "E_BUTTON_LOBBY_ACHIEVEMENT":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_ACHIEVEMENT;
				break;
			case "E_BUTTON_LOBBY_CHARACTERBOOK":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_CHARACTERBOOK;
				break;
			case "E_BUTTON_LOBBY_KNIGHT":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_KNIGHT;
				break;
			case "E_BUTTON_LOBBY_FRIEND":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_FRIEND;
				break;
			case "E_BUTTON_LOBBY_MESSAGE":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_MESSAGE;
				break;
			case "E_BUTTON_LOBBY_ENTERMAP":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_ENTERMAP;
				break;
			case "E_BUTTON_LOBBY_INSTANCEDUNGEON":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_INSTANCEDUNGEON;
				break;
			case "E_BUTTON_LOBBY_GUIDE":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_GUIDE;
				break;
			case "E_BUTTON_LOBBY_INVENTORY":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_INVENTORY;
				break;
			case "E_BUTTON_LOBBY_DAILY_SHOP":
				data.WhatUI = E_UI_NAME.E_BUTTON_LOBBY_DAILY_SHOP;
				break;
			default:
				if(GetNodeFieldValue(node,"whatUI", string.Empty).Length > 0)
				{
					ExceptionLog.LogString("WhenOpenLobbyUIData invalid colType: E_UI_NAME : " + GetNodeFieldValue(node,"whatUI", string.Empty) + Environment.NewLine);
				}
				break;
			}
			// clearedMapId passes 0 to ToInt32, the same as the soft guide start and end map ids.
			data.ClearedMapId = GetNodeFieldValue(node,"clearedMapId", string.Empty).ToInt32(0);
			// Two unrecognised whatUI names both fall back to the initial WhatUI and are reported
			// here as a duplicate, just as in the first-open parser.
			if ( mWhenOpenLobbyUIDataDictionary.ContainsKey(data.WhatUI) )
			{
				ExceptionLog.LogString("[WhenOpenLobbyUIData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("whatUI has duplicated key:" + data.WhatUI + Environment.NewLine + Environment.NewLine);
			}
			mWhenOpenLobbyUIDataDictionary.AddVal(data.WhatUI, data);
		}
		catch(Exception ex)
		{
			ExceptionLog.Log(ex);
		}
	}
	/// <summary>
	/// Returns null for any whatUI with no parsed row, including E_BUTTON_NONE unless a row named
	/// it explicitly.
	/// </summary>
	public WhenOpenLobbyUIData GetWhenOpenLobbyUIData(E_UI_NAME whatUI)
	{
		WhenOpenLobbyUIData result = null;
		mWhenOpenLobbyUIDataDictionary.TryGetValue(whatUI, out result);
		return result;
	}
	/// <summary>
	/// A miss returns a fresh WhenOpenLobbyUIData that is never stored, so edits to it are not
	/// visible to later lookups.
	/// </summary>
	public WhenOpenLobbyUIData GetWhenOpenLobbyUIDataOrNotNull(E_UI_NAME whatUI)
	{
		return GetWhenOpenLobbyUIData(whatUI) ?? new WhenOpenLobbyUIData();
	}
	/// <summary>
	/// Returns the live dictionary rather than a copy; anything a caller adds or removes changes
	/// what GetWhenOpenLobbyUIData returns afterwards.
	/// </summary>
	public Dictionary<E_UI_NAME, WhenOpenLobbyUIData> GetWhenOpenLobbyUIDataDictionary()
	{
		return mWhenOpenLobbyUIDataDictionary;
	}
}
