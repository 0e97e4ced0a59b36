/*
 * Turns one XML element describing a drop box row into a DropBox object and stores it in
 * mDropBoxDictionary under its numeric id. ParseDropBox skips anything that is not a DropBox
 * element and any row without dropBoxId text. It converts the numeric and boolean columns with the
 * ToInt32 and ToBool extensions. It maps four enum-typed columns by matching their upper-cased
 * text against fixed names. Unknown non-empty enum text is logged and leaves that property
 * unassigned, while any exception abandons the whole row after logging it.
 */
using System;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	// DropBox Node Parsing
	public void ParseDropBox(XmlNode node)
	{
		// A null node, or an element whose name is not exactly "DropBox", is rejected before any
		// field is read. The name comparison is case-sensitive, so a "dropbox" element is skipped
		// as well.
		if (node == null || node.Name != "DropBox")
		{
			// Nothing is logged for a rejected node.
			return;
		}
		
		// Everything from reading the id to storing the row runs inside this try. A failure on any
		// field therefore abandons the whole row instead of storing a half-filled DropBox.
		try
		{			
			// The id text is fetched first, still unconverted, so a row without an id can be
			// rejected before any conversion or object creation happens.
			string checkNodeValue = GetNodeFieldValue(node, "dropBoxId", string.Empty);
			// The left operand is the length of the literal "dropBoxId", which is 9, so it is
			// always true. The test therefore comes down to whether the id text is empty: ""
			// returns here, while "1001" goes on to build the row.
			if ("dropBoxId".Length > 0 && checkNodeValue.Length < 1)
			{
				// A row with no id is dropped silently, with no log entry, unlike the unknown enum
				// values below.
				return;
			}
			
			// DropBox에 데이터를 담는다
			DropBox dropBox = new DropBox();
			
			// The id text is fetched a second time and converted. This integer is the key handed
			// to mDropBoxDictionary at the end.
			dropBox.DropBoxId = GetNodeFieldValue(node, "dropBoxId", string.Empty).ToInt32();
			
			// RewardResType
			switch (GetNodeFieldValue(node, "rewardResType", string.Empty).ToUpper())
			{
			// The column text is upper-cased before matching, so "ert_hero", "Ert_Hero" and
			// "ERT_HERO" all select ERT_HERO. Only these seven spellings are accepted for
			// rewardResType.
			case "ERT_NONE": dropBox.RewardResType = E_RES_TYPE.ERT_NONE; break;
			case "ERT_HERO": dropBox.RewardResType = E_RES_TYPE.ERT_HERO; break;
			case "ERT_EQUIPITEM": dropBox.RewardResType = E_RES_TYPE.ERT_EQUIPITEM; break;
			case "ERT_STACKITEM": dropBox.RewardResType = E_RES_TYPE.ERT_STACKITEM; break;
			case "ERT_DROPBOX": dropBox.RewardResType = E_RES_TYPE.ERT_DROPBOX; break;	
			case "ERT_DROPBOX_HEROHOLDER": dropBox.RewardResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER; break;	
			case "ERT_DROPBOX_EQUIPITEMHOLDER": dropBox.RewardResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER; break;	
			
			// The default branch handles both empty and unrecognized text. In neither case is
			// RewardResType assigned, so it keeps whatever value the new DropBox started with.
			default  :
				// Only non-empty text that matched nothing is logged, so a blank column counts as
				// not set rather than as a data error.
				if (GetNodeFieldValue(node, "rewardResType", string.Empty).Length > 0)
				{
					// The logged value is read again without ToUpper, so the message shows the
					// spelling as written in the data. For example, "ert_heroo" is logged as
					// "ert_heroo", not "ERT_HEROO".
					ExceptionLog.LogString( "DropBox invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "rewardResType", string.Empty) + Environment.NewLine );
				}
	
				// After logging, parsing goes on with the next column; a bad enum value does not
				// stop the row from being stored.
				break;
			}
			
			// RewardType
			switch (GetNodeFieldValue(node, "rewardType", string.Empty).ToUpper())
			{
			// rewardType uses the same upper-cased matching and accepts these eighteen names. Each
			// one sets the E_DROPBOX_REWARDTYPE member of the same spelling.
			case "EDR_NONE": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_NONE; break;
			case "EDR_MONEY": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_MONEY; break;
			case "EDR_GEM": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_GEM; break;
			case "EDR_STAMINA": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_STAMINA; break;	
			case "EDR_SPIRIT": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_SPIRIT; break;	
			case "EDR_ITEM": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM; break;
			case "EDR_HERO": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO; break;
			case "EDR_ITEM_HOLDER": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER; break;
			case "EDR_HERO_HOLDER": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER; break;					
			case "EDR_RAIDTICKET": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET; break;					
			case "EDR_PARTICLE": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_PARTICLE; break;					
			case "EDR_PVPTICKET": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET; break;					
			case "EDR_EQUIP_DUNGEON_TICKET": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET; break;
				
			case "EDR_HERO_EXP_POINT_POTION": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION; break;
			case "EDR_EQUIP_SLOT_1_MATERIAL": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL; break;
			case "EDR_EQUIP_SLOT_2_MATERIAL": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL; break;
			case "EDR_EQUIP_SLOT_3_MATERIAL": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL; break;
			case "EDR_EQUIP_SLOT_4_MATERIAL": dropBox.RewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL; break;
			
			// As with rewardResType, an empty rewardType is silent and leaves RewardType
			// unassigned. An unknown name such as "EDR_COIN" is logged with its original casing.
			default  :
				if (GetNodeFieldValue(node, "rewardType", string.Empty).Length > 0)
				{
					ExceptionLog.LogString( "DropBox invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "rewardType", string.Empty) + Environment.NewLine );
				}
	
				break;
			}
			
			// These integer columns are each converted from text by ToInt32 with no argument,
			// unlike heroLevel below.
			dropBox.ProbLac = GetNodeFieldValue(node, "probLac", string.Empty).ToInt32();			
			dropBox.TemplateId = GetNodeFieldValue(node, "templateId", string.Empty).ToInt32();
			dropBox.Amount = GetNodeFieldValue(node, "amount", string.Empty).ToInt32();
			// AmountMax is read on its own; nothing in this method compares it with Amount or
			// orders the two values.
			dropBox.AmountMax = GetNodeFieldValue(node, "amountMax", string.Empty).ToInt32();
			// heroLevel is the only integer column whose ToInt32 call is given an argument, the
			// value 1.
			dropBox.HeroLevel = GetNodeFieldValue(node, "heroLevel", string.Empty).ToInt32(1);
			dropBox.HeroEnchant = GetNodeFieldValue(node, "heroEnchant", string.Empty).ToInt32();
			// heroAddDeck is the only boolean column in the row. It is converted with ToBool,
			// passing true.
			dropBox.HeroAddDeck = GetNodeFieldValue(node, "heroAddDeck", string.Empty).ToBool(true);
			
			// ItemHolder
			switch (GetNodeFieldValue(node, "itemHolder", string.Empty).ToUpper())
			{
			// itemHolder follows the same pattern. Each case maps an upper-cased name to the
			// E_DROPBOX_ITEMHOLDER member with the identical spelling, so adding a member requires
			// adding a matching case here.
			case "ITEM_NONE": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE; break;
			case "E_ITEM_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1; break;
			case "E_ITEM_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2; break;
			case "E_ITEM_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3; break;	
			case "E_ITEM_4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4; break;	
			case "E_ITEM_5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5; break;
			case "E_ITEM_6": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6; break;
			// Graded names are separate cases. "E_ITEM_1_GRADE_1" selects its own member and is
			// not treated as E_ITEM_1 with a grade.
			case "E_ITEM_1_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1; break;
			case "E_ITEM_2_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1; break;					
			case "E_ITEM_3_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1; break;					
			case "E_ITEM_4_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1; break;					
			case "E_ITEM_5_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1; break;					
			case "E_ITEM_6_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1; break;	
			case "E_ITEM_1_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2; break;	
			case "E_ITEM_2_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2; break;	
			case "E_ITEM_3_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2; break;
			case "E_ITEM_4_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2; break;
			case "E_ITEM_5_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2; break;
			case "E_ITEM_6_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2; break;					
			case "E_ITEM_1_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3; break;					
			case "E_ITEM_2_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3; break;					
			case "E_ITEM_3_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3; break;					
			case "E_ITEM_4_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3; break;
			case "E_ITEM_5_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3; break;					
			case "E_ITEM_6_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3; break;	
			// The plain numbered names continue past the graded ones. Their order in the switch
			// has no effect, because case labels are matched exactly, not in sequence.
			case "E_ITEM_7": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7; break;	
			case "E_ITEM_8": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8; break;	
			case "E_ITEM_9": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9; break;
			case "E_ITEM_10": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10; break;	
			
			case "E_ITEM_11": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11; break;	
			case "E_ITEM_12": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12; break;	
			case "E_ITEM_13": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13; break;	
			case "E_ITEM_14": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14; break;	
			case "E_ITEM_15": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15; break;	
			case "E_ITEM_16": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16; break;	
					
			case "E_ITEM_11_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1; break;	
			case "E_ITEM_12_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1; break;	
			case "E_ITEM_13_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1; break;	
			case "E_ITEM_14_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1; break;	
			case "E_ITEM_15_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1; break;	
			case "E_ITEM_16_GRADE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1; break;
				
			case "E_ITEM_11_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2; break;	
			case "E_ITEM_12_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2; break;	
			case "E_ITEM_13_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2; break;	
			case "E_ITEM_14_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2; break;	
			case "E_ITEM_15_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2; break;
			case "E_ITEM_16_GRADE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2; break;
				
			case "E_ITEM_11_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3; break;	
			case "E_ITEM_12_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3; break;	
			case "E_ITEM_13_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3; break;	
			case "E_ITEM_14_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3; break;	
			case "E_ITEM_15_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3; break;
			case "E_ITEM_16_GRADE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3; break;

			case "E_ITEM_17": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17; break;	
			case "E_ITEM_18": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18; break;	
			case "E_ITEM_19": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19; break;	
			case "E_ITEM_20": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20; break;	
			case "E_ITEM_21": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21; break;	
			case "E_ITEM_22": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22; break;	
			case "E_ITEM_23": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23; break;	
			case "E_ITEM_24": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24; break;
			case "E_ITEM_25": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25; break;	
			case "E_ITEM_26": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26; break;
			case "E_ITEM_27": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27; break;	
			case "E_ITEM_28": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28; break;	
			case "E_ITEM_29": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29; break;	
			case "E_ITEM_30": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30; break;		
			
			// The listed names are the complete accepted set. A name missing from this switch
			// falls to the default branch even if the enum has a member for it.
			case "E_BUY_NORMAL_ITEM": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM; break;	
			case "E_BUY_RARE_ITEM": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM; break;	
			
			case "E_ACCESSORY_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1; break;	
			case "E_ACCESSORY_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2; break;	
			case "E_ACCESSORY_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3; break;	
			case "E_ACCESSORY_4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4; break;	
			case "E_ACCESSORY_5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5; break;		
			case "E_ACCESSORY_6": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6; break;	
			case "E_ACCESSORY_7": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7; break;	
			case "E_ACCESSORY_8": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8; break;	
			case "E_ACCESSORY_9": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9; break;	
			case "E_ACCESSORY_10": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10; break;	
			case "E_ACCESSORY_11": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11; break;	
			case "E_ACCESSORY_12": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12; break;	
			case "E_ACCESSORY_13": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13; break;	
			case "E_ACCESSORY_14": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14; break;	
			case "E_ACCESSORY_15": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15; break;	
			case "E_ACCESSORY_16": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16; break;	
			case "E_ACCESSORY_17": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17; break;	
			case "E_ACCESSORY_18": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18; break;	
			
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3; break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4; break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5; break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6; break;				
			
			case "E_ATTENDANCE_EVENT_3EQUIP": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP; break;
			
			case "E_EVENT_ITEM_TYPE1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1; break;
			case "E_EVENT_ITEM_TYPE2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2; break;
			case "E_EVENT_ITEM_TYPE3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3; break;
			case "E_EVENT_ITEM_TYPE4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4; break;
			case "E_EVENT_ITEM_TYPE5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5; break;
			
			// The text E_FIRST_11MAP is also accepted by heroHolder below. Each switch assigns it
			// to its own enum and property, so a single row may set both.
			case "E_FIRST_11MAP": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP; break;				

			case "E_BALL_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1; break;				
			case "E_BALL_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2; break;				
			case "E_BALL_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3; break;				
			case "E_BALL_4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4; break;				
			case "E_BALL_5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5; break;
			case "E_BALL_6": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6; break;	
				
			case "E_ARM_RARE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1; break;				
			case "E_ARM_RARE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2; break;				
			case "E_ARM_RARE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3; break;				
			case "E_ARM_RARE_4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4; break;				
			case "E_ARM_RARE_5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5; break;				
			case "E_ARM_RARE_6": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6; break;		
				
			case "E_WEP_RARE_1": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1; break;				
			case "E_WEP_RARE_2": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2; break;				
			case "E_WEP_RARE_3": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3; break;				
			case "E_WEP_RARE_4": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4; break;				
			case "E_WEP_RARE_5": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5; break;				
			case "E_WEP_RARE_6": dropBox.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6; break;				
			
			// Unmatched itemHolder text leaves ItemHolder unassigned. Non-empty unknown text is
			// logged below with its original casing.
			default  :
				if (GetNodeFieldValue(node, "itemHolder", string.Empty).Length > 0)
				{
					ExceptionLog.LogString( "DropBox invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "itemHolder", string.Empty) + Environment.NewLine );
				}
	
				break;
			}
			
			// HeroHolder
			switch (GetNodeFieldValue(node, "heroHolder", string.Empty).ToUpper())
			{
			// heroHolder uses the same upper-cased matching. Each name maps to the
			// E_DROPBOX_HEROHOLDER member of the same spelling.
			case "HERO_NONE": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.HERO_NONE; break;
			case "E_BUY_AFFIRMATIVE": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE; break;
			case "E_BUY_NORMAL_HERO": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO; break;
			case "E_BUY_RARE_HERO": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO; break;					
			case "E_MERGE_TO_STAR2": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2; break;					
			case "E_MERGE_TO_STAR3": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3; break;					
			case "E_MERGE_TO_STAR4": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4; break;	
			case "E_MERGE_TO_STAR5": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5; break;	
			case "E_MERGE_TO_STAR6": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6; break;	
			case "E_SPIRIT_STAR3": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3; break;	
			case "E_SPIRIT_STAR4": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4; break;	
			case "E_SPIRIT_STAR5": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5; break;
			case "E_SPIRIT_STAR6": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6; break;
			
			// Numbered hero names here start at E_HERO_13. Lower numbers such as "E_HERO_1" are
			// not listed, so they reach the default branch and are logged.
			case "E_HERO_13": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_13; break;				
			case "E_HERO_14": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_14; break;				
			case "E_HERO_15": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_15; break;				
			case "E_HERO_16": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_16; break;				
			case "E_HERO_17": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_17; break;				
			case "E_HERO_18": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_18; break;				
			case "E_HERO_19": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_19; break;	
			case "E_HERO_20": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_HERO_20; break;	

			case "E_ATTENDANCE_EVENT_3HERO": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO; break;
			
			case "E_ATTENDANCE_EVENT_4HERO": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO; break;
			
			case "E_LUCKYHEROGACHA_GOOD": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD; break;	
			
			case "E_EVENT_HERO_TYPE1": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1; break;
			case "E_EVENT_HERO_TYPE2": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2; break;
			case "E_EVENT_HERO_TYPE3": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3; break;
			case "E_EVENT_HERO_TYPE4": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4; break;
			case "E_EVENT_HERO_TYPE5": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5; break;
			
			case "E_FIRST_11MAP": dropBox.HeroHolder = E_DROPBOX_HEROHOLDER.E_FIRST_11MAP; break;			
			
			// Blank heroHolder text is ignored and unknown text is logged. HeroHolder stays
			// unassigned in both cases.
			default  :
				if (GetNodeFieldValue(node, "heroHolder", string.Empty).Length > 0)
				{
					ExceptionLog.LogString( "DropBox invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "heroHolder", string.Empty) + Environment.NewLine );
				}
	
				break;
			}
			
			// desc is stored as read, with no conversion or upper-casing.
			dropBox.Desc = GetNodeFieldValue(node, "desc", string.Empty);
			
			// This line is reached only if no step above threw, so the dictionary never receives a
			// partially filled DropBox. The id converted earlier is passed as the key.
			mDropBoxDictionary.AddList(dropBox.DropBoxId, dropBox);
		}
		catch (Exception exception)
		{
			// Any exception from reading or converting a field is logged here and not rethrown.
			// ParseDropBox then returns normally, and that row never reaches mDropBoxDictionary.
			ExceptionLog.Log(exception);
		}
	}	
}
