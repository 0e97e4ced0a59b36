/*
 * Turns one FirstMessage XML element into a FirstMessage object and stores it in
 * mFirstMessageDictionary under its integer id. ParseFirstMessage first checks the element's name
 * and requires a non-empty firstMessageId text. It then reads each child field by name through
 * GetNodeFieldValue: integer columns go through ExtensionHelper.ToInt32, and five enum columns are
 * matched as upper-cased text in switch statements. Enum text that matches no label is logged
 * through ExceptionLog and left unassigned, and a repeated id is logged but still passed to
 * ExtensionHelper.AddVal. Any exception inside the body is logged and swallowed, so the caller
 * always sees a normal return.
 */
using System;
using System.Xml;
using UnityEngine;


/// <summary>
/// 이 파일은 직접 수정하지 마십시오!!!!
/// !!DataSheet.xsd와 관련 툴로부터 generate 된 것입니다!!
/// </summary>
public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// XML node를 파싱한다
	/// </summary>
	public void ParseFirstMessage(XmlNode node)
	{
        // A null node returns before anything is read or logged. This guard sits outside the try
        // block, so it is what keeps the node.Name access on the next line from throwing a
        // NullReferenceException straight to the caller.
        if (node == null) return;
        // The name comparison is exact and case-sensitive. An element named "firstMessage", or any
        // element of another sheet handed to this method, is skipped with no log entry and no
        // dictionary change.
        if (node.Name != "FirstMessage") return;

		// Everything from here to the dictionary insert runs in one try block. If any helper call
		// throws, control jumps to the catch below and no entry is added, because the insert is
		// the last statement in the block.
		try
		{
            // The id is fetched as raw text only to decide whether this row has a key at all. It
            // is not reused for the conversion below, which reads the same field a second time, so
            // both reads must name the same field if the column is ever renamed.
            string criteriaValue = GetNodeFieldValue(node, "firstMessageId", string.Empty);
			// The left operand is the length of a string literal, so it is always greater than
			// zero and the line reduces to "return when the id text is empty". A row without an id
			// text produces no object, no log line and no dictionary entry.
			if ("firstMessageId".Length > 0 && criteriaValue.Length < 1) return;
            
			// A fresh object is built for every row. Any enum property whose column text is empty
			// or unrecognised keeps whatever value this construction leaves in it, because the
			// switches below only assign on a match. For example, take a row with firstMessageId
			// "12", firstMessageType "emt_user_present" and firstMessageRewardResType "". That row
			// gets EMT_USER_PRESENT as its type and keeps the constructed resource type, and
			// neither column writes a log line.
			FirstMessage instance = new	FirstMessage();
			// The id text that passed the emptiness check is converted with
			// ExtensionHelper.ToInt32, with 0 as the second argument. The resulting integer, not
			// the text, becomes the dictionary key at the end, so two rows whose texts convert to
			// the same number collide there.
			instance.FirstMessageId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "firstMessageId", string.Empty),0);
			      	// Each enum column is matched by upper-casing its text and comparing it with
			      	// member names written out as case labels. As a result, "emt_reward",
			      	// "Emt_Reward" and "EMT_REWARD" all select E_MESSAGETYPE.EMT_REWARD. The
			      	// labels are fixed text, so a member added to E_MESSAGETYPE without a matching
			      	// case here cannot be set from the sheet, and its text goes to the default
			      	// branch.
			      	switch (GetNodeFieldValue(node, "firstMessageType", string.Empty).ToUpper())
	      	{
		      	case "EMT_NONE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_NONE;
		      	break;
		      	case "EMT_REWARD":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_REWARD;
		      	break;
		      	case "EMT_USER_PRESENT":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_USER_PRESENT;
		      	break;
		      	case "EMT_TITLE_ATTENDANCE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_ATTENDANCE;
		      	break;
		      	case "EMT_TITLE_HEROMAXLEV":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_HEROMAXLEV;
		      	break;
		      	case "EMT_ONE_TIME_MAP_CLEAR_REWARD":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_ONE_TIME_MAP_CLEAR_REWARD;
		      	break;
		      	case "EMT_WEBADMIN":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_WEBADMIN;
		      	break;
		      	case "EMT_USER_HELPER_PRESENT":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_USER_HELPER_PRESENT;
		      	break;
		      	case "EMT_USER_RANKUP":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_USER_RANKUP;
		      	break;
		      	case "EMT_TITLE_VIP_ATTENDANCE_DOUBLE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_VIP_ATTENDANCE_DOUBLE;
		      	break;
		      	case "EMT_TITLE_VIP_ATTENDANCE_BONUS":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_VIP_ATTENDANCE_BONUS;
		      	break;
		      	case "EMT_TITLE_VIP_ADDITIONAL_GEM":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_VIP_ADDITIONAL_GEM;
		      	break;
		      	case "EMT_TITLE_VIP_NEW_LEVEL":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_VIP_NEW_LEVEL;
		      	break;
		      	case "EMT_TITLE_SHOP_SUBSCRIPTION":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_TITLE_SHOP_SUBSCRIPTION;
		      	break;
		      	case "EMT_RETURN_TOWER_BATTLE_ENTER_RESOURCE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_RETURN_TOWER_BATTLE_ENTER_RESOURCE;
		      	break;
		      	case "EMT_RETURN_PVP_BATTLE_ENTER_RESOURCE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_RETURN_PVP_BATTLE_ENTER_RESOURCE;
		      	break;
		      	case "EMT_RETURN_NORMAL_BATTLE_ENTER_RESOURCE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_RETURN_NORMAL_BATTLE_ENTER_RESOURCE;
		      	break;
		      	case "EMT_RETURN_GOLD_DUNGEON_BATTLE_ENTER_RESOURCE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_RETURN_GOLD_DUNGEON_BATTLE_ENTER_RESOURCE;
		      	break;
		      	case "EMT_WORLDBOSS_LAST_ATTACKER_BONUS":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_WORLDBOSS_LAST_ATTACKER_BONUS;
		      	break;
		      	case "EMT_WORLDBOSS_REWARD_RANK":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_WORLDBOSS_REWARD_RANK;
		      	break;
		      	case "EMT_WORLDBOSS_REWARD_PERCENTAGE":
		      	instance.FirstMessageType = E_MESSAGETYPE.EMT_WORLDBOSS_REWARD_PERCENTAGE;
		      	break;
		      	// This branch is reached both for an empty field and for text that matches no
		      	// label. Empty text counts as "not set" and passes silently. Only non-empty text
		      	// is logged, and in both cases parsing continues with FirstMessageType left as
		      	// constructed.
		      	default:
		      	
		      	// The field is read again here instead of reusing the switch expression, so the
		      	// length test and the logged text use the raw value, not the upper-cased one. For
		      	// example, "emt_bogus" is logged exactly as written in the sheet.
		      	if (GetNodeFieldValue(node, "firstMessageType", string.Empty).Length > 0)		      	{
		      	// The message names the row type and the target enum so the bad column can be
		      	// found. Logging does not stop the row, which still reaches the dictionary insert
		      	// with this property unassigned.
		      	ExceptionLog.LogString("FirstMessage invalid colType: E_MESSAGETYPE : " + GetNodeFieldValue(node, "firstMessageType", string.Empty) + System.Environment.NewLine);
		      	}
		      	
		      	break;
	      	}

	      	// The reward resource type uses the same scheme: upper-cased text is compared with the
	      	// seven E_RES_TYPE member names, and anything else falls to the logging default. It is
	      	// parsed independently of the message type, so nothing here checks that the two values
	      	// fit together.
	      	switch (GetNodeFieldValue(node, "firstMessageRewardResType", string.Empty).ToUpper())
	      	{
		      	case "ERT_NONE":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_NONE;
		      	break;
		      	case "ERT_HERO":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_HERO;
		      	break;
		      	case "ERT_EQUIPITEM":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_EQUIPITEM;
		      	break;
		      	case "ERT_STACKITEM":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_STACKITEM;
		      	break;
		      	case "ERT_DROPBOX":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_DROPBOX;
		      	break;
		      	case "ERT_DROPBOX_HEROHOLDER":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
		      	break;
		      	case "ERT_DROPBOX_EQUIPITEMHOLDER":
		      	instance.FirstMessageRewardResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
		      	break;
		      	// An empty resource type passes silently. Text such as "ert_item" upper-cases to
		      	// "ERT_ITEM", which is neither ERT_EQUIPITEM nor ERT_STACKITEM, so it would be
		      	// logged and the property left as constructed.
		      	default:
		      	
		      	if (GetNodeFieldValue(node, "firstMessageRewardResType", string.Empty).Length > 0)		      	{
		      	ExceptionLog.LogString("FirstMessage invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "firstMessageRewardResType", string.Empty) + System.Environment.NewLine);
		      	}
		      	
		      	break;
	      	}

	      	// The reward kind is mapped into E_DROPBOX_REWARDTYPE in the same way. An unmatched
	      	// value here neither undoes nor affects the properties already set above, because each
	      	// switch writes only its own property.
	      	switch (GetNodeFieldValue(node, "firstMessageReward", string.Empty).ToUpper())
	      	{
		      	case "EDR_NONE":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_NONE;
		      	break;
		      	case "EDR_MONEY":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_MONEY;
		      	break;
		      	case "EDR_GEM":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_GEM;
		      	break;
		      	case "EDR_STAMINA":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
		      	break;
		      	case "EDR_SPIRIT":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
		      	break;
		      	case "EDR_ITEM":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_ITEM;
		      	break;
		      	case "EDR_HERO":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_HERO;
		      	break;
		      	case "EDR_ITEM_HOLDER":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
		      	break;
		      	case "EDR_HERO_HOLDER":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
		      	break;
		      	case "EDR_RAIDTICKET":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
		      	break;
		      	case "EDR_PARTICLE":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
		      	break;
		      	case "EDR_PVPTICKET":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
		      	break;
		      	case "EDR_EQUIP_DUNGEON_TICKET":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
		      	break;
		      	case "EDR_HERO_EXP_POINT_POTION":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
		      	break;
		      	case "EDR_EQUIP_SLOT_1_MATERIAL":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
		      	break;
		      	case "EDR_EQUIP_SLOT_2_MATERIAL":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
		      	break;
		      	case "EDR_EQUIP_SLOT_3_MATERIAL":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
		      	break;
		      	case "EDR_EQUIP_SLOT_4_MATERIAL":
		      	instance.FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
		      	break;
		      	// Same rule as the other defaults: blank text is silent, and unknown non-empty
		      	// text is logged under the E_DROPBOX_REWARDTYPE label, with the row still kept.
		      	default:
		      	
		      	if (GetNodeFieldValue(node, "firstMessageReward", string.Empty).Length > 0)		      	{
		      	ExceptionLog.LogString("FirstMessage invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "firstMessageReward", string.Empty) + System.Environment.NewLine);
		      	}
		      	
		      	break;
	      	}
			// The template id is converted with 0 as the second argument to
			// ExtensionHelper.ToInt32, matching the id conversion. Nothing in this method checks
			// the template id against the reward kind or the resource type.
			instance.FirstMessageRewardTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "firstMessageRewardTemplateId", string.Empty),0);
			// Unlike the id and the template id, the amount passes 50 rather than 0 as the second
			// argument to ExtensionHelper.ToInt32. This is the only integer column whose
			// conversion differs from the others, and it differs in that argument alone.
			instance.FirstMessageRewardAmount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "firstMessageRewardAmount", string.Empty),50);
			      	// The item holder has the largest label set but the same matching rule. Plain
			      	// numbered holders and their _GRADE_n variants are separate labels, and
			      	// matching is exact after upper-casing, so "E_ITEM_1_GRADE_1" selects only
			      	// that member and never E_ITEM_1.
			      	switch (GetNodeFieldValue(node, "firstMessageRewardItemHolder", string.Empty).ToUpper())
	      	{
		      	case "ITEM_NONE":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
		      	break;
		      	case "E_ITEM_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
		      	break;
		      	case "E_ITEM_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
		      	break;
		      	case "E_ITEM_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
		      	break;
		      	case "E_ITEM_4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
		      	break;
		      	case "E_ITEM_5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
		      	break;
		      	case "E_ITEM_6":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
		      	break;
		      	case "E_ITEM_1_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
		      	break;
		      	case "E_ITEM_2_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
		      	break;
		      	case "E_ITEM_3_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
		      	break;
		      	case "E_ITEM_4_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
		      	break;
		      	case "E_ITEM_5_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
		      	break;
		      	case "E_ITEM_6_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
		      	break;
		      	case "E_ITEM_1_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
		      	break;
		      	case "E_ITEM_2_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
		      	break;
		      	case "E_ITEM_3_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
		      	break;
		      	case "E_ITEM_4_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
		      	break;
		      	case "E_ITEM_5_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
		      	break;
		      	case "E_ITEM_6_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
		      	break;
		      	case "E_ITEM_1_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
		      	break;
		      	case "E_ITEM_2_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
		      	break;
		      	case "E_ITEM_3_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
		      	break;
		      	case "E_ITEM_4_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
		      	break;
		      	case "E_ITEM_5_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
		      	break;
		      	case "E_ITEM_6_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
		      	break;
		      	case "E_ITEM_7":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
		      	break;
		      	case "E_ITEM_8":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
		      	break;
		      	case "E_ITEM_9":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
		      	break;
		      	case "E_ITEM_10":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
		      	break;
		      	case "E_ITEM_11":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
		      	break;
		      	case "E_ITEM_12":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
		      	break;
		      	case "E_ITEM_13":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
		      	break;
		      	case "E_ITEM_14":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
		      	break;
		      	case "E_ITEM_15":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
		      	break;
		      	case "E_ITEM_16":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
		      	break;
		      	case "E_ITEM_11_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
		      	break;
		      	case "E_ITEM_12_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
		      	break;
		      	case "E_ITEM_13_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
		      	break;
		      	case "E_ITEM_14_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
		      	break;
		      	case "E_ITEM_15_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
		      	break;
		      	case "E_ITEM_16_GRADE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
		      	break;
		      	case "E_ITEM_11_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
		      	break;
		      	case "E_ITEM_12_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
		      	break;
		      	case "E_ITEM_13_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
		      	break;
		      	case "E_ITEM_14_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
		      	break;
		      	case "E_ITEM_15_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
		      	break;
		      	case "E_ITEM_16_GRADE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
		      	break;
		      	case "E_ITEM_11_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
		      	break;
		      	case "E_ITEM_12_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
		      	break;
		      	case "E_ITEM_13_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
		      	break;
		      	case "E_ITEM_14_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
		      	break;
		      	case "E_ITEM_15_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
		      	break;
		      	case "E_ITEM_16_GRADE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
		      	break;
		      	case "E_ITEM_17":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
		      	break;
		      	case "E_ITEM_18":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
		      	break;
		      	case "E_ITEM_19":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
		      	break;
		      	case "E_ITEM_20":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
		      	break;
		      	case "E_ITEM_21":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
		      	break;
		      	case "E_ITEM_22":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
		      	break;
		      	case "E_ITEM_23":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
		      	break;
		      	case "E_ITEM_24":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
		      	break;
		      	case "E_ITEM_25":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
		      	break;
		      	case "E_ITEM_26":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
		      	break;
		      	case "E_ITEM_27":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
		      	break;
		      	case "E_ITEM_28":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
		      	break;
		      	case "E_ITEM_29":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
		      	break;
		      	case "E_ITEM_30":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
		      	break;
		      	case "E_BUY_NORMAL_ITEM":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
		      	break;
		      	case "E_BUY_RARE_ITEM":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
		      	break;
		      	case "E_ACCESSORY_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
		      	break;
		      	case "E_ACCESSORY_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
		      	break;
		      	case "E_ACCESSORY_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
		      	break;
		      	case "E_ACCESSORY_4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
		      	break;
		      	case "E_ACCESSORY_5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
		      	break;
		      	case "E_ACCESSORY_6":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
		      	break;
		      	case "E_ACCESSORY_7":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
		      	break;
		      	case "E_ACCESSORY_8":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
		      	break;
		      	case "E_ACCESSORY_9":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
		      	break;
		      	case "E_ACCESSORY_10":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
		      	break;
		      	case "E_ACCESSORY_11":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
		      	break;
		      	case "E_ACCESSORY_12":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
		      	break;
		      	case "E_ACCESSORY_13":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
		      	break;
		      	case "E_ACCESSORY_14":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
		      	break;
		      	case "E_ACCESSORY_15":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
		      	break;
		      	case "E_ACCESSORY_16":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
		      	break;
		      	case "E_ACCESSORY_17":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
		      	break;
		      	case "E_ACCESSORY_18":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
		      	break;
		      	case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
		      	break;
		      	case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
		      	break;
		      	case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
		      	break;
		      	case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
		      	break;
		      	case "E_ATTENDANCE_EVENT_3EQUIP":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
		      	break;
		      	case "E_EVENT_ITEM_TYPE1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
		      	break;
		      	case "E_EVENT_ITEM_TYPE2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
		      	break;
		      	case "E_EVENT_ITEM_TYPE3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
		      	break;
		      	case "E_EVENT_ITEM_TYPE4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
		      	break;
		      	case "E_EVENT_ITEM_TYPE5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
		      	break;
		      	// E_FIRST_11MAP is also a label in the hero holder switch below. Each switch
		      	// assigns its own enum type to its own property, so the same text in the two
		      	// columns sets two independent values.
		      	case "E_FIRST_11MAP":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
		      	break;
		      	case "E_BALL_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1;
		      	break;
		      	case "E_BALL_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2;
		      	break;
		      	case "E_BALL_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3;
		      	break;
		      	case "E_BALL_4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4;
		      	break;
		      	case "E_BALL_5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5;
		      	break;
		      	case "E_BALL_6":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6;
		      	break;
		      	case "E_ARM_RARE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
		      	break;
		      	case "E_ARM_RARE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
		      	break;
		      	case "E_ARM_RARE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
		      	break;
		      	case "E_ARM_RARE_4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
		      	break;
		      	case "E_ARM_RARE_5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
		      	break;
		      	case "E_ARM_RARE_6":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
		      	break;
		      	case "E_WEP_RARE_1":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
		      	break;
		      	case "E_WEP_RARE_2":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
		      	break;
		      	case "E_WEP_RARE_3":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
		      	break;
		      	case "E_WEP_RARE_4":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
		      	break;
		      	case "E_WEP_RARE_5":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
		      	break;
		      	case "E_WEP_RARE_6":
		      	instance.FirstMessageRewardItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
		      	break;
		      	// Unknown non-empty item holder text is logged with the E_DROPBOX_ITEMHOLDER label
		      	// and the raw field value. FirstMessageRewardItemHolder then keeps its constructed
		      	// value, and parsing moves on to the hero holder.
		      	default:
		      	
		      	if (GetNodeFieldValue(node, "firstMessageRewardItemHolder", string.Empty).Length > 0)		      	{
		      	ExceptionLog.LogString("FirstMessage invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "firstMessageRewardItemHolder", string.Empty) + System.Environment.NewLine);
		      	}
		      	
		      	break;
	      	}

	      	// The hero holder is the last enum column. Once this switch finishes, every field of
	      	// the instance has been read and assigned where possible, before the duplicate check
	      	// runs.
	      	switch (GetNodeFieldValue(node, "firstMessageRewardHeroHolder", string.Empty).ToUpper())
	      	{
		      	case "HERO_NONE":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.HERO_NONE;
		      	break;
		      	case "E_BUY_AFFIRMATIVE":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
		      	break;
		      	case "E_BUY_NORMAL_HERO":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
		      	break;
		      	case "E_BUY_RARE_HERO":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
		      	break;
		      	case "E_MERGE_TO_STAR2":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
		      	break;
		      	case "E_MERGE_TO_STAR3":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
		      	break;
		      	case "E_MERGE_TO_STAR4":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
		      	break;
		      	case "E_MERGE_TO_STAR5":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
		      	break;
		      	case "E_MERGE_TO_STAR6":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
		      	break;
		      	case "E_SPIRIT_STAR3":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
		      	break;
		      	case "E_SPIRIT_STAR4":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
		      	break;
		      	case "E_SPIRIT_STAR5":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
		      	break;
		      	case "E_SPIRIT_STAR6":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
		      	break;
		      	case "E_HERO_13":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_13;
		      	break;
		      	case "E_HERO_14":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_14;
		      	break;
		      	case "E_HERO_15":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_15;
		      	break;
		      	case "E_HERO_16":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_16;
		      	break;
		      	case "E_HERO_17":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_17;
		      	break;
		      	case "E_HERO_18":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_18;
		      	break;
		      	case "E_HERO_19":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_19;
		      	break;
		      	case "E_HERO_20":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_20;
		      	break;
		      	case "E_ATTENDANCE_EVENT_3HERO":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
		      	break;
		      	case "E_ATTENDANCE_EVENT_4HERO":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
		      	break;
		      	case "E_LUCKYHEROGACHA_GOOD":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
		      	break;
		      	case "E_EVENT_HERO_TYPE1":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
		      	break;
		      	case "E_EVENT_HERO_TYPE2":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
		      	break;
		      	case "E_EVENT_HERO_TYPE3":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
		      	break;
		      	case "E_EVENT_HERO_TYPE4":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
		      	break;
		      	case "E_EVENT_HERO_TYPE5":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
		      	break;
		      	case "E_FIRST_11MAP":
		      	instance.FirstMessageRewardHeroHolder = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
		      	break;
		      	// As with the other columns, a blank hero holder passes silently, and unmatched
		      	// text is logged but does not stop the row.
		      	default:
		      	
		      	if (GetNodeFieldValue(node, "firstMessageRewardHeroHolder", string.Empty).Length > 0)		      	{
		      	ExceptionLog.LogString("FirstMessage invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "firstMessageRewardHeroHolder", string.Empty) + System.Environment.NewLine);
		      	}
		      	
		      	break;
	      	}

			// The duplicate check uses the converted integer id, not the original text, and runs
			// against entries added by earlier calls to this method. The first row for an id is
			// never logged; only each later row with the same id is.
			if (mFirstMessageDictionary.ContainsKey(instance.FirstMessageId) == true)
			{
						// The two log lines mark the sheet as faulty and name the repeated id. The
						// method neither returns nor skips here, so execution falls through and
						// the repeated row is still handed to AddVal.
						ExceptionLog.LogString("[FirstMessage] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
			ExceptionLog.LogString("firstMessageId has duplicated key:" + instance.FirstMessageId + System.Environment.NewLine + System.Environment.NewLine);
			}
			// The insert goes through ExtensionHelper.AddVal with null as the fourth argument. It
			// is the last statement in the try, so reaching it means every read and conversion
			// above finished without an exception.
			ExtensionHelper.AddVal(mFirstMessageDictionary, instance.FirstMessageId, instance, null);
		}
		catch (System.Exception ex)
		{
			// Any exception from the reads, conversions, log calls or insert ends up here. It is
			// logged through ExceptionLog.Log and not rethrown, so the caller sees a normal return
			// whether or not a row was stored.
			ExceptionLog.Log(ex);
		}
	}
}
