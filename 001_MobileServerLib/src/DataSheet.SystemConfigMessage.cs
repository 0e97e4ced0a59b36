/*
 * Reads the Message element of the system config XML and copies its cells into the shared mMessage
 * settings of _Tree_SystemConfig. ParseMessage first checks the node name. It then walks three
 * reward slots in a fixed order: slot one also carries a message type, and every slot maps text
 * cells onto enum members through case-insensitive string switches and reads a template id and an
 * amount as integers. It ends with three limits. Unknown enum text is written to ExceptionLog and
 * leaves its field as it was. Any exception stops the parse at that point and keeps whatever was
 * already assigned.
 */
using System;
using System.Xml;
using UnityEngine;


using System;
using System.Xml;




using System.Xml;
/*
 * ==================================================================================================
 * 
 * 
 * 이 파일은 자동생성 된 것이므로 수정하시면 안됩니다... ( by Util_CodeGen v.1.0 - 2016/06/17 ) 
 * 
 * 
 * ==================================================================================================
 */
public partial class DataSheet : SingletonFactory<DataSheet> {
    /// <summary>
    /// Tree_SystemConfig 부모 컨테이너
    /// 시스템 밸런스 세팅값 (추가 또는 삭제된 테이블을 확인해주세요!)
    /// </summary>
	public partial class _Tree_SystemConfig
    {
		//메세지.메세지
		public void ParseMessage(XmlNode node)
        {
			// Only an element whose Name is exactly Message passes this check, because the
			// comparison is ordinal. So message or MESSAGE is skipped, and so is a prefixed
			// x:Message, since XmlNode.Name includes the prefix. For such a node, or a null one,
			// the method returns at once: mMessage is not touched and nothing is logged, so a
			// caller that passes the wrong element gets no sign of it.
			if (null == node || "Message" != node.Name)
				return;
			
			// All the reading below sits in one try block, so a throw from any lookup, conversion
			// or log call ends the parse at that step. Fields assigned before the throw keep their
			// new values, and later fields keep what they held before the call. mMessage can
			// therefore be left part-updated: a failure in the Third region leaves slots one and
			// two fresh, while slot three and the three limits stay stale.
			try
            {
                #region First
                // Each switch looks up a cell and upper-cases it with the current culture. It then
                // compares the result against labels that spell the enum member names, so
                // emt_reward or Emt_Reward in the sheet both reach EMT_REWARD. This code trims
                // nothing: if the looked-up text is ' EMT_REWARD' with a leading space, it matches
                // no label and goes to default.
                switch (GetNodeFieldValue(node, "firstMessageType1", string.Empty).ToUpper())
                {
                    // EMT_NONE is matched like any other member. The difference matters when the
                    // same container is parsed more than once: writing EMT_NONE in the cell
                    // overwrites an earlier FirstMessageType1, but an empty cell matches nothing
                    // and leaves the earlier value in place.
                    case "EMT_NONE":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_NONE;
                        break;
                    // Every case assigns FirstMessageType1 and breaks, with no fall-through. A
                    // recognised value therefore causes exactly one assignment, and the other
                    // fields of mMessage are left to their own switches further down.
                    case "EMT_REWARD":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_REWARD;
                        break;
                    case "EMT_USER_PRESENT":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_USER_PRESENT;
                        break;
                    case "EMT_TITLE_ATTENDANCE":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_ATTENDANCE;
                        break;
                    case "EMT_TITLE_HEROMAXLEV":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_HEROMAXLEV;
                        break;
                    case "EMT_ONE_TIME_MAP_CLEAR_REWARD":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_ONE_TIME_MAP_CLEAR_REWARD;
                        break;
                    // Every label uses only upper-case letters, digits and underscores, so each
                    // one can be reached after ToUpper. A label containing a lower-case letter
                    // could never match, because the string being switched on is always
                    // upper-cased first.
                    case "EMT_WEBADMIN":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_WEBADMIN;
                        break;
                    case "EMT_USER_HELPER_PRESENT":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_USER_HELPER_PRESENT;
                        break;
                    case "EMT_USER_RANKUP":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_USER_RANKUP;
                        break;
                    // The VIP labels here and below are separate whole strings. A cell reading
                    // EMT_TITLE_VIP_ATTENDANCE matches neither EMT_TITLE_VIP_ATTENDANCE_DOUBLE nor
                    // EMT_TITLE_VIP_ATTENDANCE_BONUS, because a string switch compares whole
                    // values and never prefixes. Such text drops to default and is logged.
                    case "EMT_TITLE_VIP_ATTENDANCE_DOUBLE":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_VIP_ATTENDANCE_DOUBLE;
                        break;
	                case "EMT_TITLE_VIP_ATTENDANCE_BONUS":
		                mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_VIP_ATTENDANCE_BONUS;
		                break;
                    case "EMT_TITLE_VIP_ADDITIONAL_GEM":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_VIP_ADDITIONAL_GEM;
                        break;
                    case "EMT_TITLE_VIP_NEW_LEVEL":
	                    mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_VIP_NEW_LEVEL;
	                    break;
                    case "EMT_TITLE_SHOP_SUBSCRIPTION":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_TITLE_SHOP_SUBSCRIPTION;
                        break;
	                // A new E_MESSAGETYPE member needs its own case in this switch, because this
	                // switch is the only place in the method that turns the text into that enum. A
	                // sheet that names a member without a case is logged as invalid, and
	                // FirstMessageType1 keeps its old value.
	                case "EMT_RETURN_TOWER_BATTLE_ENTER_RESOURCE":
		                mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_RETURN_TOWER_BATTLE_ENTER_RESOURCE;
		                break;
	                case "EMT_RETURN_PVP_BATTLE_ENTER_RESOURCE":
		                mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_RETURN_PVP_BATTLE_ENTER_RESOURCE;
		                break;
	                case "EMT_RETURN_NORMAL_BATTLE_ENTER_RESOURCE":
		                mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_RETURN_NORMAL_BATTLE_ENTER_RESOURCE;
		                break;
	                case "EMT_RETURN_GOLD_DUNGEON_BATTLE_ENTER_RESOURCE":
		                mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_RETURN_GOLD_DUNGEON_BATTLE_ENTER_RESOURCE;
		                break;
                    // This switch has 21 labels, from EMT_NONE to the three EMT_WORLDBOSS ones.
                    // Their order has no effect on which one matches, because every label text is
                    // distinct.
                    case "EMT_WORLDBOSS_LAST_ATTACKER_BONUS":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_WORLDBOSS_LAST_ATTACKER_BONUS;
                        break;
                    case "EMT_WORLDBOSS_REWARD_RANK":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_WORLDBOSS_REWARD_RANK;
                        break;
                    case "EMT_WORLDBOSS_REWARD_PERCENTAGE":
                        mMessage.FirstMessageType1 = E_MESSAGETYPE.EMT_WORLDBOSS_REWARD_PERCENTAGE;
                        break;
                    // Control reaches default for an empty cell and for any text that matches no
                    // label. In both cases the field keeps its value from before the call. Only
                    // non-empty text is reported. The log line carries the raw cell rather than
                    // the upper-cased form, so the report shows exactly what the sheet holds.
                    default:
		                // The Length > 0 test is what separates a blank cell from a wrong one. An
		                // empty string stays silent, but a cell holding a single space has length
		                // 1 and is logged as an invalid E_MESSAGETYPE. The cell is looked up again
		                // here and once more for the message text.
		                if (GetNodeFieldValue(node, "firstMessageType1", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageType1 invalid colType: E_MESSAGETYPE : " + GetNodeFieldValue(node, "firstMessageType1", string.Empty) + Environment.NewLine);
		                // After logging, the parse goes on to the next field, so one bad cell
		                // never stops the others from being read. The log line is the only signal
		                // that this field was skipped.
		                break;
                }

                // The slot-one resource type is read on its own, apart from the message type.
                // Nothing in this method checks that the two fit together, so any pair the sheet
                // writes is stored as written. This switch has seven labels.
                switch (GetNodeFieldValue(node, "firstMessageRewardResType1", string.Empty).ToUpper())
                {
                    // ERT_NONE is an explicit value. Writing it replaces an earlier resource type,
                    // while a blank cell leaves FirstMessageRewardResType1 at whatever it held
                    // before, such as a value from an earlier ParseMessage call on the same
                    // container.
                    case "ERT_NONE":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_NONE;
                        break;
                    case "ERT_HERO":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_HERO;
                        break;
                    case "ERT_EQUIPITEM":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_EQUIPITEM;
                        break;
                    case "ERT_STACKITEM":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_STACKITEM;
                        break;
                    // The three dropbox labels are compared as whole strings. ERT_DROPBOX
                    // therefore does not capture ERT_DROPBOX_HEROHOLDER or
                    // ERT_DROPBOX_EQUIPITEMHOLDER, and each text reaches only its own case.
                    case "ERT_DROPBOX":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_DROPBOX;
                        break;
                    case "ERT_DROPBOX_HEROHOLDER":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
                        break;
                    case "ERT_DROPBOX_EQUIPITEMHOLDER":
                        mMessage.FirstMessageRewardResType1 = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
                        break;
                    // A resource type outside the seven labels above, such as ERT_EQUIP_ITEM with
                    // an extra underscore, lands here. It is logged with the column name
                    // firstMessageRewardResType1 and the enum name E_RES_TYPE, and parsing carries
                    // on with the reward kind.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageRewardResType1", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageRewardResType1 invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "firstMessageRewardResType1", string.Empty) + Environment.NewLine);
		                break;
                }

                // The slot-one reward kind has 18 labels. It is stored without reference to the
                // resource type just read, so the two fields can disagree and this method will not
                // notice. The same 18 labels are repeated in slots two and three.
                switch (GetNodeFieldValue(node, "firstMessageReward1", string.Empty).ToUpper())
                {
                    case "EDR_NONE":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_NONE;
                        break;
                    // EDR_MONEY, EDR_GEM and the other plain kinds are stored exactly like the
                    // holder kinds. No amount or id is linked to the kind here: the template id
                    // and amount are read into their own fields a few steps further down, whatever
                    // kind was chosen.
                    case "EDR_MONEY":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_MONEY;
                        break;
                    case "EDR_GEM":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_GEM;
                        break;
                    case "EDR_STAMINA":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
                        break;
                    case "EDR_SPIRIT":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
                        break;
                    case "EDR_ITEM":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_ITEM;
                        break;
                    case "EDR_HERO":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_HERO;
                        break;
                    // EDR_ITEM_HOLDER and EDR_HERO_HOLDER are stored without any check on the
                    // holder cells below. Both holder switches run whatever the reward kind is, so
                    // a slot can end up with an item holder, a hero holder, both or neither set.
                    case "EDR_ITEM_HOLDER":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
                        break;
                    case "EDR_HERO_HOLDER":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
                        break;
                    case "EDR_RAIDTICKET":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
                        break;
                    case "EDR_PARTICLE":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
                        break;
                    case "EDR_PVPTICKET":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
                        break;
                    case "EDR_EQUIP_DUNGEON_TICKET":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
                        break;
                    case "EDR_HERO_EXP_POINT_POTION":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
                        break;
                    // The four EDR_EQUIP_SLOT material labels differ only in their digit. A cell
                    // such as EDR_EQUIP_SLOT_5_MATERIAL has no case, so it is logged as invalid
                    // and not mapped to a nearby slot.
                    case "EDR_EQUIP_SLOT_1_MATERIAL":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_2_MATERIAL":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_3_MATERIAL":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_4_MATERIAL":
                        mMessage.FirstMessageReward1 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
                        break;
                    // An unmatched reward kind is reported with the column name
                    // firstMessageReward1 and the type E_DROPBOX_REWARDTYPE, so the log line alone
                    // tells which slot and which enum failed. FirstMessageReward1 keeps its
                    // earlier value.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageReward1", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageReward1 invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "firstMessageReward1", string.Empty) + Environment.NewLine);
		                break;
                }

                // Unlike the enum fields, the template id and amount are assigned every time. A
                // blank cell does not keep the earlier value: the field becomes whatever ToInt32
                // yields for that text when handed 0. A second parse with an empty template id
                // therefore replaces the id from the first parse.
                mMessage.FirstMessageRewardTemplateId1 = GetNodeFieldValue(node, "firstMessageRewardTemplateId1", string.Empty).ToInt32(0);
                // The amount hands 50 to ToInt32, while the template id above hands 0. Slots two
                // and three repeat this literal, so changing what a blank amount yields means
                // editing all three slots. A sheet amount of 7 is stored as 7 only if ToInt32
                // reads it as that number.
                mMessage.FirstMessageRewardAmount1 = GetNodeFieldValue(node, "firstMessageRewardAmount1", string.Empty).ToInt32(50);

                // The slot-one item holder has 116 labels. It is stored whether or not the reward
                // kind above is EDR_ITEM_HOLDER. As in the other switches, the cell is upper-cased
                // and matched whole, and if nothing matches, FirstMessageRewardItemHolder1 stays
                // as it was.
                switch (GetNodeFieldValue(node, "firstMessageRewardItemHolder1", string.Empty).ToUpper())
                {
                    // ITEM_NONE has no E_ prefix, unlike the other item-holder labels. Only the
                    // text ITEM_NONE, in any letter case, reaches this case; E_ITEM_NONE drops to
                    // default and is logged as an invalid E_DROPBOX_ITEMHOLDER.
                    case "ITEM_NONE":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
                        break;
                    case "E_ITEM_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
                        break;
                    case "E_ITEM_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
                        break;
                    case "E_ITEM_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
                        break;
                    case "E_ITEM_4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
                        break;
                    case "E_ITEM_5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
                        break;
                    case "E_ITEM_6":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
                        break;
                    // Graded labels are matched as whole strings. A cell reading E_ITEM_1 reaches
                    // E_ITEM_1 and never E_ITEM_1_GRADE_1 or E_ITEM_11; a cell reading
                    // e_item_1_grade_1 becomes E_ITEM_1_GRADE_1 after ToUpper and reaches this
                    // case.
                    case "E_ITEM_1_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
                        break;
                    case "E_ITEM_2_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
                        break;
                    case "E_ITEM_3_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
                        break;
                    case "E_ITEM_4_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
                        break;
                    case "E_ITEM_5_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
                        break;
                    case "E_ITEM_6_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
                        break;
                    case "E_ITEM_1_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
                        break;
                    case "E_ITEM_2_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
                        break;
                    case "E_ITEM_3_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
                        break;
                    case "E_ITEM_4_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
                        break;
                    case "E_ITEM_5_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
                        break;
                    case "E_ITEM_6_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
                        break;
                    case "E_ITEM_1_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
                        break;
                    case "E_ITEM_2_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
                        break;
                    case "E_ITEM_3_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
                        break;
                    case "E_ITEM_4_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
                        break;
                    case "E_ITEM_5_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
                        break;
                    case "E_ITEM_6_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
                        break;
                    // E_ITEM_7 to E_ITEM_16 come after the graded labels for 1 to 6. The position
                    // of a label in the list does not affect matching; only the exact upper-cased
                    // text does.
                    case "E_ITEM_7":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
                        break;
                    case "E_ITEM_8":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
                        break;
                    case "E_ITEM_9":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
                        break;
                    case "E_ITEM_10":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
                        break;
                    case "E_ITEM_11":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
                        break;
                    case "E_ITEM_12":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
                        break;
                    case "E_ITEM_13":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
                        break;
                    case "E_ITEM_14":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
                        break;
                    case "E_ITEM_15":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
                        break;
                    case "E_ITEM_16":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
                        break;
                    // Graded labels exist only for E_ITEM_1 to E_ITEM_6 and for E_ITEM_11 to
                    // E_ITEM_16. A cell such as E_ITEM_7_GRADE_1 or E_ITEM_17_GRADE_2 has no case
                    // and is logged as invalid, so FirstMessageRewardItemHolder1 stays as it was.
                    case "E_ITEM_11_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
                        break;
                    case "E_ITEM_12_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
                        break;
                    case "E_ITEM_13_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
                        break;
                    case "E_ITEM_14_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
                        break;
                    case "E_ITEM_15_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
                        break;
                    case "E_ITEM_16_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
                        break;
                    case "E_ITEM_11_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
                        break;
                    case "E_ITEM_12_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
                        break;
                    case "E_ITEM_13_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
                        break;
                    case "E_ITEM_14_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
                        break;
                    case "E_ITEM_15_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
                        break;
                    case "E_ITEM_16_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
                        break;
                    case "E_ITEM_11_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
                        break;
                    case "E_ITEM_12_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
                        break;
                    case "E_ITEM_13_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
                        break;
                    case "E_ITEM_14_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
                        break;
                    case "E_ITEM_15_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
                        break;
                    case "E_ITEM_16_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
                        break;
                    // E_ITEM_17 to E_ITEM_30 are ungraded. Together with E_ITEM_1 to E_ITEM_16
                    // above, they give a plain label for every number from 1 to 30. E_ITEM_31 has
                    // none and is logged.
                    case "E_ITEM_17":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
                        break;
                    case "E_ITEM_18":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
                        break;
                    case "E_ITEM_19":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
                        break;
                    case "E_ITEM_20":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
                        break;
                    case "E_ITEM_21":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
                        break;
                    case "E_ITEM_22":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
                        break;
                    case "E_ITEM_23":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
                        break;
                    case "E_ITEM_24":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
                        break;
                    case "E_ITEM_25":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
                        break;
                    case "E_ITEM_26":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
                        break;
                    case "E_ITEM_27":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
                        break;
                    case "E_ITEM_28":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
                        break;
                    case "E_ITEM_29":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
                        break;
                    case "E_ITEM_30":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
                        break;
                    // E_BUY_NORMAL_ITEM and E_BUY_RARE_ITEM belong to the item-holder enum. The
                    // hero-holder switch has its own E_BUY_NORMAL_HERO and E_BUY_RARE_HERO, so
                    // writing a hero label in this column matches nothing here and is logged as an
                    // invalid E_DROPBOX_ITEMHOLDER.
                    case "E_BUY_NORMAL_ITEM":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
                        break;
                    case "E_BUY_RARE_ITEM":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
                        break;
                    // E_ACCESSORY_1 to E_ACCESSORY_18 are plain numbered labels. E_ACCESSORY_19 or
                    // higher has no case. A new accessory member has to be added to all three
                    // item-holder switches, otherwise the same text is valid in one slot and
                    // logged in another.
                    case "E_ACCESSORY_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
                        break;
                    case "E_ACCESSORY_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
                        break;
                    case "E_ACCESSORY_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
                        break;
                    case "E_ACCESSORY_4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
                        break;
                    case "E_ACCESSORY_5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
                        break;
                    case "E_ACCESSORY_6":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
                        break;
                    case "E_ACCESSORY_7":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
                        break;
                    case "E_ACCESSORY_8":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
                        break;
                    case "E_ACCESSORY_9":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
                        break;
                    case "E_ACCESSORY_10":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
                        break;
                    case "E_ACCESSORY_11":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
                        break;
                    case "E_ACCESSORY_12":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
                        break;
                    case "E_ACCESSORY_13":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
                        break;
                    case "E_ACCESSORY_14":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
                        break;
                    case "E_ACCESSORY_15":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
                        break;
                    case "E_ACCESSORY_16":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
                        break;
                    case "E_ACCESSORY_17":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
                        break;
                    case "E_ACCESSORY_18":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
                        break;
                    // The equip dungeon star labels run from 3 to 6 only.
                    // E_ACCESSORY_EQUIP_DUNGEON_STAR_2 or _STAR_7 would fall to default and be
                    // logged.
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
                        break;
                    // E_ATTENDANCE_EVENT_3EQUIP is the only attendance label in this switch. The
                    // hero-holder switch has both 3HERO and 4HERO, so a 4EQUIP cell here is logged
                    // as invalid.
                    case "E_ATTENDANCE_EVENT_3EQUIP":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
                        break;
                    // The five labels E_EVENT_ITEM_TYPE1 to TYPE5 sit beside the five
                    // E_EVENT_HERO_TYPE labels of the hero-holder switch. Each set maps into its
                    // own enum, so a value written in the wrong column does not match and is
                    // logged.
                    case "E_EVENT_ITEM_TYPE1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
                        break;
                    case "E_EVENT_ITEM_TYPE2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
                        break;
                    case "E_EVENT_ITEM_TYPE3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
                        break;
                    case "E_EVENT_ITEM_TYPE4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
                        break;
                    case "E_EVENT_ITEM_TYPE5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
                        break;
                    // E_FIRST_11MAP is a label in both this switch and the hero-holder switch. The
                    // same cell text turns into a member of whichever enum belongs to the column
                    // it is written in, so the two fields are set independently even when the
                    // sheet uses the same word.
                    case "E_FIRST_11MAP":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
                        break;
                    // E_BALL, E_ARM_RARE and E_WEP_RARE each have labels 1 to 6. A seventh in any
                    // of these families has no case and falls to default.
                    case "E_BALL_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BALL_1;
                        break;
                    case "E_BALL_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BALL_2;
                        break;
                    case "E_BALL_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BALL_3;
                        break;
                    case "E_BALL_4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BALL_4;
                        break;
                    case "E_BALL_5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BALL_5;
                        break;
                    case "E_BALL_6":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_BALL_6;
                        break;
                    case "E_ARM_RARE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
                        break;
                    case "E_ARM_RARE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
                        break;
                    case "E_ARM_RARE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
                        break;
                    case "E_ARM_RARE_4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
                        break;
                    case "E_ARM_RARE_5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
                        break;
                    case "E_ARM_RARE_6":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
                        break;
                    case "E_WEP_RARE_1":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
                        break;
                    case "E_WEP_RARE_2":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
                        break;
                    case "E_WEP_RARE_3":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
                        break;
                    case "E_WEP_RARE_4":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
                        break;
                    case "E_WEP_RARE_5":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
                        break;
                    case "E_WEP_RARE_6":
                        mMessage.FirstMessageRewardItemHolder1 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
                        break;
                    // An unmatched item holder is reported under firstMessageRewardItemHolder1
                    // with the type E_DROPBOX_ITEMHOLDER. The same rule as the other defaults
                    // applies: empty text stays silent, any other text is logged, and the field is
                    // unchanged either way.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageRewardItemHolder1", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageRewardItemHolder1 invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "firstMessageRewardItemHolder1", string.Empty) + Environment.NewLine);
		                break;
                }

                // This key is spelt with a lower-case m in firstmessage, unlike the other slot
                // keys, and the property it fills is FirstmessageRewardHeroHolder1. The sheet
                // column must match the exact string passed to GetNodeFieldValue for the lookup to
                // find it. Slots two and three use the same spelling.
                switch (GetNodeFieldValue(node, "firstmessageRewardHeroHolder1", string.Empty).ToUpper())
                {
                    // HERO_NONE, like ITEM_NONE, has no E_ prefix. Writing it explicitly clears an
                    // earlier hero holder, while a blank cell keeps the earlier one.
                    case "HERO_NONE":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.HERO_NONE;
                        break;
                    case "E_BUY_AFFIRMATIVE":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                        break;
                    case "E_BUY_NORMAL_HERO":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                        break;
                    case "E_BUY_RARE_HERO":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                        break;
                    // The merge labels run from STAR2 to STAR6, and the spirit labels below run
                    // from STAR3 to STAR6. So E_MERGE_TO_STAR2 maps, but E_SPIRIT_STAR2 has no
                    // case and is logged.
                    case "E_MERGE_TO_STAR2":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                        break;
                    case "E_MERGE_TO_STAR3":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                        break;
                    case "E_MERGE_TO_STAR4":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                        break;
                    case "E_MERGE_TO_STAR5":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                        break;
                    case "E_MERGE_TO_STAR6":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                        break;
                    case "E_SPIRIT_STAR3":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                        break;
                    case "E_SPIRIT_STAR4":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                        break;
                    case "E_SPIRIT_STAR5":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                        break;
                    case "E_SPIRIT_STAR6":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                        break;
                    // Numbered hero labels cover only E_HERO_13 to E_HERO_20. A cell such as
                    // E_HERO_5 or E_HERO_21 has no case here and is logged as an invalid
                    // E_DROPBOX_HEROHOLDER.
                    case "E_HERO_13":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_13;
                        break;
                    case "E_HERO_14":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_14;
                        break;
                    case "E_HERO_15":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_15;
                        break;
                    case "E_HERO_16":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_16;
                        break;
                    case "E_HERO_17":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_17;
                        break;
                    case "E_HERO_18":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_18;
                        break;
                    case "E_HERO_19":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_19;
                        break;
                    case "E_HERO_20":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_HERO_20;
                        break;
                    // Both E_ATTENDANCE_EVENT_3HERO and E_ATTENDANCE_EVENT_4HERO have cases here.
                    // The text must match whole after upper-casing, so E_ATTENDANCE_EVENT_3
                    // without the HERO suffix is logged.
                    case "E_ATTENDANCE_EVENT_3HERO":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                        break;
                    case "E_ATTENDANCE_EVENT_4HERO":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                        break;
                    case "E_LUCKYHEROGACHA_GOOD":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                        break;
                    case "E_EVENT_HERO_TYPE1":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                        break;
                    case "E_EVENT_HERO_TYPE2":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                        break;
                    case "E_EVENT_HERO_TYPE3":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                        break;
                    case "E_EVENT_HERO_TYPE4":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                        break;
                    case "E_EVENT_HERO_TYPE5":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                        break;
                    case "E_FIRST_11MAP":
                        mMessage.FirstmessageRewardHeroHolder1 = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                        break;
                    // An unmatched hero holder is logged under the lower-case-m column name, the
                    // same key used for the lookup, so the report points at the exact sheet
                    // column. FirstmessageRewardHeroHolder1 keeps its prior value.
                    default:
		                if (GetNodeFieldValue(node, "firstmessageRewardHeroHolder1", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstmessageRewardHeroHolder1 invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "firstmessageRewardHeroHolder1", string.Empty) + Environment.NewLine);
		                break;
                }
                #endregion first1

                #region Second
                // Slot two starts directly with the resource type. There is no firstMessageType2
                // lookup, so E_MESSAGETYPE is read once per parse, in slot one. The keys here keep
                // the firstMessage prefix and end in 2, and each one fills a property that also
                // ends in 2.
                switch (GetNodeFieldValue(node, "firstMessageRewardResType2", string.Empty).ToUpper())
                {
                    // Slot two's resource labels are a separate copy of the seven in slot one. A
                    // label added to only one copy would make the same text valid in one slot and
                    // logged in the other.
                    case "ERT_NONE":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_NONE;
                        break;
                    case "ERT_HERO":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_HERO;
                        break;
                    case "ERT_EQUIPITEM":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_EQUIPITEM;
                        break;
                    case "ERT_STACKITEM":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_STACKITEM;
                        break;
                    case "ERT_DROPBOX":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_DROPBOX;
                        break;
                    case "ERT_DROPBOX_HEROHOLDER":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
                        break;
                    case "ERT_DROPBOX_EQUIPITEMHOLDER":
                        mMessage.FirstMessageRewardResType2 = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
                        break;
                    default:
		                if (GetNodeFieldValue(node, "firstMessageRewardResType2", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageRewardResType2 invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "firstMessageRewardResType2", string.Empty) + Environment.NewLine);
		                break;
                }

                // Slot two's reward kind repeats slot one's 18 labels. As there, the kind is
                // stored without checking the resource type or the holder cells below.
                switch (GetNodeFieldValue(node, "firstMessageReward2", string.Empty).ToUpper())
                {
                    case "EDR_NONE":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_NONE;
                        break;
                    case "EDR_MONEY":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_MONEY;
                        break;
                    case "EDR_GEM":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_GEM;
                        break;
                    case "EDR_STAMINA":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
                        break;
                    case "EDR_SPIRIT":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
                        break;
                    case "EDR_ITEM":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_ITEM;
                        break;
                    case "EDR_HERO":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_HERO;
                        break;
                    case "EDR_ITEM_HOLDER":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
                        break;
                    case "EDR_HERO_HOLDER":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
                        break;
                    case "EDR_RAIDTICKET":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
                        break;
                    case "EDR_PARTICLE":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
                        break;
                    case "EDR_PVPTICKET":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
                        break;
                    case "EDR_EQUIP_DUNGEON_TICKET":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
                        break;
                    case "EDR_HERO_EXP_POINT_POTION":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
                        break;
                    case "EDR_EQUIP_SLOT_1_MATERIAL":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_2_MATERIAL":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_3_MATERIAL":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_4_MATERIAL":
                        mMessage.FirstMessageReward2 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
                        break;
                    // Unmatched slot-two reward text is logged under firstMessageReward2, which
                    // keeps reports from different slots apart even though the enum name
                    // E_DROPBOX_REWARDTYPE is the same for all three.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageReward2", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageReward2 invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "firstMessageReward2", string.Empty) + Environment.NewLine);
		                break;
                }

                // Slot two's id and amount are read before its holders, in the same order as slot
                // one. If something throws in the slot-two item-holder switch, the id and amount
                // are already updated, while both holders and everything after them keep their
                // earlier values.
                mMessage.FirstMessageRewardTemplateId2 = GetNodeFieldValue(node, "firstMessageRewardTemplateId2", string.Empty).ToInt32(0);
                // A blank slot-two amount is handed 50, the same as slot one. Each slot's amount
                // is read on its own, so a sheet can give 10 to slot one and leave slot two blank,
                // and the two fields then differ.
                mMessage.FirstMessageRewardAmount2 = GetNodeFieldValue(node, "firstMessageRewardAmount2", string.Empty).ToInt32(50);

                // Slot two's item-holder switch repeats slot one's 116 labels. Matching and
                // logging work the same way, but the key and the target end in 2, so an invalid
                // value here leaves only FirstMessageRewardItemHolder2 unchanged.
                switch (GetNodeFieldValue(node, "firstMessageRewardItemHolder2", string.Empty).ToUpper())
                {
                    case "ITEM_NONE":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
                        break;
                    case "E_ITEM_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
                        break;
                    case "E_ITEM_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
                        break;
                    case "E_ITEM_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
                        break;
                    case "E_ITEM_4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
                        break;
                    case "E_ITEM_5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
                        break;
                    case "E_ITEM_6":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
                        break;
                    case "E_ITEM_1_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
                        break;
                    case "E_ITEM_2_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
                        break;
                    case "E_ITEM_3_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
                        break;
                    case "E_ITEM_4_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
                        break;
                    case "E_ITEM_5_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
                        break;
                    case "E_ITEM_6_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
                        break;
                    case "E_ITEM_1_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
                        break;
                    case "E_ITEM_2_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
                        break;
                    case "E_ITEM_3_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
                        break;
                    case "E_ITEM_4_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
                        break;
                    case "E_ITEM_5_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
                        break;
                    case "E_ITEM_6_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
                        break;
                    case "E_ITEM_1_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
                        break;
                    case "E_ITEM_2_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
                        break;
                    case "E_ITEM_3_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
                        break;
                    case "E_ITEM_4_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
                        break;
                    case "E_ITEM_5_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
                        break;
                    case "E_ITEM_6_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
                        break;
                    case "E_ITEM_7":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
                        break;
                    case "E_ITEM_8":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
                        break;
                    case "E_ITEM_9":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
                        break;
                    case "E_ITEM_10":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
                        break;
                    case "E_ITEM_11":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
                        break;
                    case "E_ITEM_12":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
                        break;
                    case "E_ITEM_13":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
                        break;
                    case "E_ITEM_14":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
                        break;
                    case "E_ITEM_15":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
                        break;
                    case "E_ITEM_16":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
                        break;
                    case "E_ITEM_11_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
                        break;
                    case "E_ITEM_12_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
                        break;
                    case "E_ITEM_13_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
                        break;
                    case "E_ITEM_14_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
                        break;
                    case "E_ITEM_15_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
                        break;
                    case "E_ITEM_16_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
                        break;
                    case "E_ITEM_11_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
                        break;
                    case "E_ITEM_12_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
                        break;
                    case "E_ITEM_13_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
                        break;
                    case "E_ITEM_14_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
                        break;
                    case "E_ITEM_15_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
                        break;
                    case "E_ITEM_16_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
                        break;
                    case "E_ITEM_11_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
                        break;
                    case "E_ITEM_12_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
                        break;
                    case "E_ITEM_13_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
                        break;
                    case "E_ITEM_14_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
                        break;
                    case "E_ITEM_15_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
                        break;
                    case "E_ITEM_16_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
                        break;
                    case "E_ITEM_17":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
                        break;
                    case "E_ITEM_18":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
                        break;
                    case "E_ITEM_19":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
                        break;
                    case "E_ITEM_20":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
                        break;
                    case "E_ITEM_21":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
                        break;
                    case "E_ITEM_22":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
                        break;
                    case "E_ITEM_23":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
                        break;
                    case "E_ITEM_24":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
                        break;
                    case "E_ITEM_25":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
                        break;
                    case "E_ITEM_26":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
                        break;
                    case "E_ITEM_27":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
                        break;
                    case "E_ITEM_28":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
                        break;
                    case "E_ITEM_29":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
                        break;
                    case "E_ITEM_30":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
                        break;
                    case "E_BUY_NORMAL_ITEM":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
                        break;
                    case "E_BUY_RARE_ITEM":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
                        break;
                    case "E_ACCESSORY_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
                        break;
                    case "E_ACCESSORY_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
                        break;
                    case "E_ACCESSORY_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
                        break;
                    case "E_ACCESSORY_4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
                        break;
                    case "E_ACCESSORY_5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
                        break;
                    case "E_ACCESSORY_6":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
                        break;
                    case "E_ACCESSORY_7":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
                        break;
                    case "E_ACCESSORY_8":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
                        break;
                    case "E_ACCESSORY_9":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
                        break;
                    case "E_ACCESSORY_10":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
                        break;
                    case "E_ACCESSORY_11":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
                        break;
                    case "E_ACCESSORY_12":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
                        break;
                    case "E_ACCESSORY_13":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
                        break;
                    case "E_ACCESSORY_14":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
                        break;
                    case "E_ACCESSORY_15":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
                        break;
                    case "E_ACCESSORY_16":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
                        break;
                    case "E_ACCESSORY_17":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
                        break;
                    case "E_ACCESSORY_18":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
                        break;
                    case "E_ATTENDANCE_EVENT_3EQUIP":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
                        break;
                    case "E_EVENT_ITEM_TYPE1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
                        break;
                    case "E_EVENT_ITEM_TYPE2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
                        break;
                    case "E_EVENT_ITEM_TYPE3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
                        break;
                    case "E_EVENT_ITEM_TYPE4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
                        break;
                    case "E_EVENT_ITEM_TYPE5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
                        break;
                    // E_FIRST_11MAP maps here into the item-holder enum for slot two. The
                    // hero-holder switch for the same slot has its own label with that text, and
                    // the two columns are read separately.
                    case "E_FIRST_11MAP":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
                        break;
                    case "E_BALL_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BALL_1;
                        break;
                    case "E_BALL_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BALL_2;
                        break;
                    case "E_BALL_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BALL_3;
                        break;
                    case "E_BALL_4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BALL_4;
                        break;
                    case "E_BALL_5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BALL_5;
                        break;
                    case "E_BALL_6":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_BALL_6;
                        break;
                    case "E_ARM_RARE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
                        break;
                    case "E_ARM_RARE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
                        break;
                    case "E_ARM_RARE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
                        break;
                    case "E_ARM_RARE_4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
                        break;
                    case "E_ARM_RARE_5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
                        break;
                    case "E_ARM_RARE_6":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
                        break;
                    case "E_WEP_RARE_1":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
                        break;
                    case "E_WEP_RARE_2":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
                        break;
                    case "E_WEP_RARE_3":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
                        break;
                    case "E_WEP_RARE_4":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
                        break;
                    case "E_WEP_RARE_5":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
                        break;
                    case "E_WEP_RARE_6":
                        mMessage.FirstMessageRewardItemHolder2 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
                        break;
                    // Unmatched slot-two item-holder text is reported under
                    // firstMessageRewardItemHolder2. The raw cell goes into the message so that,
                    // for example, an e_item_31 entry appears as written and not upper-cased.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageRewardItemHolder2", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageRewardItemHolder2 invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "firstMessageRewardItemHolder2", string.Empty) + Environment.NewLine);
		                break;
                }

                // Slot two's hero-holder key keeps the lower-case m spelling,
                // firstmessageRewardHeroHolder2, and the target is FirstmessageRewardHeroHolder2.
                // A sheet column named with an upper-case M is a different string from the one
                // passed here.
                switch (GetNodeFieldValue(node, "firstmessageRewardHeroHolder2", string.Empty).ToUpper())
                {
                    case "HERO_NONE":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.HERO_NONE;
                        break;
                    case "E_BUY_AFFIRMATIVE":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                        break;
                    case "E_BUY_NORMAL_HERO":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                        break;
                    case "E_BUY_RARE_HERO":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                        break;
                    // As in slot one, merge labels start at STAR2 and spirit labels at STAR3. Each
                    // slot's copy has to stay in step with the others for a value to be accepted
                    // in every slot.
                    case "E_MERGE_TO_STAR2":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                        break;
                    case "E_MERGE_TO_STAR3":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                        break;
                    case "E_MERGE_TO_STAR4":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                        break;
                    case "E_MERGE_TO_STAR5":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                        break;
                    case "E_MERGE_TO_STAR6":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                        break;
                    case "E_SPIRIT_STAR3":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                        break;
                    case "E_SPIRIT_STAR4":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                        break;
                    case "E_SPIRIT_STAR5":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                        break;
                    case "E_SPIRIT_STAR6":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                        break;
                    case "E_HERO_13":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_13;
                        break;
                    case "E_HERO_14":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_14;
                        break;
                    case "E_HERO_15":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_15;
                        break;
                    case "E_HERO_16":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_16;
                        break;
                    case "E_HERO_17":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_17;
                        break;
                    case "E_HERO_18":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_18;
                        break;
                    case "E_HERO_19":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_19;
                        break;
                    case "E_HERO_20":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_HERO_20;
                        break;
                    case "E_ATTENDANCE_EVENT_3HERO":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                        break;
                    case "E_ATTENDANCE_EVENT_4HERO":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                        break;
                    case "E_LUCKYHEROGACHA_GOOD":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                        break;
                    case "E_EVENT_HERO_TYPE1":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                        break;
                    case "E_EVENT_HERO_TYPE2":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                        break;
                    case "E_EVENT_HERO_TYPE3":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                        break;
                    case "E_EVENT_HERO_TYPE4":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                        break;
                    case "E_EVENT_HERO_TYPE5":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                        break;
                    case "E_FIRST_11MAP":
                        mMessage.FirstmessageRewardHeroHolder2 = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                        break;
                    // Unmatched slot-two hero-holder text is logged, and the field stays as it
                    // was. This is the last field of slot two, and slot three starts right after.
                    default:
		                if (GetNodeFieldValue(node, "firstmessageRewardHeroHolder2", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstmessageRewardHeroHolder2 invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "firstmessageRewardHeroHolder2", string.Empty) + Environment.NewLine);
		                break;
                }
                #endregion first2

                #region Third
                // Slot three is the last reward slot and has the same shape as slot two: resource
                // type, reward kind, template id, amount, item holder, then hero holder. An
                // exception anywhere in it leaves the three limits at the end of the method
                // unread.
                switch (GetNodeFieldValue(node, "firstMessageRewardResType3", string.Empty).ToUpper())
                {
                    case "ERT_NONE":
                        // As a worked case, a cell firstMessageRewardResType3 holding erT_hero
                        // becomes ERT_HERO after ToUpper and reaches the ERT_HERO case, so
                        // FirstMessageRewardResType3 ends up as E_RES_TYPE.ERT_HERO.
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_NONE;
                        break;
                    case "ERT_HERO":
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_HERO;
                        break;
                    case "ERT_EQUIPITEM":
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_EQUIPITEM;
                        break;
                    case "ERT_STACKITEM":
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_STACKITEM;
                        break;
                    case "ERT_DROPBOX":
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_DROPBOX;
                        break;
                    case "ERT_DROPBOX_HEROHOLDER":
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
                        break;
                    case "ERT_DROPBOX_EQUIPITEMHOLDER":
                        mMessage.FirstMessageRewardResType3 = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
                        break;
                    // Unmatched slot-three resource text is logged under
                    // firstMessageRewardResType3. As with the other defaults, a blank cell is
                    // silent and the field keeps its value.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageRewardResType3", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageRewardResType3 invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "firstMessageRewardResType3", string.Empty) + Environment.NewLine);
		                break;
                }

                // Slot three's reward kind repeats the same 18 labels. A kind such as EDR_GEM here
                // has no effect on which holder cells are read below, because all of them are read
                // whatever the kind is.
                switch (GetNodeFieldValue(node, "firstMessageReward3", string.Empty).ToUpper())
                {
                    case "EDR_NONE":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_NONE;
                        break;
                    case "EDR_MONEY":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_MONEY;
                        break;
                    case "EDR_GEM":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_GEM;
                        break;
                    case "EDR_STAMINA":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
                        break;
                    case "EDR_SPIRIT":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
                        break;
                    case "EDR_ITEM":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_ITEM;
                        break;
                    case "EDR_HERO":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_HERO;
                        break;
                    case "EDR_ITEM_HOLDER":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
                        break;
                    case "EDR_HERO_HOLDER":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
                        break;
                    case "EDR_RAIDTICKET":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
                        break;
                    case "EDR_PARTICLE":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
                        break;
                    case "EDR_PVPTICKET":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
                        break;
                    case "EDR_EQUIP_DUNGEON_TICKET":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
                        break;
                    case "EDR_HERO_EXP_POINT_POTION":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
                        break;
                    case "EDR_EQUIP_SLOT_1_MATERIAL":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_2_MATERIAL":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_3_MATERIAL":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
                        break;
                    case "EDR_EQUIP_SLOT_4_MATERIAL":
                        mMessage.FirstMessageReward3 = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
                        break;
                    // Unmatched slot-three reward text is logged under firstMessageReward3, and
                    // FirstMessageReward3 keeps its prior value.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageReward3", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageReward3 invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "firstMessageReward3", string.Empty) + Environment.NewLine);
		                break;
                }

                // The slot-three template id is assigned unconditionally, like the other two
                // slots. A blank cell yields whatever ToInt32 gives for it when handed 0,
                // replacing any id set by an earlier parse.
                mMessage.FirstMessageRewardTemplateId3 = GetNodeFieldValue(node, "firstMessageRewardTemplateId3", string.Empty).ToInt32(0);
                // The slot-three amount hands 50 to ToInt32, the third copy of that literal. Each
                // slot reads its own cell, so a blank in slot three does not borrow the amount
                // from slot one or two.
                mMessage.FirstMessageRewardAmount3 = GetNodeFieldValue(node, "firstMessageRewardAmount3", string.Empty).ToInt32(50);

                // Slot three's item-holder switch is the third copy of the 116 item labels. All
                // three copies must carry the same labels for a given text to be accepted in every
                // slot.
                switch (GetNodeFieldValue(node, "firstMessageRewardItemHolder3", string.Empty).ToUpper())
                {
                    case "ITEM_NONE":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.ITEM_NONE;
                        break;
                    case "E_ITEM_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_1;
                        break;
                    case "E_ITEM_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_2;
                        break;
                    case "E_ITEM_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_3;
                        break;
                    case "E_ITEM_4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_4;
                        break;
                    case "E_ITEM_5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_5;
                        break;
                    case "E_ITEM_6":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_6;
                        break;
                    case "E_ITEM_1_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
                        break;
                    case "E_ITEM_2_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
                        break;
                    case "E_ITEM_3_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
                        break;
                    case "E_ITEM_4_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
                        break;
                    case "E_ITEM_5_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
                        break;
                    case "E_ITEM_6_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
                        break;
                    case "E_ITEM_1_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
                        break;
                    case "E_ITEM_2_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
                        break;
                    case "E_ITEM_3_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
                        break;
                    case "E_ITEM_4_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
                        break;
                    case "E_ITEM_5_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
                        break;
                    case "E_ITEM_6_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
                        break;
                    case "E_ITEM_1_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
                        break;
                    case "E_ITEM_2_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
                        break;
                    case "E_ITEM_3_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
                        break;
                    case "E_ITEM_4_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
                        break;
                    case "E_ITEM_5_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
                        break;
                    case "E_ITEM_6_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
                        break;
                    case "E_ITEM_7":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_7;
                        break;
                    case "E_ITEM_8":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_8;
                        break;
                    case "E_ITEM_9":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_9;
                        break;
                    case "E_ITEM_10":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_10;
                        break;
                    case "E_ITEM_11":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_11;
                        break;
                    case "E_ITEM_12":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_12;
                        break;
                    case "E_ITEM_13":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_13;
                        break;
                    case "E_ITEM_14":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_14;
                        break;
                    case "E_ITEM_15":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_15;
                        break;
                    case "E_ITEM_16":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_16;
                        break;
                    case "E_ITEM_11_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
                        break;
                    case "E_ITEM_12_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
                        break;
                    case "E_ITEM_13_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
                        break;
                    case "E_ITEM_14_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
                        break;
                    case "E_ITEM_15_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
                        break;
                    case "E_ITEM_16_GRADE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
                        break;
                    case "E_ITEM_11_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
                        break;
                    case "E_ITEM_12_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
                        break;
                    case "E_ITEM_13_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
                        break;
                    case "E_ITEM_14_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
                        break;
                    case "E_ITEM_15_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
                        break;
                    case "E_ITEM_16_GRADE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
                        break;
                    case "E_ITEM_11_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
                        break;
                    case "E_ITEM_12_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
                        break;
                    case "E_ITEM_13_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
                        break;
                    case "E_ITEM_14_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
                        break;
                    case "E_ITEM_15_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
                        break;
                    case "E_ITEM_16_GRADE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
                        break;
                    case "E_ITEM_17":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_17;
                        break;
                    case "E_ITEM_18":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_18;
                        break;
                    case "E_ITEM_19":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_19;
                        break;
                    case "E_ITEM_20":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_20;
                        break;
                    case "E_ITEM_21":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_21;
                        break;
                    case "E_ITEM_22":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_22;
                        break;
                    case "E_ITEM_23":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_23;
                        break;
                    case "E_ITEM_24":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_24;
                        break;
                    case "E_ITEM_25":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_25;
                        break;
                    case "E_ITEM_26":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_26;
                        break;
                    case "E_ITEM_27":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_27;
                        break;
                    case "E_ITEM_28":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_28;
                        break;
                    case "E_ITEM_29":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_29;
                        break;
                    case "E_ITEM_30":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ITEM_30;
                        break;
                    case "E_BUY_NORMAL_ITEM":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
                        break;
                    case "E_BUY_RARE_ITEM":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
                        break;
                    case "E_ACCESSORY_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
                        break;
                    case "E_ACCESSORY_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
                        break;
                    case "E_ACCESSORY_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
                        break;
                    case "E_ACCESSORY_4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
                        break;
                    case "E_ACCESSORY_5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
                        break;
                    case "E_ACCESSORY_6":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
                        break;
                    case "E_ACCESSORY_7":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
                        break;
                    case "E_ACCESSORY_8":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
                        break;
                    case "E_ACCESSORY_9":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
                        break;
                    case "E_ACCESSORY_10":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
                        break;
                    case "E_ACCESSORY_11":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
                        break;
                    case "E_ACCESSORY_12":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
                        break;
                    case "E_ACCESSORY_13":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
                        break;
                    case "E_ACCESSORY_14":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
                        break;
                    case "E_ACCESSORY_15":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
                        break;
                    case "E_ACCESSORY_16":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
                        break;
                    case "E_ACCESSORY_17":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
                        break;
                    case "E_ACCESSORY_18":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
                        break;
                    case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
                        break;
                    case "E_ATTENDANCE_EVENT_3EQUIP":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
                        break;
                    case "E_EVENT_ITEM_TYPE1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
                        break;
                    case "E_EVENT_ITEM_TYPE2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
                        break;
                    case "E_EVENT_ITEM_TYPE3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
                        break;
                    case "E_EVENT_ITEM_TYPE4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
                        break;
                    case "E_EVENT_ITEM_TYPE5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
                        break;
                    // E_FIRST_11MAP for slot three maps into the item-holder enum. The hero-holder
                    // switch below has its own case for that text, which targets
                    // FirstmessageRewardHeroHolder3.
                    case "E_FIRST_11MAP":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
                        break;
                    case "E_BALL_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BALL_1;
                        break;
                    case "E_BALL_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BALL_2;
                        break;
                    case "E_BALL_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BALL_3;
                        break;
                    case "E_BALL_4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BALL_4;
                        break;
                    case "E_BALL_5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BALL_5;
                        break;
                    case "E_BALL_6":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_BALL_6;
                        break;
                    case "E_ARM_RARE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
                        break;
                    case "E_ARM_RARE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
                        break;
                    case "E_ARM_RARE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
                        break;
                    case "E_ARM_RARE_4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
                        break;
                    case "E_ARM_RARE_5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
                        break;
                    case "E_ARM_RARE_6":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
                        break;
                    case "E_WEP_RARE_1":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
                        break;
                    case "E_WEP_RARE_2":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
                        break;
                    case "E_WEP_RARE_3":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
                        break;
                    case "E_WEP_RARE_4":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
                        break;
                    case "E_WEP_RARE_5":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
                        break;
                    case "E_WEP_RARE_6":
                        mMessage.FirstMessageRewardItemHolder3 = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
                        break;
                    // Unmatched slot-three item-holder text is logged under
                    // firstMessageRewardItemHolder3 with the raw cell, and the field keeps its
                    // earlier value.
                    default:
		                if (GetNodeFieldValue(node, "firstMessageRewardItemHolder3", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstMessageRewardItemHolder3 invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "firstMessageRewardItemHolder3", string.Empty) + Environment.NewLine);
		                break;
                }

                // The slot-three hero-holder key is firstmessageRewardHeroHolder3, with the same
                // lower-case m as slots one and two. It is the last enum cell read before the
                // three limits.
                switch (GetNodeFieldValue(node, "firstmessageRewardHeroHolder3", string.Empty).ToUpper())
                {
                    case "HERO_NONE":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.HERO_NONE;
                        break;
                    case "E_BUY_AFFIRMATIVE":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
                        break;
                    case "E_BUY_NORMAL_HERO":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
                        break;
                    case "E_BUY_RARE_HERO":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
                        break;
                    case "E_MERGE_TO_STAR2":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
                        break;
                    case "E_MERGE_TO_STAR3":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
                        break;
                    case "E_MERGE_TO_STAR4":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
                        break;
                    case "E_MERGE_TO_STAR5":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
                        break;
                    case "E_MERGE_TO_STAR6":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
                        break;
                    case "E_SPIRIT_STAR3":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
                        break;
                    case "E_SPIRIT_STAR4":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
                        break;
                    case "E_SPIRIT_STAR5":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
                        break;
                    case "E_SPIRIT_STAR6":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
                        break;
                    case "E_HERO_13":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_13;
                        break;
                    case "E_HERO_14":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_14;
                        break;
                    case "E_HERO_15":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_15;
                        break;
                    case "E_HERO_16":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_16;
                        break;
                    case "E_HERO_17":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_17;
                        break;
                    case "E_HERO_18":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_18;
                        break;
                    case "E_HERO_19":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_19;
                        break;
                    case "E_HERO_20":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_HERO_20;
                        break;
                    case "E_ATTENDANCE_EVENT_3HERO":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
                        break;
                    case "E_ATTENDANCE_EVENT_4HERO":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
                        break;
                    case "E_LUCKYHEROGACHA_GOOD":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
                        break;
                    case "E_EVENT_HERO_TYPE1":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
                        break;
                    case "E_EVENT_HERO_TYPE2":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
                        break;
                    case "E_EVENT_HERO_TYPE3":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
                        break;
                    case "E_EVENT_HERO_TYPE4":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
                        break;
                    case "E_EVENT_HERO_TYPE5":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
                        break;
                    // E_FIRST_11MAP ends the hero labels for slot three. Like every case, it sets
                    // only this slot's hero holder and leaves the item holder with the same text
                    // to its own switch.
                    case "E_FIRST_11MAP":
                        mMessage.FirstmessageRewardHeroHolder3 = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
                        break;
                    // Unmatched slot-three hero-holder text is logged. This is the final enum
                    // lookup of the parse, so after it the method moves on to the three integer
                    // limits.
                    default:
		                if (GetNodeFieldValue(node, "firstmessageRewardHeroHolder3", string.Empty).Length > 0)
			                ExceptionLog.LogString("Message.firstmessageRewardHeroHolder3 invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "firstmessageRewardHeroHolder3", string.Empty) + Environment.NewLine);
		                break;
                }
                #endregion first3

                // The three limits are read after all three slots, so they are updated only if
                // every slot switch finished without throwing. maxAddMessageCount is assigned
                // every time, even from a blank cell, with 100 handed to ToInt32, so it never
                // keeps an older value the way an unmatched enum field does.
                mMessage.MaxAddMessageCount = GetNodeFieldValue(node, "maxAddMessageCount", string.Empty).ToInt32(100);
                // maxGetMessageCount hands 30 to ToInt32 and is assigned unconditionally, like the
                // other limit. Nothing here checks it against maxAddMessageCount, so a sheet can
                // set get above add, for example 200 against 100, and both are stored as read.
                mMessage.MaxGetMessageCount = GetNodeFieldValue(node, "maxGetMessageCount", string.Empty).ToInt32(30);

                // maxAddVal hands 10000000, ten million, to ToInt32, well inside Int32's range,
                // whose top is 2147483647. How ToInt32 treats text above that range is decided
                // inside that helper, since the field is filled from its int result. No check here
                // keeps the value positive or below any bound.
                mMessage.MaxAddVal = GetNodeFieldValue(node, "maxAddVal", string.Empty).ToInt32(10000000);
            }
            catch (System.Exception e)
            {
				// Any exception from the try block ends up here, since the catch takes
				// System.Exception. The method then returns normally without rethrowing, and
				// nothing tells the caller that fields were left unread. The ExceptionLog entry is
				// the only record that the parse stopped early.
				ExceptionLog.Log(e);
            }
		}
	};
};
