/*
 * Turns MakingEquipItemData XML nodes into MakingEquipItemData records and keeps them in a
 * dictionary keyed by the integer makingEquipItemId, as one part of the partial DataSheet class.
 * ParseMakingEquipItemData handles one node per call. It reads each field as text through
 * GetNodeFieldValue, maps enum-typed fields by matching their upper-cased text against fixed
 * labels, converts numeric fields with ToInt32, and adds the finished record to
 * mMakingEquipItemDataDictionary. The three getters read that same dictionary, so they only see
 * rows whose parse has completed. Unknown enum text and duplicate keys are logged through
 * ExceptionLog rather than thrown, and any exception inside one node is logged and swallowed.
 */
#region using ...

using UnityEngine;
using System;
using System.Collections.Generic;

using System.Xml;

#endregion

// ======================================
// DataSheet 
// ======================================
public partial class DataSheet : SingletonFactory<DataSheet>
{
	#region << MakingEquipItemData >>


	/// <summary>
	/// Builds one MakingEquipItemData from a single XML node and stores it under its integer id.
	/// Nothing is returned, so callers see the result only through the getters below. A field whose
	/// text is empty is left as the new instance has it, so a sparse row still produces a record as
	/// long as its key is present.
	/// </summary>
	public void ParseMakingEquipItemData( XmlNode node )
	{
		// This check runs before the try. The element name is compared with an ordinal,
		// case-sensitive string inequality, so a node named "makingEquipItemData" is ignored just
		// like a null node.
		if( node == null || node.Name != "MakingEquipItemData" ) return; /// not equal to class type return

		// Everything after the name guard runs inside one try, so an exception from any conversion
		// or from AddVal goes to ExceptionLog.Log and is swallowed. AddVal is the final step, so a
		// row that throws part way through is never stored, and the caller can go on to later
		// nodes.
		try
		{
			// The key is read first, with string.Empty passed as the default, so that a row
			// without an id can be rejected before any other field is read.
			string makingEquipItemIdToParse = GetNodeFieldValue(node,"makingEquipItemId", string.Empty );
			// The left-hand test measures a constant literal, so the outcome depends only on
			// whether the key text is empty. Such a row is dropped with nothing logged, unlike bad
			// enum text further down.
			if( "makingEquipItemId".Length > 0 && makingEquipItemIdToParse.Length < 1 ) return; /// key value not defined return

			// Any property this method does not assign below keeps whatever value
			// MakingEquipItemData's own initialisation gives it.
			MakingEquipItemData makingEquipItemData = new MakingEquipItemData();
			// The key text goes to ToInt32 with 0 as the fallback argument. The resulting integer
			// is the key used for the duplicate check and for every getter.
			makingEquipItemData.MakingEquipItemId = makingEquipItemIdToParse.ToInt32( 0 );
			// Every enum field follows the same pattern. The text is upper-cased, so
			// "star_grade_3" and "Star_Grade_3" both reach the STAR_GRADE_3 case, and each case
			// label spells the enum member name exactly. Text that matches no label falls to
			// default and leaves ItemStarGrade unassigned by this method.
			switch( GetNodeFieldValue(node,"itemStarGrade", string.Empty ).ToUpper() )
			{
				case                "STAR_GRADE_1": makingEquipItemData.ItemStarGrade = E_STARGRADE.STAR_GRADE_1; break;
				case                "STAR_GRADE_2": makingEquipItemData.ItemStarGrade = E_STARGRADE.STAR_GRADE_2; break;
				case                "STAR_GRADE_3": makingEquipItemData.ItemStarGrade = E_STARGRADE.STAR_GRADE_3; break;
				case                "STAR_GRADE_4": makingEquipItemData.ItemStarGrade = E_STARGRADE.STAR_GRADE_4; break;
				case                "STAR_GRADE_5": makingEquipItemData.ItemStarGrade = E_STARGRADE.STAR_GRADE_5; break;
				case                "STAR_GRADE_6": makingEquipItemData.ItemStarGrade = E_STARGRADE.STAR_GRADE_6; break;
				// The field is read again here instead of reusing the switched value, so the
				// logged text is the original casing from the sheet. An empty value counts as
				// absent and logs nothing. "STAR_GRADE_7" logs "MakingEquipItemData invalid
				// colType: E_STARGRADE : STAR_GRADE_7", and parsing carries on with the next
				// field.
				default: if( GetNodeFieldValue(node,"itemStarGrade", string.Empty ).Length > 0 ) ExceptionLog.LogString( "MakingEquipItemData invalid colType: E_STARGRADE : " + GetNodeFieldValue(node,"itemStarGrade", string.Empty ) + System.Environment.NewLine ); break;
			}
			// Only the six listed class labels are accepted. A new E_HERO_CLASS member needs its
			// own case here, or rows that use it are logged as invalid and leave CanEquipHeroClass
			// unassigned.
			switch( GetNodeFieldValue(node,"canEquipHeroClass", string.Empty ).ToUpper() )
			{
				case                "HC_UNDEFINED": makingEquipItemData.CanEquipHeroClass = E_HERO_CLASS.HC_UNDEFINED; break;
				case                 "HC_DEFENDER": makingEquipItemData.CanEquipHeroClass = E_HERO_CLASS.HC_DEFENDER; break;
				case                 "HC_FIGHTER": makingEquipItemData.CanEquipHeroClass = E_HERO_CLASS.HC_FIGHTER; break;
				case                 "HC_ASSASIN": makingEquipItemData.CanEquipHeroClass = E_HERO_CLASS.HC_ASSASIN; break;
				case                  "HC_HEALER": makingEquipItemData.CanEquipHeroClass = E_HERO_CLASS.HC_HEALER; break;
				case               "HC_SUPPORTER": makingEquipItemData.CanEquipHeroClass = E_HERO_CLASS.HC_SUPPORTER; break;
				default: if( GetNodeFieldValue(node,"canEquipHeroClass", string.Empty ).Length > 0 ) ExceptionLog.LogString( "MakingEquipItemData invalid colType: E_HERO_CLASS : " + GetNodeFieldValue(node,"canEquipHeroClass", string.Empty ) + System.Environment.NewLine ); break;
			}
			// Slot text maps to the four numbered slots or NONE. Anything else, such as
			// "EQUIP_SLOT5", goes to the default branch and is logged with E_ITEM_EQUIP_SLOT in
			// the message.
			switch( GetNodeFieldValue(node,"itemEquipSlot", string.Empty ).ToUpper() )
			{
				case                          "NONE": makingEquipItemData.ItemEquipSlot = E_ITEM_EQUIP_SLOT.NONE; break;
				case                   "EQUIP_SLOT1": makingEquipItemData.ItemEquipSlot = E_ITEM_EQUIP_SLOT.EQUIP_SLOT1; break;
				case                   "EQUIP_SLOT2": makingEquipItemData.ItemEquipSlot = E_ITEM_EQUIP_SLOT.EQUIP_SLOT2; break;
				case                   "EQUIP_SLOT3": makingEquipItemData.ItemEquipSlot = E_ITEM_EQUIP_SLOT.EQUIP_SLOT3; break;
				case                   "EQUIP_SLOT4": makingEquipItemData.ItemEquipSlot = E_ITEM_EQUIP_SLOT.EQUIP_SLOT4; break;
				default: if( GetNodeFieldValue(node,"itemEquipSlot", string.Empty ).Length > 0 ) ExceptionLog.LogString( "MakingEquipItemData invalid colType: E_ITEM_EQUIP_SLOT : " + GetNodeFieldValue(node,"itemEquipSlot", string.Empty ) + System.Environment.NewLine ); break;
			}
			// PaymentResType is set independently of PaymentResTemplateId below. This method does
			// not check that the two agree, so a template id is stored even when the type is
			// ERT_NONE or unrecognised.
			switch( GetNodeFieldValue(node,"paymentResType", string.Empty ).ToUpper() )
			{
				case                       "ERT_NONE": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_NONE; break;
				case                       "ERT_HERO": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_HERO; break;
				case                  "ERT_EQUIPITEM": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_EQUIPITEM; break;
				case                  "ERT_STACKITEM": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_STACKITEM; break;
				case                    "ERT_DROPBOX": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_DROPBOX; break;
				case       "ERT_DROPBOX_HEROHOLDER": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER; break;
				case "ERT_DROPBOX_EQUIPITEMHOLDER": makingEquipItemData.PaymentResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER; break;
				default: if( GetNodeFieldValue(node,"paymentResType", string.Empty ).Length > 0 ) ExceptionLog.LogString( "MakingEquipItemData invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node,"paymentResType", string.Empty ) + System.Environment.NewLine ); break;
			}
			// Numeric fields take the same route as the key: text with string.Empty as the
			// default, then ToInt32 with 0 as the fallback argument, so a missing cell reaches
			// ToInt32 as an empty string.
			makingEquipItemData.PaymentResTemplateId = GetNodeFieldValue(node,"paymentResTemplateId", string.Empty ).ToInt32( 0 );
			// Payment and Price are parsed separately. Price is stored whether or not the payment
			// label was recognised, and nothing here ties a price to a particular payment kind.
			switch( GetNodeFieldValue(node,"payment", string.Empty ).ToUpper() )
			{
				case                    "PAYMENT_NONE": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_NONE; break;
				case               "PAYMENT_REAL_MONEY": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_REAL_MONEY; break;
				case                     "PAYMENT_GEM": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_GEM; break;
				case              "PAYMENT_GAME_MONEY": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_GAME_MONEY; break;
				case                   "PAYMENT_SPIRIT": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_SPIRIT; break;
				case           "PAYMENT_STAR_PARTICLE": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_STAR_PARTICLE; break;
				case    "PAYMENT_EQUIP_SLOT_1_MATERIAL": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_EQUIP_SLOT_1_MATERIAL; break;
				case    "PAYMENT_EQUIP_SLOT_2_MATERIAL": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_EQUIP_SLOT_2_MATERIAL; break;
				case    "PAYMENT_EQUIP_SLOT_3_MATERIAL": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_EQUIP_SLOT_3_MATERIAL; break;
				case    "PAYMENT_EQUIP_SLOT_4_MATERIAL": makingEquipItemData.Payment = E_PAYMENT.PAYMENT_EQUIP_SLOT_4_MATERIAL; break;
				default: if( GetNodeFieldValue(node,"payment", string.Empty ).Length > 0 ) ExceptionLog.LogString( "MakingEquipItemData invalid colType: E_PAYMENT : " + GetNodeFieldValue(node,"payment", string.Empty ) + System.Environment.NewLine ); break;
			}
			makingEquipItemData.Price = GetNodeFieldValue(node,"price", string.Empty ).ToInt32( 0 );
			// This is the longest mapping in the file. Each label is the E_DROPBOX_ITEMHOLDER
			// member name verbatim, covering numbered, graded and named holder members. Keeping
			// this list in step with the enum is manual work: a member added there without a case
			// here is reported as invalid whenever a row uses it, and ItemHolder stays unassigned.
			switch( GetNodeFieldValue(node,"itemHolder", string.Empty ).ToUpper() )
			{
				case                                  "ITEM_NONE": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.ITEM_NONE; break;
				case                                      "E_ITEM_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1; break;
				case                                      "E_ITEM_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2; break;
				case                                      "E_ITEM_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3; break;
				case                                      "E_ITEM_4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4; break;
				case                                      "E_ITEM_5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5; break;
				case                                      "E_ITEM_6": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6; break;
				case                               "E_ITEM_1_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1; break;
				case                               "E_ITEM_2_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1; break;
				case                               "E_ITEM_3_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1; break;
				case                               "E_ITEM_4_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1; break;
				case                               "E_ITEM_5_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1; break;
				case                               "E_ITEM_6_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1; break;
				case                               "E_ITEM_1_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2; break;
				case                               "E_ITEM_2_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2; break;
				case                               "E_ITEM_3_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2; break;
				case                               "E_ITEM_4_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2; break;
				case                               "E_ITEM_5_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2; break;
				case                               "E_ITEM_6_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2; break;
				case                               "E_ITEM_1_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3; break;
				case                               "E_ITEM_2_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3; break;
				case                               "E_ITEM_3_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3; break;
				case                               "E_ITEM_4_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3; break;
				case                               "E_ITEM_5_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3; break;
				case                               "E_ITEM_6_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3; break;
				case                                      "E_ITEM_7": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_7; break;
				case                                      "E_ITEM_8": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_8; break;
				case                                      "E_ITEM_9": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_9; break;
				case                                     "E_ITEM_10": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_10; break;
				case                                     "E_ITEM_11": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11; break;
				case                                     "E_ITEM_12": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12; break;
				case                                     "E_ITEM_13": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13; break;
				case                                     "E_ITEM_14": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14; break;
				case                                     "E_ITEM_15": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15; break;
				case                                     "E_ITEM_16": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16; break;
				case                              "E_ITEM_11_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1; break;
				case                              "E_ITEM_12_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1; break;
				case                              "E_ITEM_13_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1; break;
				case                              "E_ITEM_14_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1; break;
				case                              "E_ITEM_15_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1; break;
				case                              "E_ITEM_16_GRADE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1; break;
				case                              "E_ITEM_11_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2; break;
				case                              "E_ITEM_12_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2; break;
				case                              "E_ITEM_13_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2; break;
				case                              "E_ITEM_14_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2; break;
				case                              "E_ITEM_15_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2; break;
				case                              "E_ITEM_16_GRADE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2; break;
				case                              "E_ITEM_11_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3; break;
				case                              "E_ITEM_12_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3; break;
				case                              "E_ITEM_13_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3; break;
				case                              "E_ITEM_14_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3; break;
				case                              "E_ITEM_15_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3; break;
				case                              "E_ITEM_16_GRADE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3; break;
				case                                     "E_ITEM_17": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_17; break;
				case                                     "E_ITEM_18": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_18; break;
				case                                     "E_ITEM_19": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_19; break;
				case                                     "E_ITEM_20": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_20; break;
				case                                     "E_ITEM_21": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_21; break;
				case                                     "E_ITEM_22": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_22; break;
				case                                     "E_ITEM_23": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_23; break;
				case                                     "E_ITEM_24": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_24; break;
				case                                     "E_ITEM_25": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_25; break;
				case                                     "E_ITEM_26": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_26; break;
				case                                     "E_ITEM_27": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_27; break;
				case                                     "E_ITEM_28": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_28; break;
				case                                     "E_ITEM_29": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_29; break;
				case                                     "E_ITEM_30": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ITEM_30; break;
				case                          "E_BUY_NORMAL_ITEM": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM; break;
				case                            "E_BUY_RARE_ITEM": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM; break;
				case                                    "E_ACCESSORY_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1; break;
				case                                    "E_ACCESSORY_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2; break;
				case                                    "E_ACCESSORY_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3; break;
				case                                    "E_ACCESSORY_4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4; break;
				case                                    "E_ACCESSORY_5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5; break;
				case                                    "E_ACCESSORY_6": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6; break;
				case                                    "E_ACCESSORY_7": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7; break;
				case                                    "E_ACCESSORY_8": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8; break;
				case                                    "E_ACCESSORY_9": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9; break;
				case                                   "E_ACCESSORY_10": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10; break;
				case                                   "E_ACCESSORY_11": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11; break;
				case                                   "E_ACCESSORY_12": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12; break;
				case                                   "E_ACCESSORY_13": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13; break;
				case                                   "E_ACCESSORY_14": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14; break;
				case                                   "E_ACCESSORY_15": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15; break;
				case                                   "E_ACCESSORY_16": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16; break;
				case                                   "E_ACCESSORY_17": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17; break;
				case                                   "E_ACCESSORY_18": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18; break;
				case                 "E_ACCESSORY_EQUIP_DUNGEON_STAR_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3; break;
				case                 "E_ACCESSORY_EQUIP_DUNGEON_STAR_4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4; break;
				case                 "E_ACCESSORY_EQUIP_DUNGEON_STAR_5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5; break;
				case                 "E_ACCESSORY_EQUIP_DUNGEON_STAR_6": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6; break;
				case                 "E_ATTENDANCE_EVENT_3EQUIP": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP; break;
				case                    "E_EVENT_ITEM_TYPE1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1; break;
				case                    "E_EVENT_ITEM_TYPE2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2; break;
				case                    "E_EVENT_ITEM_TYPE3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3; break;
				case                    "E_EVENT_ITEM_TYPE4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4; break;
				case                    "E_EVENT_ITEM_TYPE5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5; break;
				case                         "E_FIRST_11MAP": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP; break;
				case                                  "E_BALL_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_1; break;
				case                                  "E_BALL_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_2; break;
				case                                  "E_BALL_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_3; break;
				case                                  "E_BALL_4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_4; break;
				case                                  "E_BALL_5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_5; break;
				case                                  "E_BALL_6": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_BALL_6; break;
				case                              "E_ARM_RARE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1; break;
				case                              "E_ARM_RARE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2; break;
				case                              "E_ARM_RARE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3; break;
				case                              "E_ARM_RARE_4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4; break;
				case                              "E_ARM_RARE_5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5; break;
				case                              "E_ARM_RARE_6": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6; break;
				case                              "E_WEP_RARE_1": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1; break;
				case                              "E_WEP_RARE_2": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2; break;
				case                              "E_WEP_RARE_3": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3; break;
				case                              "E_WEP_RARE_4": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4; break;
				case                              "E_WEP_RARE_5": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5; break;
				case                              "E_WEP_RARE_6": makingEquipItemData.ItemHolder = E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6; break;
				// The message names E_DROPBOX_ITEMHOLDER and repeats the raw cell text, so a
				// failing row can be found in the sheet by its exact spelling.
				default: if( GetNodeFieldValue(node,"itemHolder", string.Empty ).Length > 0 ) ExceptionLog.LogString( "MakingEquipItemData invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node,"itemHolder", string.Empty ) + System.Environment.NewLine ); break;
			}
			// ItemTemplateId is stored as converted. Nothing here checks it against ItemHolder,
			// ItemEquipSlot or any other sheet.
			makingEquipItemData.ItemTemplateId = GetNodeFieldValue(node,"itemTemplateId", string.Empty ).ToInt32( 0 );
			// The remaining fields are kept as raw strings with string.Empty passed as the
			// default. A missing path, name or description is stored as whatever GetNodeFieldValue
			// returns for it, and the row is not rejected.
			makingEquipItemData.ItemIconPath = GetNodeFieldValue(node,"itemIconPath", string.Empty );
			makingEquipItemData.MakingEquipItemName = GetNodeFieldValue(node,"makingEquipItemName", string.Empty );
			makingEquipItemData.MakingEquipItemDescription = GetNodeFieldValue(node,"makingEquipItemDescription", string.Empty );
			// The override is stored as text only. This method does no parsing or validation of
			// its content.
			makingEquipItemData.MakingEquipItemBasicStatOverride = GetNodeFieldValue(node,"makingEquipItemBasicStatOverride", string.Empty );

			// A repeated id only produces two log lines. The row is not skipped, and execution
			// continues to AddVal below.
			if( mMakingEquipItemDataDictionary.ContainsKey(makingEquipItemData.MakingEquipItemId) )
			{
				ExceptionLog.LogString( "[MakingEquipItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine );
				ExceptionLog.LogString( "makingEquipItemId has duplicated key:" + makingEquipItemData.MakingEquipItemId + System.Environment.NewLine + System.Environment.NewLine );
			}

			// AddVal receives the record even for a duplicate id. Which of two rows with the same
			// id ends up stored depends on AddVal, and later lookups by that id return whatever it
			// kept.
			mMakingEquipItemDataDictionary.AddVal( makingEquipItemData.MakingEquipItemId, makingEquipItemData );
		}
		catch( Exception e ) { ExceptionLog.Log(e); }
	}

	/// <summary>
	/// Looks up the record for an integer id. The result is null when the id was never parsed or
	/// its row was rejected, so callers must check for null.
	/// </summary>
	public MakingEquipItemData GetMakingEquipItemData( int makingEquipItemId )
	{
		// On a miss, TryGetValue sets the out value to null for this reference type, which matches
		// the initialiser. On a hit, it hands back the stored instance itself.
		MakingEquipItemData data = null; mMakingEquipItemDataDictionary.TryGetValue( makingEquipItemId, out data ); return data;
	}

	/// <summary>
	/// Meant for callers that want no null check: a miss returns a new MakingEquipItemData instead
	/// of null.
	/// </summary>
	public MakingEquipItemData GetMakingEquipItemDataOrNotNull( int makingEquipItemId )
	{
		// The fallback instance is created on each call and never added to the dictionary. Two
		// misses give two separate objects, and changes made to one are lost. A caller can tell a
		// miss from a real row only by inspecting fields such as MakingEquipItemId.
		return GetMakingEquipItemData( makingEquipItemId ) ?? new MakingEquipItemData();
	}
		
	/// <summary>
	/// Returns the live dictionary, not a copy. Adding, removing or replacing entries through it
	/// changes what GetMakingEquipItemData and the duplicate check in later parses see.
	/// </summary>
	public Dictionary<int,MakingEquipItemData> GetMakingEquipItemDataDictionary()
	{
		// Because this is the same Dictionary that ParseMakingEquipItemData writes to, enumerating
		// it while a parse adds entries invalidates the enumerator, as with any Dictionary.
		return mMakingEquipItemDataDictionary;
	}

	#endregion
}
