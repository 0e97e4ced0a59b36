/*
 * Turns one AttendanceEvent XML element into an AttendanceEvent record and stores it in the
 * DataSheet's attendance event dictionary under its integer id. The single method first checks the
 * element name and that an attendanceId value is present. It then reads every field by name
 * through GetNodeFieldValue, passing an empty string as the fallback each time. Four integer
 * fields are converted with ToInt32, five enum fields are chosen by matching the uppercased text
 * against switch labels, and four text fields are copied unchanged. Unknown non-empty enum text, a
 * repeated id and any exception in the try block are written to ExceptionLog rather than passed
 * back to the caller.
 */
using UnityEngine;
using System;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{    
	/// <summary>
	/// Parses a single node and returns nothing. Its only effects are a call to
	/// mAttendanceEventDictionary.AddVal or lines written to ExceptionLog. DataSheet is partial, so
	/// the method and that dictionary field belong to the same instance, and repeated calls all add
	/// to that one collection.
	/// </summary>
	public void ParseAttendanceEvent(XmlNode node)
    {
        // Silently ignores a null node or an element with any other name, so mixed sibling nodes
        // can be passed in and only AttendanceEvent elements are parsed. The string comparison is
        // case-sensitive, so an element named attendanceEvent is skipped with no log line.
        if (node == null || node.Name != "AttendanceEvent")
        {
            //리턴
			return;
        }

        // Everything from the id check to the insert runs inside this try. Neither the early
        // return for an empty id nor a parsing error makes the method throw.
        try
        {
            // The id is read here only to test whether it is present; string.Empty is passed as
            // the fallback value for this read.
            var checker = GetNodeFieldValue(node, "attendanceId", string.Empty);
            // The literal's length is a constant greater than zero, so the whole condition reduces
            // to checker being empty. An element whose attendanceId is empty is dropped before any
            // other field is read, and no log entry is written.
            if (("attendanceId").Length > 0 &&
                checker.Length < 1)
            {
                //리턴
				return;
            }

            // A fresh record is built for each node. Any property that a switch below does not
            // assign, because its text was empty or unrecognised, keeps whatever value the
            // AttendanceEvent type gives it on construction.
            var attendanceEvent = new AttendanceEvent();
            // The id text is read a second time rather than reusing checker. It is non-empty here
            // because of the check above, and ToInt32 turns it into the dictionary key used at the
            // end of the method.
            attendanceEvent.AttendanceId = (GetNodeFieldValue(node, "attendanceId", string.Empty)).ToInt32();
			// Each enum field is mapped the same way: the raw text is uppercased and compared with
			// labels spelled exactly like the enum member names. For example, eatt_normal becomes
			// EATT_NORMAL and sets E_ATTENDANCE_TYPE.EATT_NORMAL, and Eatt_Return sets
			// EATT_RETURN. A new enum member needs a matching case here, or its text falls to
			// default.
			switch(GetNodeFieldValue(node, "attendType", string.Empty).ToUpper())
			{
				// Writing EATT_NONE in the sheet assigns that member explicitly. An empty column
				// instead skips assignment and leaves AttendType at its initial value.
				case "EATT_NONE":
					attendanceEvent.AttendType = E_ATTENDANCE_TYPE.EATT_NONE;
					break;
				case "EATT_NEW_USER":
					attendanceEvent.AttendType = E_ATTENDANCE_TYPE.EATT_NEW_USER;
					break;
				case "EATT_NORMAL":
					attendanceEvent.AttendType = E_ATTENDANCE_TYPE.EATT_NORMAL;
					break;
				case "EATT_RETURN":
					attendanceEvent.AttendType = E_ATTENDANCE_TYPE.EATT_RETURN;
					break;
				// Reached both for empty text and for unmatched text. Empty text is treated as not
				// set and logs nothing. Anything else, such as Weekly, uppercases to WEEKLY,
				// matches no label and is reported.
				default:
					if ((GetNodeFieldValue(node, "attendType", string.Empty)).Length > 0)
					{
						// The message repeats the value as written in the sheet, not its
						// uppercased form, and ends with a newline so consecutive entries stay on
						// separate lines. AttendType stays unassigned and parsing continues with
						// the next field.
						ExceptionLog.LogString("AttendanceEvent invalid colType: E_ATTENDANCE_TYPE : " + GetNodeFieldValue(node, "attendType", string.Empty) + System.Environment.NewLine);
					}
					break;
			}
            // AttendDay has no range check here; whatever ToInt32 produces from the text is stored
            // as is.
            attendanceEvent.AttendDay = (GetNodeFieldValue(node, "attendDay", string.Empty)).ToInt32();
			// Seven reward resource types are recognised. The matching and logging rule is the
			// same as for attendType, and the log line names E_RES_TYPE so the failing column can
			// be told apart.
			switch(GetNodeFieldValue(node, "rewardResType", string.Empty).ToUpper())
			{
				case "ERT_NONE":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_NONE;
					break;
				case "ERT_HERO":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_HERO;
					break;
				case "ERT_EQUIPITEM":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_EQUIPITEM;
					break;
				case "ERT_STACKITEM":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_STACKITEM;
					break;
				case "ERT_DROPBOX":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_DROPBOX;
					break;
				case "ERT_DROPBOX_HEROHOLDER":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
					break;
				case "ERT_DROPBOX_EQUIPITEMHOLDER":
					attendanceEvent.RewardResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
					break;
				default:
					if ((GetNodeFieldValue(node, "rewardResType", string.Empty)).Length > 0)
					{
						ExceptionLog.LogString("AttendanceEvent invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "rewardResType", string.Empty) + System.Environment.NewLine);
					}
					break;
			}
			// Reward type is read from its own column into a separate enum. This method does not
			// check that it agrees with the resource type chosen above.
			switch(GetNodeFieldValue(node, "rewardType", string.Empty).ToUpper())
			{
				case "EDR_NONE":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_NONE;
					break;
				case "EDR_MONEY":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_MONEY;
					break;
				case "EDR_GEM":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_GEM;
					break;
				case "EDR_STAMINA":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
					break;
				case "EDR_SPIRIT":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
					break;
				case "EDR_ITEM":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM;
					break;
				case "EDR_HERO":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO;
					break;
				case "EDR_ITEM_HOLDER":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
					break;
				case "EDR_HERO_HOLDER":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
					break;
				case "EDR_RAIDTICKET":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
					break;
				case "EDR_PARTICLE":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
					break;
				case "EDR_PVPTICKET":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
					break;
				case "EDR_EQUIP_DUNGEON_TICKET":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
					break;
				case "EDR_HERO_EXP_POINT_POTION":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
					break;
				case "EDR_EQUIP_SLOT_1_MATERIAL":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
					break;
				case "EDR_EQUIP_SLOT_2_MATERIAL":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
					break;
				case "EDR_EQUIP_SLOT_3_MATERIAL":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
					break;
				case "EDR_EQUIP_SLOT_4_MATERIAL":
					attendanceEvent.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
					break;
				default:
					if ((GetNodeFieldValue(node, "rewardType", string.Empty)).Length > 0)
					{
						ExceptionLog.LogString("AttendanceEvent invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "rewardType", string.Empty) + System.Environment.NewLine);
					}
					break;
			}
            // RewardTemplateId is stored as read. It is not looked up in any other table here, so
            // an id that refers to nothing is still accepted.
            attendanceEvent.RewardTemplateId = (GetNodeFieldValue(node, "rewardTemplateId", string.Empty)).ToInt32();
            // RewardAmount is the only integer field read with an explicit argument, 1, passed to
            // ToInt32. The other three integer fields use the call without one.
            attendanceEvent.RewardAmount = (GetNodeFieldValue(node, "rewardAmount", string.Empty)).ToInt32(1);
			// The item holder switch has the largest label set in the file, but its rule is the
			// same as the others. A misspelled value is only logged, not rejected, and ItemHolder
			// keeps its initial value.
			switch(GetNodeFieldValue(node, "itemHolder", string.Empty).ToUpper())
			{
				case "ITEM_NONE":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
					break;
				case "E_ITEM_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
					break;
				case "E_ITEM_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
					break;
				case "E_ITEM_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
					break;
				case "E_ITEM_4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
					break;
				case "E_ITEM_5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
					break;
				case "E_ITEM_6":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
					break;
				case "E_ITEM_1_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
					break;
				case "E_ITEM_2_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
					break;
				case "E_ITEM_3_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
					break;
				case "E_ITEM_4_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
					break;
				case "E_ITEM_5_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
					break;
				case "E_ITEM_6_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
					break;
				case "E_ITEM_1_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
					break;
				case "E_ITEM_2_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
					break;
				case "E_ITEM_3_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
					break;
				case "E_ITEM_4_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
					break;
				case "E_ITEM_5_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
					break;
				case "E_ITEM_6_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
					break;
				case "E_ITEM_1_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
					break;
				case "E_ITEM_2_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
					break;
				case "E_ITEM_3_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
					break;
				case "E_ITEM_4_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
					break;
				case "E_ITEM_5_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
					break;
				case "E_ITEM_6_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
					break;
				case "E_ITEM_7":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
					break;
				case "E_ITEM_8":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
					break;
				case "E_ITEM_9":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
					break;
				case "E_ITEM_10":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
					break;
				case "E_ITEM_11":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
					break;
				case "E_ITEM_12":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
					break;
				case "E_ITEM_13":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
					break;
				case "E_ITEM_14":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
					break;
				case "E_ITEM_15":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
					break;
				case "E_ITEM_16":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
					break;
				case "E_ITEM_11_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
					break;
				case "E_ITEM_12_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
					break;
				case "E_ITEM_13_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
					break;
				case "E_ITEM_14_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
					break;
				case "E_ITEM_15_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
					break;
				case "E_ITEM_16_GRADE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
					break;
				case "E_ITEM_11_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
					break;
				case "E_ITEM_12_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
					break;
				case "E_ITEM_13_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
					break;
				case "E_ITEM_14_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
					break;
				case "E_ITEM_15_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
					break;
				case "E_ITEM_16_GRADE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
					break;
				case "E_ITEM_11_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
					break;
				case "E_ITEM_12_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
					break;
				case "E_ITEM_13_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
					break;
				case "E_ITEM_14_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
					break;
				case "E_ITEM_15_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
					break;
				case "E_ITEM_16_GRADE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
					break;
				case "E_ITEM_17":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
					break;
				case "E_ITEM_18":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
					break;
				case "E_ITEM_19":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
					break;
				case "E_ITEM_20":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
					break;
				case "E_ITEM_21":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
					break;
				case "E_ITEM_22":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
					break;
				case "E_ITEM_23":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
					break;
				case "E_ITEM_24":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
					break;
				case "E_ITEM_25":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
					break;
				case "E_ITEM_26":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
					break;
				case "E_ITEM_27":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
					break;
				case "E_ITEM_28":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
					break;
				case "E_ITEM_29":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
					break;
				case "E_ITEM_30":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
					break;
				case "E_BUY_NORMAL_ITEM":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
					break;
				case "E_BUY_RARE_ITEM":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
					break;
				case "E_ACCESSORY_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
					break;
				case "E_ACCESSORY_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
					break;
				case "E_ACCESSORY_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
					break;
				case "E_ACCESSORY_4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
					break;
				case "E_ACCESSORY_5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
					break;
				case "E_ACCESSORY_6":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
					break;
				case "E_ACCESSORY_7":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
					break;
				case "E_ACCESSORY_8":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
					break;
				case "E_ACCESSORY_9":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
					break;
				case "E_ACCESSORY_10":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
					break;
				case "E_ACCESSORY_11":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
					break;
				case "E_ACCESSORY_12":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
					break;
				case "E_ACCESSORY_13":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
					break;
				case "E_ACCESSORY_14":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
					break;
				case "E_ACCESSORY_15":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
					break;
				case "E_ACCESSORY_16":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
					break;
				case "E_ACCESSORY_17":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
					break;
				case "E_ACCESSORY_18":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
					break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
					break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
					break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
					break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
					break;
				case "E_ATTENDANCE_EVENT_3EQUIP":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
					break;
				case "E_EVENT_ITEM_TYPE1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
					break;
				case "E_EVENT_ITEM_TYPE2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
					break;
				case "E_EVENT_ITEM_TYPE3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
					break;
				case "E_EVENT_ITEM_TYPE4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
					break;
				case "E_EVENT_ITEM_TYPE5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
					break;
				// E_FIRST_11MAP is also a label in the hero holder switch below. The two switches
				// read different columns, itemHolder and heroHolder, so the same text sets each
				// enum independently.
				case "E_FIRST_11MAP":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
					break;
				case "E_BALL_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1;
					break;
				case "E_BALL_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2;
					break;
				case "E_BALL_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3;
					break;
				case "E_BALL_4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4;
					break;
				case "E_BALL_5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5;
					break;
				case "E_BALL_6":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6;
					break;
				case "E_ARM_RARE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
					break;
				case "E_ARM_RARE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
					break;
				case "E_ARM_RARE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
					break;
				case "E_ARM_RARE_4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
					break;
				case "E_ARM_RARE_5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
					break;
				case "E_ARM_RARE_6":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
					break;
				case "E_WEP_RARE_1":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
					break;
				case "E_WEP_RARE_2":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
					break;
				case "E_WEP_RARE_3":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
					break;
				case "E_WEP_RARE_4":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
					break;
				case "E_WEP_RARE_5":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
					break;
				case "E_WEP_RARE_6":
					attendanceEvent.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
					break;
				// As in the earlier switches, an empty itemHolder column is normal and produces no
				// log entry.
				default:
					if ((GetNodeFieldValue(node, "itemHolder", string.Empty)).Length > 0)
					{
						ExceptionLog.LogString("AttendanceEvent invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "itemHolder", string.Empty) + System.Environment.NewLine);
					}
					break;
			}
			// Every row that reaches this point has both the itemHolder and heroHolder columns
			// evaluated. A row may carry a value in both, and this method stores each without
			// choosing between them.
			switch(GetNodeFieldValue(node, "heroHolder", string.Empty).ToUpper())
			{
				case "HERO_NONE":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.HERO_NONE;
					break;
				case "E_BUY_AFFIRMATIVE":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
					break;
				case "E_BUY_NORMAL_HERO":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
					break;
				case "E_BUY_RARE_HERO":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
					break;
				case "E_MERGE_TO_STAR2":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
					break;
				case "E_MERGE_TO_STAR3":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
					break;
				case "E_MERGE_TO_STAR4":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
					break;
				case "E_MERGE_TO_STAR5":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
					break;
				case "E_MERGE_TO_STAR6":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
					break;
				case "E_SPIRIT_STAR3":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
					break;
				case "E_SPIRIT_STAR4":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
					break;
				case "E_SPIRIT_STAR5":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
					break;
				case "E_SPIRIT_STAR6":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
					break;
				case "E_HERO_13":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_13;
					break;
				case "E_HERO_14":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_14;
					break;
				case "E_HERO_15":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_15;
					break;
				case "E_HERO_16":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_16;
					break;
				case "E_HERO_17":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_17;
					break;
				case "E_HERO_18":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_18;
					break;
				case "E_HERO_19":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_19;
					break;
				case "E_HERO_20":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_20;
					break;
				case "E_ATTENDANCE_EVENT_3HERO":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
					break;
				case "E_ATTENDANCE_EVENT_4HERO":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
					break;
				case "E_LUCKYHEROGACHA_GOOD":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
					break;
				case "E_EVENT_HERO_TYPE1":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
					break;
				case "E_EVENT_HERO_TYPE2":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
					break;
				case "E_EVENT_HERO_TYPE3":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
					break;
				case "E_EVENT_HERO_TYPE4":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
					break;
				case "E_EVENT_HERO_TYPE5":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
					break;
				case "E_FIRST_11MAP":
					attendanceEvent.HeroHolder = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
					break;
				default:
					if ((GetNodeFieldValue(node, "heroHolder", string.Empty)).Length > 0)
					{
						ExceptionLog.LogString("AttendanceEvent invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "heroHolder", string.Empty) + System.Environment.NewLine);
					}
					break;
			}
            // The four display strings are copied without trimming or validation, with
            // string.Empty passed as the fallback for each read.
            attendanceEvent.AttendanceWindowTitle = (GetNodeFieldValue(node, "attendanceWindowTitle", string.Empty));
            attendanceEvent.AttendanceRewardDispName = (GetNodeFieldValue(node, "attendanceRewardDispName", string.Empty));
            attendanceEvent.AttendanceRewardSpriteName = (GetNodeFieldValue(node, "attendanceRewardSpriteName", string.Empty));
            attendanceEvent.AttendanceRewardDescription = (GetNodeFieldValue(node, "attendanceRewardDescription", string.Empty));

            // A duplicate id is only logged. For example, if two rows both have attendanceId 5,
            // the second row writes both error lines and then still reaches AddVal with key 5.
            // What becomes of the earlier entry is decided by AddVal, not by this method.
            if (mAttendanceEventDictionary.ContainsKey(attendanceEvent.AttendanceId))
            {
                // The error is written as two separate calls. The second call names the key and
                // ends with two newlines, which marks off the block in the log.
                ExceptionLog.LogString("[AttendanceEvent] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                ExceptionLog.LogString("attendanceId has duplicated key:" + attendanceEvent.AttendanceId + System.Environment.NewLine + System.Environment.NewLine);
            }	
            // The insert is the last statement in the try block, so a record is handed over only
            // after every field has been parsed. A failure before this point leaves the dictionary
            // without an entry for this node.
            mAttendanceEventDictionary.AddVal(attendanceEvent.AttendanceId, attendanceEvent);
        }
        catch (Exception ex)
        {
            // Any exception from the field reads, the conversions or the insert is logged and not
            // rethrown. One malformed node therefore does not end the caller's loop, but the
            // caller also gets no signal that this node was skipped.
            ExceptionLog.Log(ex);
        }
    }
}
