/*
 * Loads and serves drop-box reward tables held by the DataSheet singleton. GetDropBox reads
 * mDropBoxDictionary by integer id. The two parse methods each turn one XML row into an
 * item-holder or hero-holder record, map its holderId text onto an enum through an upper-cased
 * switch, and append the record to a list keyed by that enum. Their getters hand back the stored
 * list, or a new empty list for an id with no rows. The parse methods must run over every row
 * before the getters are asked, because a getter only sees rows already appended.
 */
using System.Collections.Generic;

using System;
using System.Xml;

//----------------------------------------------------------------------------
// DataSheet
//----------------------------------------------------------------------------
#region DataSheet
	public partial class DataSheet : SingletonFactory<DataSheet>
	{
		#region parsing DropBox
		/// <summary>
		/// Returns the list object stored in mDropBoxDictionary, not a copy, so a caller that adds
		/// or removes entries changes the shared table for every later caller. An id with no entry
		/// gets a new empty list on each call, and anything added to it is not kept.
		/// </summary>
		public List<DropBox> GetDropBox(int dropBoxId)
		{
			List<DropBox> type;

			if(mDropBoxDictionary.TryGetValue(dropBoxId, out type))
			{
				return type;                                
			}

			return new List<DropBox>();
		}
		
		/// <summary>
		/// Exposes the live dictionary rather than a snapshot, so changes made through it are seen
		/// by GetDropBox straight away.
		/// </summary>
		public Dictionary<int, List<DropBox>> GetDropBoxDictionary()
		{
			return mDropBoxDictionary;
		}
		#endregion
		
		#region parsing DropBoxItemHolder
		/// <summary>
		/// Handles one row at a time: a null node or one named anything but DropBoxItemHolder is
		/// skipped without a log entry. Any exception thrown while reading the row is caught and
		/// logged. Because AddList is the last step, a row that throws is never stored, and loading
		/// of the following rows goes on.
		/// </summary>
		public void ParseDropBoxItemHolder(XmlNode node)
		{
			if(node == null || node.Name != "DropBoxItemHolder") return;
			try {
				// A missing holderId attribute comes back as string.Empty. That lets the next
				// check reject the row before any record is built.
				string holderIdString = GetNodeFieldValue(node, "holderId", string.Empty);
				// The literal's length is always positive, so this reduces to one test: the row is
				// dropped exactly when holderId is missing or empty.
				if("holderId".Length > 0 && holderIdString.Length < 1) return;
				
				// Each accepted row gets its own record. Several rows may share one holderId, and
				// each still becomes a separate entry.
				DropBoxItemHolder item = new DropBoxItemHolder();
				
				// Upper-casing the text makes the match case-insensitive, so "e_item_1" and
				// "E_Item_1" both select E_ITEM_1. Each case name is spelled the same as its enum
				// member, so a new member needs its own case line added here.
				switch (GetNodeFieldValue(node, "holderId", string.Empty).ToUpper())
				{
					case "ITEM_NONE": item.HolderId = E_DROPBOX_ITEMHOLDER.ITEM_NONE; break;
					case "E_ITEM_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_1; break;
					case "E_ITEM_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_2; break;
					case "E_ITEM_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_3; break;
					case "E_ITEM_4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_4; break;
					case "E_ITEM_5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_5; break;
					case "E_ITEM_6": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_6; break;
					case "E_ITEM_1_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1; break;
					case "E_ITEM_2_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1; break;
					case "E_ITEM_3_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1; break;
					case "E_ITEM_4_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1; break;
					case "E_ITEM_5_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1; break;
					case "E_ITEM_6_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1; break;
					case "E_ITEM_1_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2; break;
					case "E_ITEM_2_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2; break;
					case "E_ITEM_3_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2; break;
					case "E_ITEM_4_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2; break;
					case "E_ITEM_5_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2; break;
					case "E_ITEM_6_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2; break;
					case "E_ITEM_1_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3; break;
					case "E_ITEM_2_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3; break;
					case "E_ITEM_3_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3; break;
					case "E_ITEM_4_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3; break;
					case "E_ITEM_5_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3; break;
					case "E_ITEM_6_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3; break;
					case "E_ITEM_7": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_7; break;
					case "E_ITEM_8": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_8; break;
					case "E_ITEM_9": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_9; break;
					case "E_ITEM_10": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_10; break;
					case "E_ITEM_11": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_11; break;
					case "E_ITEM_12": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_12; break;
					case "E_ITEM_13": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_13; break;
					case "E_ITEM_14": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_14; break;
					case "E_ITEM_15": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_15; break;
					case "E_ITEM_16": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_16; break;
					case "E_ITEM_11_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1; break;
					case "E_ITEM_12_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1; break;
					case "E_ITEM_13_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1; break;
					case "E_ITEM_14_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1; break;
					case "E_ITEM_15_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1; break;
					case "E_ITEM_16_GRADE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1; break;
					case "E_ITEM_11_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2; break;
					case "E_ITEM_12_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2; break;
					case "E_ITEM_13_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2; break;
					case "E_ITEM_14_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2; break;
					case "E_ITEM_15_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2; break;
					case "E_ITEM_16_GRADE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2; break;
					case "E_ITEM_11_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3; break;
					case "E_ITEM_12_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3; break;
					case "E_ITEM_13_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3; break;
					case "E_ITEM_14_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3; break;
					case "E_ITEM_15_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3; break;
					case "E_ITEM_16_GRADE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3; break;
					case "E_ITEM_17": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_17; break;
					case "E_ITEM_18": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_18; break;
					case "E_ITEM_19": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_19; break;
					case "E_ITEM_20": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_20; break;
					case "E_ITEM_21": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_21; break;
					case "E_ITEM_22": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_22; break;
					case "E_ITEM_23": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_23; break;
					case "E_ITEM_24": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_24; break;
					case "E_ITEM_25": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_25; break;
					case "E_ITEM_26": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_26; break;
					case "E_ITEM_27": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_27; break;
					case "E_ITEM_28": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_28; break;
					case "E_ITEM_29": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_29; break;
					case "E_ITEM_30": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ITEM_30; break;
					case "E_BUY_NORMAL_ITEM": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM; break;
					case "E_BUY_RARE_ITEM": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM; break;
					case "E_ACCESSORY_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1; break;
					case "E_ACCESSORY_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2; break;
					case "E_ACCESSORY_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3; break;
					case "E_ACCESSORY_4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4; break;
					case "E_ACCESSORY_5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5; break;
					case "E_ACCESSORY_6": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6; break;
					case "E_ACCESSORY_7": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7; break;
					case "E_ACCESSORY_8": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8; break;
					case "E_ACCESSORY_9": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9; break;
					case "E_ACCESSORY_10": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10; break;
					case "E_ACCESSORY_11": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11; break;
					case "E_ACCESSORY_12": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12; break;
					case "E_ACCESSORY_13": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13; break;
					case "E_ACCESSORY_14": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14; break;
					case "E_ACCESSORY_15": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15; break;
					case "E_ACCESSORY_16": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16; break;
					case "E_ACCESSORY_17": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17; break;
					case "E_ACCESSORY_18": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18; break;
					case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3; break;
					case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4; break;
					case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5; break;
					case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6; break;
					case "E_ATTENDANCE_EVENT_3EQUIP": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP; break;
					case "E_EVENT_ITEM_TYPE1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1; break;
					case "E_EVENT_ITEM_TYPE2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2; break;
					case "E_EVENT_ITEM_TYPE3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3; break;
					case "E_EVENT_ITEM_TYPE4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4; break;
					case "E_EVENT_ITEM_TYPE5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5; break;
					case "E_FIRST_11MAP": item.HolderId = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP; break;
					case "E_BALL_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BALL_1; break;
					case "E_BALL_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BALL_2; break;
					case "E_BALL_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BALL_3; break;
					case "E_BALL_4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BALL_4; break;
					case "E_BALL_5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BALL_5; break;
					case "E_BALL_6": item.HolderId = E_DROPBOX_ITEMHOLDER.E_BALL_6; break;
					case "E_ARM_RARE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1; break;
					case "E_ARM_RARE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2; break;
					case "E_ARM_RARE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3; break;
					case "E_ARM_RARE_4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4; break;
					case "E_ARM_RARE_5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5; break;
					case "E_ARM_RARE_6": item.HolderId = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6; break;
					case "E_WEP_RARE_1": item.HolderId = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1; break;
					case "E_WEP_RARE_2": item.HolderId = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2; break;
					case "E_WEP_RARE_3": item.HolderId = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3; break;
					case "E_WEP_RARE_4": item.HolderId = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4; break;
					case "E_WEP_RARE_5": item.HolderId = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5; break;
					case "E_WEP_RARE_6": item.HolderId = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6; break;
				
					// An unrecognised name is logged with its original spelling, and parsing goes
					// on. HolderId is then never assigned, so the record is still stored under
					// whatever HolderId the new object already carries.
					default :
						// Empty ids have already returned above, so this check passes for any name
						// that reaches the default branch.
						if(GetNodeFieldValue(node, "holderId", string.Empty).Length > 0)
						{
							ExceptionLog.LogString("DropBoxItemHolder invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "holderId", string.Empty) + Environment.NewLine);
						}
						break;
				}
				// A missing dropPortion or itemTemplateId reaches ToInt32 as an empty string, with
				// 0 passed as the fallback. Field reads happen after the switch, so an unknown
				// holderId does not stop them.
				item.DropPortion = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "dropPortion", string.Empty), 0);
				item.ItemTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "itemTemplateId", string.Empty), 0);

				// AddList groups records by HolderId. Three rows with holderId E_ITEM_1 give one
				// list of three DropBoxItemHolder entries, each with its own dropPortion and
				// itemTemplateId. Loading the same rows twice appends them twice, because nothing
				// here checks for duplicates.
				mDropBoxItemHolderDictionary.AddList(item.HolderId, item);
			} 
			catch( Exception e )
			{
				ExceptionLog.Log(e);
			} 
		}
		/// <summary>
		/// Returns the shared list for the holder, so edits by the caller persist in
		/// mDropBoxItemHolderDictionary. A holder with no parsed rows yields a new empty list, not
		/// null, so callers can loop over it without a check.
		/// </summary>
		public List<DropBoxItemHolder> GetDropBoxItemHolder(E_DROPBOX_ITEMHOLDER holderId)
		{
			List<DropBoxItemHolder> type;
			
			if(mDropBoxItemHolderDictionary.TryGetValue(holderId, out type))
			{
				return type;                                
			}			
			
			return new List<DropBoxItemHolder>();			
		}
		
		/// <summary>
		/// Gives direct access to the whole holder-to-list map, with no copy made, for callers that
		/// need to walk every holder.
		/// </summary>
		public Dictionary<E_DROPBOX_ITEMHOLDER, List<DropBoxItemHolder>> GetDropBoxItemHolderDictionary()
		{
			return mDropBoxItemHolderDictionary;
		}
		#endregion		
		
		#region parsing DropBoxHeroHolder
		/// <summary>
		/// Mirrors ParseDropBoxItemHolder for hero rows. A node whose name is not DropBoxHeroHolder
		/// is ignored, and exceptions are caught and logged, so a failing row is left out while the
		/// rest still load.
		/// </summary>
		public void ParseDropBoxHeroHolder (XmlNode node)
		{
			if(node == null || node.Name != "DropBoxHeroHolder") return;
			try {                            
				// Read once for the emptiness test. The switch below reads the same attribute
				// again and gets the same text.
				string holderIdString = GetNodeFieldValue(node, "holderId", string.Empty);
				// Always-true literal test aside, a row with an empty or absent holderId is
				// dropped before any record is built.
				if("holderId".Length > 0 && holderIdString.Length < 1) return;
				
				DropBoxHeroHolder hero = new DropBoxHeroHolder();
				
				// Upper-cased before matching, so attribute text in any letter case maps to the
				// same E_DROPBOX_HEROHOLDER member. E_FIRST_11MAP here selects the hero enum's
				// member, separate from the item enum member of the same name.
				switch (GetNodeFieldValue(node, "holderId", string.Empty).ToUpper())
				{
					case "HERO_NONE": hero.HolderId = E_DROPBOX_HEROHOLDER.HERO_NONE; break;
					case "E_BUY_AFFIRMATIVE": hero.HolderId = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE; break;
					case "E_BUY_NORMAL_HERO": hero.HolderId = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO; break;
					case "E_BUY_RARE_HERO": hero.HolderId = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO; break;
					case "E_MERGE_TO_STAR2": hero.HolderId = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2; break;
					case "E_MERGE_TO_STAR3": hero.HolderId = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3; break;
					case "E_MERGE_TO_STAR4": hero.HolderId = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4; break;
					case "E_MERGE_TO_STAR5": hero.HolderId = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5; break;
					case "E_MERGE_TO_STAR6": hero.HolderId = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6; break;
					case "E_SPIRIT_STAR3": hero.HolderId = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3; break;
					case "E_SPIRIT_STAR4": hero.HolderId = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4; break;
					case "E_SPIRIT_STAR5": hero.HolderId = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5; break;
					case "E_SPIRIT_STAR6": hero.HolderId = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6; break;
					case "E_HERO_13": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_13; break;
					case "E_HERO_14": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_14; break;
					case "E_HERO_15": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_15; break;
					case "E_HERO_16": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_16; break;
					case "E_HERO_17": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_17; break;
					case "E_HERO_18": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_18; break;
					case "E_HERO_19": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_19; break;
					case "E_HERO_20": hero.HolderId = E_DROPBOX_HEROHOLDER.E_HERO_20; break;
					case "E_ATTENDANCE_EVENT_3HERO": hero.HolderId = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO; break;
					case "E_ATTENDANCE_EVENT_4HERO": hero.HolderId = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO; break;
					case "E_LUCKYHEROGACHA_GOOD": hero.HolderId = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD; break;
					case "E_EVENT_HERO_TYPE1": hero.HolderId = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1; break;
					case "E_EVENT_HERO_TYPE2": hero.HolderId = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2; break;
					case "E_EVENT_HERO_TYPE3": hero.HolderId = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3; break;
					case "E_EVENT_HERO_TYPE4": hero.HolderId = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4; break;
					case "E_EVENT_HERO_TYPE5": hero.HolderId = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5; break;
					case "E_FIRST_11MAP": hero.HolderId = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP; break;
				
					// Reached only by a non-empty name with no case. It is logged, and the record
					// is still added under the HolderId the new object already holds.
					default :
						if(GetNodeFieldValue(node, "holderId", string.Empty).Length > 0)
						{
							ExceptionLog.LogString("DropBoxHeroHolder invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "holderId", string.Empty) + Environment.NewLine);
						}
						break;
				}
				// DropPortion and HeroTemplateId fall back to 0 when their attributes are absent,
				// since the empty string is passed along with that default.
				hero.DropPortion = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "dropPortion", string.Empty), 0);
				hero.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", string.Empty), 0);
				// heroLevel defaults to 1, not 0. A row that leaves the attribute out therefore
				// yields a level-1 hero, while heroEnchant still defaults to 0.
				hero.HeroLevel = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroLevel", string.Empty), 1);
				hero.HeroEnchant = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroEnchant", string.Empty), 0);
				// heroAddDeck defaults to true. A row must carry an explicit false value to turn
				// it off, and an absent attribute keeps it on.
				hero.HeroAddDeck = ExtensionHelper.ToBool(GetNodeFieldValue(node, "heroAddDeck", string.Empty), true);

				// Appends to the list for this HolderId, so every row naming the same holder joins
				// one candidate list. Order in the list follows the order in which rows are
				// parsed.
				mDropBoxHeroHolderDictionary.AddList(hero.HolderId, hero);                     
			} 
			catch( Exception e )
			{
				ExceptionLog.Log(e);
			}
		}
		/// <summary>
		/// Same contract as the item-holder getter: the stored list is returned by reference, and
		/// an unknown holder gets a new empty list that is not kept.
		/// </summary>
		public List<DropBoxHeroHolder> GetDropBoxHeroHolder(E_DROPBOX_HEROHOLDER holderId)
		{
			List<DropBoxHeroHolder> type;
			
			if(mDropBoxHeroHolderDictionary.TryGetValue(holderId, out type))
			{
				return type;                                
			}
			
			return new List<DropBoxHeroHolder>();
		}
		
		/// <summary>
		/// Returns the live hero-holder map, so callers can enumerate every holder and its rows,
		/// and any change they make affects later lookups.
		/// </summary>
		public Dictionary<E_DROPBOX_HEROHOLDER, List<DropBoxHeroHolder>> GetDropBoxHeroHolderDictionary()
		{
			return mDropBoxHeroHolderDictionary;
		}
		#endregion		
	}
#endregion
