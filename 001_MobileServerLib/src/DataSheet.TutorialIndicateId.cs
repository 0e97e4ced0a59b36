/*
 * Turns TutorialIndicateId XML rows into TutorialIndicateId objects and files them in
 * mTutorialIndicateIdDictionary, a map from indicate id to a list of entries, and then serves
 * lookups from that map. ParseTutorialIndicateId handles one node at a time: it checks the node,
 * reads its indicateId, whatIndicateUI, executeButton and indicatedItemId fields, and appends the
 * result under its id. Because each id keys a list, several rows that share an id are all kept.
 * The two getters read the same shared dictionary, so they only see rows that were parsed before
 * they are called.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
public partial class DataSheet :
  SingletonFactory<DataSheet>
{
    /// <summary>
    /// Parses a single XML node into a TutorialIndicateId and appends it to
    /// mTutorialIndicateIdDictionary. A null node, a node with another element name, or a node with
    /// an empty indicateId adds nothing. Any exception during parsing is logged and not rethrown.
    /// </summary>
    public void ParseTutorialIndicateId(XmlNode node) 
    {
        // The element name must match "TutorialIndicateId" exactly, so a node for another sheet
        // passes through with no effect and no log entry.
        if (null == node ||
            "TutorialIndicateId" != node.Name)
        {
            return;
        }
        // The try covers reading, conversion and insertion together. If any of them throws, the
        // entry is never added and the caller only sees an ExceptionLog entry.
        try
        {
            string strTemp = "";
            strTemp = GetNodeFieldValue(node, "indicateId", string.Empty);
            // The literal's length is a nonzero constant, so only the value decides this test. A
            // row whose indicateId field is missing or empty is dropped silently before any object
            // is created.
            if ("indicateId".Length != 0 && strTemp.Length < 1)
            {
                return;
            }
            TutorialIndicateId tutorialIndicateId = new TutorialIndicateId();
            // The field is read a second time here instead of reusing strTemp. Both reads use the
            // same node and key, so they give the same text.
            tutorialIndicateId.IndicateId = GetNodeFieldValue(node, "indicateId", string.Empty).ToInt32(0);
            // The value is upper-cased before matching, so the match ignores case. For example,
            // "e_indicate_shop" becomes "E_INDICATE_SHOP" and maps to
            // E_INDICATE_UI.E_INDICATE_SHOP. Every case label must therefore be written fully in
            // uppercase, because a label with a lowercase letter could never match. Each label is
            // spelled exactly like the enum member it assigns, including names such as SPWAN,
            // FREIND and LVELUP. A new E_INDICATE_UI member needs its own case here before the
            // sheet can refer to it.
            switch(GetNodeFieldValue(node, "whatIndicateUI", string.Empty).ToUpper())
            {
                case "E_INDICATE_NONE":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_NONE;
                    break;
                case "E_INDICATE_ENTERMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTERMAP;
                    break;
                case "E_INDICATE_LAST_PLAY_MAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_LAST_PLAY_MAP;
                    break;
                case "E_INDICATE_SHOP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SHOP;
                    break;
                case "E_INDICATE_SPWAN_TAB_IN_SHOP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SPWAN_TAB_IN_SHOP;
                    break;
                case "E_INDICATE_PARTY_DECK":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PARTY_DECK;
                    break;
                case "E_INDICATE_ITEM_INVENTORY_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ITEM_INVENTORY_UI;
                    break;
                case "E_INDICATE_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_MAKE_ITEM_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI;
                    break;
                case "E_INDICATE_EVENTTAB_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EVENTTAB_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_BATTLETAB_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_BATTLETAB_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_HEROTAB_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_HEROTAB_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_SOCIALTAB_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SOCIALTAB_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_STORYTAB_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_STORYTAB_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_ADVENTURETAB_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ADVENTURETAB_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_ALL_GET_REWARD_IN_ACHIEVEMENT_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ALL_GET_REWARD_IN_ACHIEVEMENT_UI;
                    break;
                case "E_INDICATE_FIRST_HERO_CARD_IN_DECK":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_HERO_CARD_IN_DECK;
                    break;
                case "E_INDICATE_ENCHANT_IN_HEROINFO":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENCHANT_IN_HEROINFO;
                    break;
                case "E_INDICATE_MERGE_IN_HEROINFO":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MERGE_IN_HEROINFO;
                    break;
                case "E_INDICATE_EVOLVE_IN_HEROINFO":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EVOLVE_IN_HEROINFO;
                    break;
                case "E_INDICATE_SELL_IN_HEROINFO":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SELL_IN_HEROINFO;
                    break;
                case "E_INDICATE_ENCHANT_PROCESS_BUTTON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENCHANT_PROCESS_BUTTON;
                    break;
                case "E_INDICATE_MERGE_PROCESS_BUTTON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MERGE_PROCESS_BUTTON;
                    break;
                case "E_INDICATE_WINDOW_CLOSE_BUTTON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_WINDOW_CLOSE_BUTTON;
                    break;
                case "E_INDICATE_CLOSE_BUTTON_IN_WINDOW":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CLOSE_BUTTON_IN_WINDOW;
                    break;
                case "E_INDICATE_EQUIP_BUTTON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EQUIP_BUTTON;
                    break;
                case "E_INDICATE_FIRST_EQUIP_BUTTON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_EQUIP_BUTTON;
                    break;
                case "E_INDICATE_POPUP_OK":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_POPUP_OK;
                    break;
                case "E_INDICATE_KNIGHT":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_KNIGHT;
                    break;
                case "E_INDICATE_INSTANCEDUNGEON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_INSTANCEDUNGEON;
                    break;
                case "E_INDICATE_TOWER_ENTER_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_TOWER_ENTER_IN_WORLDMAP;
                    break;
                case "E_INDICATE_BATTLE_ENTER_IN_TOWER":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_BATTLE_ENTER_IN_TOWER;
                    break;
                case "E_INDICATE_EQUIPDUNGEON_ENTER_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EQUIPDUNGEON_ENTER_IN_WORLDMAP;
                    break;
                case "E_INDICATE_PVP_ENTER_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PVP_ENTER_IN_WORLDMAP;
                    break;
                case "E_INDICATE_WORLDBOSS_ENTER_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_WORLDBOSS_ENTER_IN_WORLDMAP;
                    break;
                case "E_INDICATE_GOLDDUNGEON_ENTER_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_GOLDDUNGEON_ENTER_IN_WORLDMAP;
                    break;
                case "E_INDICATE_HERO_PIECE_ENTER_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_HERO_PIECE_ENTER_IN_WORLDMAP;
                    break;
                case "E_INDICATE_FREIND_SELECT_BUTTON":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FREIND_SELECT_BUTTON;
                    break;
                case "E_INDICATE_AUTO_BUTTON_IN_BATTLE":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_AUTO_BUTTON_IN_BATTLE;
                    break;
                case "E_INDICATE_SPEEDUP_BUTTON_IN_BATTLE":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_SPEEDUP_BUTTON_IN_BATTLE;
                    break;
                case "E_INDICATE_FIRST_ACTIVE_SKILL_BUTTON_IN_BATTLE":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_ACTIVE_SKILL_BUTTON_IN_BATTLE;
                    break;
                case "E_INDICATE_ULTIMATE_SKILL_BUTTON_IN_BATTLE":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ULTIMATE_SKILL_BUTTON_IN_BATTLE;
                    break;
                case "E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP;
                    break;
                case "E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_NORMAL_HERO_SPWAN_CARD_IN_SHOP;
                    break;
                case "E_INDICATE_ENTER_IN_WORLDMAPUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTER_IN_WORLDMAPUI;
                    break;
                case "E_INDICATE_ENTER_IN_ITEMSELECTUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTER_IN_ITEMSELECTUI;
                    break;
                case "E_INDICATE_ENTER_IN_EQUIPDUNGEONUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ENTER_IN_EQUIPDUNGEONUI;
                    break;
                case "E_INDICATE_CLOSE_BUTTON_IN_EVOLVE_INFO_UI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CLOSE_BUTTON_IN_EVOLVE_INFO_UI;
                    break;
                case "E_INDICATE_PARTYIN_BUTTON_HEROINFO":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PARTYIN_BUTTON_HEROINFO;
                    break;
                case "E_INDICATE_EMPTY_PARTY_SLOT":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_EMPTY_PARTY_SLOT;
                    break;
                case "E_INDICATE_CAN_IN_PARTY_HERO_CARD_IN_DECK":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CAN_IN_PARTY_HERO_CARD_IN_DECK;
                    break;
                case "E_INDICATE_CAN_EQUIP_FIRST_ITEM_SELECTED_HERO":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CAN_EQUIP_FIRST_ITEM_SELECTED_HERO;
                    break;
                case "E_INDICATE_PLAYABLE_LAST_AREA_IN_WORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_PLAYABLE_LAST_AREA_IN_WORLDMAP;
                    break;
                case "E_INDICATE_MAKE_ITEM_TAB":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MAKE_ITEM_TAB;
                    break;
                case "E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_WEAPON_ITEM_TAB_IN_MAKEUI;
                    break;
                case "E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ARMOR_ITEM_TAB_IN_MAKEUI;
                    break;
                case "E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CLASS_ITEM_TAB_IN_MAKEUI;
                    break;
                case "E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_ACCESSORY_ITEM_TAB_IN_MAKEUI;
                    break;
                case "E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_FIRST_MAKABLE_ARMOR_ITEM_IN_MAKEUI;
                    break;
                case "E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI_IN_EQUIPWORLDMAP;
                    break;
                case "E_INDICATE_LVELUP_BUTTON_IN_CHARACTERINFOUI":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_LVELUP_BUTTON_IN_CHARACTERINFOUI;
                    break;
                case "E_INDICATE_CAN_USE_EXP_PORTION":
                    tutorialIndicateId.WhatIndicateUI = E_INDICATE_UI.E_INDICATE_CAN_USE_EXP_PORTION;
                    break;
                // Reached for any value that has no case, including an empty one. WhatIndicateUI
                // is not assigned on this path, so the object keeps whatever value it had when it
                // was constructed, and parsing goes on with the remaining fields.
                default:
                    // An empty or missing whatIndicateUI is accepted quietly. Only a non-empty
                    // value that is not recognised gets logged. For example, "E_INDICATE_FOO"
                    // writes a line that names the bad value, but the row is still stored.
                    if (GetNodeFieldValue(node, "whatIndicateUI", string.Empty).Length > 0)
                        ExceptionLog.LogString("TutorialIndicateId invalid colType: E_INDICATE_UI : " + GetNodeFieldValue(node, "whatIndicateUI", string.Empty) + System.Environment.NewLine);
                        // This break sits outside the if statement, so it ends the default branch
                        // whether or not the log line ran.
                        break;
            }
            // The executeButton text is converted with ToBool, with true as the argument.
            // IndicatedItemId below is converted with ToInt32 and 0 in the same way.
            tutorialIndicateId.ExecuteButton = GetNodeFieldValue(node, "executeButton", string.Empty).ToBool(true);
            tutorialIndicateId.IndicatedItemId = GetNodeFieldValue(node, "indicatedItemId", string.Empty).ToInt32(0);
            // The list is stored under IndicateId, not under a row index. If two rows both have
            // indicateId 5, both objects end up in the list for key 5 in the order they were
            // parsed. Entries are only ever added, so parsing the same node twice stores it twice.
            mTutorialIndicateIdDictionary.AddList<int, TutorialIndicateId>(tutorialIndicateId.IndicateId, tutorialIndicateId);
        }
        catch (Exception ex)
        {
            // The exception is swallowed after it is logged, so ParseTutorialIndicateId never
            // throws to its caller. If the failure happened before the append above, the row is
            // simply missing from the dictionary.
            ExceptionLog.Log(ex);
        }       
    }

    /// <summary>
    /// Returns every entry parsed for indicateId, in parse order. For an id that was never parsed,
    /// it returns a new empty list instead of null, so callers can loop over the result without a
    /// null check.
    /// </summary>
    public List<TutorialIndicateId> GetTutorialIndicateId(int indicateId)
    {
        List<TutorialIndicateId> resultTutorialIndicateId = null;
        // On a hit, the list stored in the dictionary is returned by reference. Adding to or
        // removing from it changes what later lookups and GetTutorialIndicateIdDictionary see.
        if (mTutorialIndicateIdDictionary.TryGetValue(indicateId, out resultTutorialIndicateId))
        {
            return resultTutorialIndicateId;
        }
        // A new list is created on every miss and is not put into the dictionary. Adding to it has
        // no effect on the stored data, and a later lookup of the same id still misses.
        return new List<TutorialIndicateId>();
    }

    /// <summary>
    /// Gives callers the whole id-to-list map, for example to walk every indicate entry. This is
    /// the live dictionary object, not a copy, so any change made through it affects
    /// GetTutorialIndicateId as well.
    /// </summary>
    public Dictionary<int, List<TutorialIndicateId>> GetTutorialIndicateIdDictionary()
    {
        return mTutorialIndicateIdDictionary;
    }
}
