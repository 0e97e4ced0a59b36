/*
 * Builds one Shop record from a single XML element and files it in mShopDictionary under its
 * integer shopId. ParseShop first rejects null input, elements not named Shop, and rows with a
 * blank shopId. It then fills the record column by column: plain strings are stored as read,
 * numbers and flags go through ExtensionHelper converters with an explicit fallback argument, and
 * enum columns are upper-cased and matched against fixed case lists. Unknown enum text is written
 * to ExceptionLog but does not stop the row. The record reaches the shared dictionary only at the
 * last step, and any exception before that step is logged and the row is dropped.
 */
using UnityEngine;
using System;

//=====================================================================================
#region [Datasheets]

public partial class DataSheet : SingletonFactory<DataSheet>
{
    /// <summary>
    /// Index : shopId
    /// </summary>
    public void ParseShop(System.Xml.XmlNode node)
    {
		// The element name test uses string inequality, which is ordinal and case-sensitive, so an
		// element named shop or SHOP is skipped just like a null node. Both cases return without
		// any log entry, so a caller that passes the wrong element sees nothing in ExceptionLog.
		if ((null == node) || (node.Name != "Shop"))
			return;

		// Everything from the shopId check to the dictionary insert sits in one try block. If any
		// helper call or conversion throws, control jumps to the catch below before the insert is
		// reached, so a half-filled Shop is never stored; only the exception is logged.
		try
		{
			{
				// The raw shopId text is read here only to test that it is present; the numeric
				// conversion happens later from a second read of the same column. The inner braces
				// limit __curString to this check.
				string __curString = GetNodeFieldValue(node, "shopId", String.Empty);
				// The left operand compares the length of a string literal, which is six
				// characters, so it is always true and the test reduces to whether shopId came
				// back empty. An empty shopId returns silently with no log line. A non-empty but
				// non-numeric shopId passes here and is left to the converter below. Blank values
				// in any other column never end the row this way.
				if ("shopId".Length > 0 && __curString.Length < 1)
					return;
			}

			// A new Shop is built on every call, so no state carries from one row to the next. Any
			// field that none of the steps below assigns keeps whatever a freshly constructed Shop
			// holds.
			Shop frame = new Shop();
			
			// ShopId becomes the dictionary key at the end of the method. The text is converted
			// with 0 as the fallback argument, so a row whose shopId reads 1001 is filed under
			// 1001. Rows whose shopId text the converter cannot read may end up sharing the same
			// key and trip the duplicate check below.
			frame.ShopId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "shopId", String.Empty), 0);
			// LinkFreeShopId is stored as a plain integer. Nothing here checks that it names a
			// shop already in the dictionary, and because rows are parsed one call at a time, the
			// linked row may not have been read yet.
			frame.LinkFreeShopId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "linkFreeShopId", String.Empty), 0);
			// Text columns such as ShopName and ShopDescription are stored exactly as
			// GetNodeFieldValue returns them, with String.Empty passed as the default. Unlike the
			// enum columns, they are not upper-cased, so their case is kept.
			frame.ShopName = GetNodeFieldValue(node, "shopName", String.Empty);
			frame.ShopDescription = GetNodeFieldValue(node, "shopDescription", String.Empty);
			// ModLuckyHeroGacha is converted with false as the fallback argument. How text other
			// than a plain true or false is read is left to ToBool.
			frame.ModLuckyHeroGacha = ExtensionHelper.ToBool(GetNodeFieldValue(node, "modLuckyHeroGacha", String.Empty), false);
			frame.ShopIconSpriteName = GetNodeFieldValue(node, "shopIconSpriteName", String.Empty);
			
			// Each enum column follows one pattern: the text is read, upper-cased, and compared
			// against literal case labels that repeat the enum member names. Upper-casing makes
			// the match ignore case in the sheet, so tab_gem, Tab_Gem and TAB_GEM all select
			// E_SHOP_TAB.TAB_GEM. The method does no trimming of its own, so surrounding spaces
			// that reach this switch stop the text from matching any label. Adding a member to
			// E_SHOP_TAB needs a matching case here, or the value is only logged.
			switch(GetNodeFieldValue(node, "tab", String.Empty).ToUpper())
            {
                case "TAB_NONE"					: frame.Tab = DataSheet.E_SHOP_TAB.TAB_NONE;						break;
				// The label must stay spelled TAB_FUNTIONAL, as the enum member is. A sheet cell
				// spelled any other way lands in the default branch and is logged.
				case "TAB_FUNTIONAL"			: frame.Tab = DataSheet.E_SHOP_TAB.TAB_FUNTIONAL;				break;
				case "TAB_GEM"					: frame.Tab = DataSheet.E_SHOP_TAB.TAB_GEM;						break;				
				case "TAB_HERO_ITEM"			: frame.Tab = DataSheet.E_SHOP_TAB.TAB_HERO_ITEM;				break;
				case "TAB_NORMAL_HERO_ITEM"		: frame.Tab = DataSheet.E_SHOP_TAB.TAB_NORMAL_HERO_ITEM;			break;
				case "TAB_DAILY_SHOP"			: frame.Tab = DataSheet.E_SHOP_TAB.TAB_DAILY_SHOP;			    break;
                case "TAB_FREE"					: frame.Tab = DataSheet.E_SHOP_TAB.TAB_FREE;						break;
				// The default branch covers two cases. For an empty cell the length test fails and
				// nothing happens, so a blank tab leaves Tab at the new Shop's value without a log
				// line. For unknown non-empty text, one line naming E_SHOP_TAB and the raw value
				// is logged and parsing carries on, so the row is still stored with Tab unset.
				default							: {
					// The column is read again here and once more for the message, so an unknown
					// value costs three reads of the same field. The logged text is the raw cell
					// before upper-casing, which shows the sheet's own spelling.
					if(GetNodeFieldValue(node, "tab", String.Empty).Length > 0)
                    	ExceptionLog.LogString("Shop invalid colType: E_SHOP_TAB : " + GetNodeFieldValue(node, "tab", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// paymentResType and buyResType accept the same E_RES_TYPE labels, from ERT_NONE to
			// ERT_DROPBOX_EQUIPITEMHOLDER. A member added to E_RES_TYPE has to be added to both
			// switches, or it will parse in one column and be logged as invalid in the other.
			switch(GetNodeFieldValue(node, "paymentResType", String.Empty).ToUpper())
            {
                case "ERT_NONE"					: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_NONE;						break;
				case "ERT_HERO"					: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_HERO;						break;
				case "ERT_EQUIPITEM"			: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_EQUIPITEM;				break;
				case "ERT_STACKITEM"			: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_STACKITEM;				break;
				case "ERT_DROPBOX"				: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_DROPBOX;					break;
				case "ERT_DROPBOX_HEROHOLDER"	: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;		break;				
				case "ERT_DROPBOX_EQUIPITEMHOLDER"	: frame.PaymentResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;	break;			
								
				// The log message names the enum, not the column, and the buyResType branch writes
				// the identical prefix. To find the offending column from the log, compare the
				// quoted value with both cells of the row.
				default							: {
					if(GetNodeFieldValue(node, "paymentResType", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "paymentResType", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// PaymentResTemplateId is read independently of PaymentResType. This method does not
			// check that the id fits the resource type chosen above or that it is non-zero.
			frame.PaymentResTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "paymentResTemplateId", String.Empty), 0);
			
			// The payment column maps onto E_PAYMENT with the same upper-case match, so
			// payment_gem becomes PAYMENT_GEM. Each of the four equipment slot material labels
			// needs its own case.
			switch(GetNodeFieldValue(node, "payment", String.Empty).ToUpper())
            {
                case "PAYMENT_NONE"				: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_NONE;					break;
				case "PAYMENT_REAL_MONEY"		: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_REAL_MONEY;			break;
				case "PAYMENT_GEM"				: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_GEM;					break;
				case "PAYMENT_GAME_MONEY"		: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_GAME_MONEY;			break;
				case "PAYMENT_SPIRIT"			: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_SPIRIT;				break;
				case "PAYMENT_STAR_PARTICLE"	: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_STAR_PARTICLE;			break;
				case "PAYMENT_EQUIP_SLOT_1_MATERIAL"	: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_EQUIP_SLOT_1_MATERIAL;			break;
                case "PAYMENT_EQUIP_SLOT_2_MATERIAL"	: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_EQUIP_SLOT_2_MATERIAL;			break;
				case "PAYMENT_EQUIP_SLOT_3_MATERIAL"	: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_EQUIP_SLOT_3_MATERIAL;			break;
				case "PAYMENT_EQUIP_SLOT_4_MATERIAL"	: frame.Payment = DataSheet.E_PAYMENT.PAYMENT_EQUIP_SLOT_4_MATERIAL;			break;
				// Unknown payment text logs one E_PAYMENT line and leaves Payment unset on a row
				// that is still stored.
				default							: {
					if(GetNodeFieldValue(node, "payment", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_PAYMENT : " + GetNodeFieldValue(node, "payment", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// Price, AddPricePoint and RepeatBuyPrice are converted with 0 as the fallback
			// argument. The method does not relate them to each other or to Payment, so a row with
			// price 0 and a real payment kind is accepted as it stands.
			frame.Price = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "price", String.Empty), 0);
			frame.AddPricePoint = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "addPricePoint", String.Empty), 0);
			// PriceDisplayStr is kept as raw text and is never derived from Price, so the two can
			// differ if the sheet gives them different values.
			frame.PriceDisplayStr = GetNodeFieldValue(node, "priceDisplayStr", String.Empty);
			frame.RepeatBuyPrice = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "repeatBuyPrice", String.Empty), 0);

			// This switch repeats the E_RES_TYPE case list of paymentResType but writes
			// BuyResType. Keep the two lists identical whenever E_RES_TYPE changes.
			switch(GetNodeFieldValue(node, "buyResType", String.Empty).ToUpper())
            {
                case "ERT_NONE"					: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_NONE;						break;
				case "ERT_HERO"					: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_HERO;						break;
				case "ERT_EQUIPITEM"			: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_EQUIPITEM;				break;
				case "ERT_STACKITEM"			: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_STACKITEM;				break;
				case "ERT_DROPBOX"				: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_DROPBOX;					break;
				case "ERT_DROPBOX_HEROHOLDER"	: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;		break;				
				case "ERT_DROPBOX_EQUIPITEMHOLDER"	: frame.BuyResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;	break;			
								
				// Logged with the same E_RES_TYPE prefix as the paymentResType branch, so only the
				// quoted value tells the two apart.
				default							: {
					if(GetNodeFieldValue(node, "buyResType", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "buyResType", String.Empty) + Environment.NewLine);
				} break;
            }

			// BuyResTemplateId, like PaymentResTemplateId, is stored without any check against the
			// resource type parsed just above.
			frame.BuyResTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "buyResTemplateId", String.Empty), 0);

			// buyWhat maps onto E_BUY_WHAT. Its labels have no E_ prefix, so buy_normal_item
			// becomes BUY_NORMAL_ITEM. The similar values in buyWhichItem and buyWhichHero below
			// carry the prefix, so a value copied between those columns without changing the
			// prefix falls into a default branch.
			switch(GetNodeFieldValue(node, "buyWhat", String.Empty).ToUpper())
            {
                case "BUY_MONEY"				: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_MONEY;					break;
				case "BUY_GEM"					: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_GEM;						break;
				case "BUY_STAMINA"				: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_STAMINA;					break;
				case "BUY_NORMAL_HERO"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_NORMAL_HERO;				break;
				case "BUY_RARE_HERO"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_RARE_HERO;				break;
				case "BUY_NORMAL_ITEM"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_NORMAL_ITEM;				break;
				case "BUY_RARE_ITEM"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_RARE_ITEM;				break;
				case "BUY_PVP_TICKET"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_PVP_TICKET;				break;
				case "BUY_STAR_PARTICLE"		: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_STAR_PARTICLE;			break;
				case "BUY_RAID_TICKET"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_RAID_TICKET;				break;
				case "BUY_EQUIP_DUNGEON_TICKET"	: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_EQUIP_DUNGEON_TICKET;	break;
				case "BUY_HERO_EXP_POINT"		: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_HERO_EXP_POINT;			break;
				case "BUY_SPIRIT"				: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_SPIRIT;					break;
				case "BUY_DROPBOX"				: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_DROPBOX;					break;
                case "BUY_ITEM_TOKEN_1"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_1;			    break;
                case "BUY_ITEM_TOKEN_2"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_2;			    break;
                case "BUY_ITEM_TOKEN_3"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_3;			    break;
                case "BUY_ITEM_TOKEN_4"			: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_ITEM_TOKEN_4;			    break;
				case "BUY_DAILY_CLEAR_COUNT_RESET"	: frame.BuyWhat = DataSheet.E_BUY_WHAT.BUY_DAILY_CLEAR_COUNT_RESET; break;
				// Unknown buyWhat text is logged with the E_BUY_WHAT name, and BuyWhat stays at
				// the new Shop's value.
				default							: {
					if(GetNodeFieldValue(node, "buyWhat", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_BUY_WHAT : " + GetNodeFieldValue(node, "buyWhat", String.Empty) + Environment.NewLine);
				} break;
            }

			// BackPriceSprite is stored as raw text, like the icon sprite name read earlier.
			frame.BackPriceSprite = GetNodeFieldValue(node, "backPriceSprite", String.Empty);
			// RareLottery uses false as its fallback argument, matching ModLuckyHeroGacha.
			frame.RareLottery = ExtensionHelper.ToBool(GetNodeFieldValue(node, "rareLottery", String.Empty), false);

			// The three quantity columns are converted with 0 as the fallback. Nothing here adds
			// AdditionalBuyHowMany or AdditionalFirstPayBuyHowMany to BuyHowMany, so this method
			// leaves them as three separate numbers.
			frame.BuyHowMany = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "buyHowMany", String.Empty), 0);
			frame.AdditionalBuyHowMany = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "additionalBuyHowMany", String.Empty), 0);
			frame.AdditionalFirstPayBuyHowMany = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "additionalFirstPayBuyHowMany", String.Empty), 0);
			// BuyWhichDropBoxId and its Bonus twin are plain integer ids with 0 as the fallback.
			// They are neither looked up nor checked here.
			frame.BuyWhichDropBoxId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "buyWhichDropBoxId", String.Empty), 0);
			frame.BuyWhichDropBoxIdBonus = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "buyWhichDropBoxIdBonus", String.Empty), 0);
			
			// buyWhichItem and buyWhichItemBonus use the same long E_DROPBOX_ITEMHOLDER case list,
			// one writing BuyWhichItem and the other BuyWhichItemBonus. Each label appears once
			// per switch. A member added to the enum has to be added to both lists, or one column
			// will accept it while the other logs it as invalid.
			switch(GetNodeFieldValue(node, "buyWhichItem", String.Empty).ToUpper())
            {
                case "ITEM_NONE"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.ITEM_NONE;			break;
				case "E_ITEM_1"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1;			break;
				case "E_ITEM_2"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2;			break;
				case "E_ITEM_3"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3;			break;
				case "E_ITEM_4"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4;			break;
				case "E_ITEM_5"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5;			break;
				case "E_ITEM_6"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6;			break;				
				case "E_ITEM_1_GRADE_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;	break;
				case "E_ITEM_2_GRADE_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;	break;
				case "E_ITEM_3_GRADE_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;	break;
				case "E_ITEM_4_GRADE_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;	break;
				case "E_ITEM_5_GRADE_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;	break;
				case "E_ITEM_6_GRADE_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;	break;
				
				case "E_ITEM_1_GRADE_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;	break;
				case "E_ITEM_2_GRADE_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;	break;
				case "E_ITEM_3_GRADE_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;	break;
				case "E_ITEM_4_GRADE_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;	break;
				case "E_ITEM_5_GRADE_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;	break;
				case "E_ITEM_6_GRADE_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;	break;
				
				case "E_ITEM_1_GRADE_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;	break;
				case "E_ITEM_2_GRADE_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;	break;
				case "E_ITEM_3_GRADE_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;	break;
				case "E_ITEM_4_GRADE_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;	break;
				case "E_ITEM_5_GRADE_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;	break;
				case "E_ITEM_6_GRADE_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;	break;
				// The labels are grouped rather than sorted by number: E_ITEM_7 to E_ITEM_10
				// follow the grade groups for items 1 to 6, so search for a label instead of
				// relying on its position.
				case "E_ITEM_7"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_7;	break;
				case "E_ITEM_8"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_8;	break;
				case "E_ITEM_9"					: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_9;	break;
				case "E_ITEM_10"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_10;	break;

				case "E_ITEM_11"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11;	break;
				case "E_ITEM_12"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12;	break;
				case "E_ITEM_13"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13;	break;
				case "E_ITEM_14"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14;	break;
				case "E_ITEM_15"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15;	break;
				case "E_ITEM_16"				: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16;	break;

				case "E_ITEM_11_GRADE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;	break;
				case "E_ITEM_12_GRADE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;	break;
				case "E_ITEM_13_GRADE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;	break;
				case "E_ITEM_14_GRADE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;	break;
				case "E_ITEM_15_GRADE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;	break;
				case "E_ITEM_16_GRADE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;	break;
				
				case "E_ITEM_11_GRADE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;	break;
				case "E_ITEM_12_GRADE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;	break;
				case "E_ITEM_13_GRADE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;	break;
				case "E_ITEM_14_GRADE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;	break;
				case "E_ITEM_15_GRADE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;	break;
				case "E_ITEM_16_GRADE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;	break;
				
				case "E_ITEM_11_GRADE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;	break;
				case "E_ITEM_12_GRADE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;	break;
				case "E_ITEM_13_GRADE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;	break;
				case "E_ITEM_14_GRADE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;	break;
				case "E_ITEM_15_GRADE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;	break;
				case "E_ITEM_16_GRADE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;	break;
				
				case "E_ITEM_17"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_17;	break;
				case "E_ITEM_18"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_18;	break;
				case "E_ITEM_19"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_19;	break;
				case "E_ITEM_20"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_20;	break;
				case "E_ITEM_21"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_21;	break;
				case "E_ITEM_22"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_22;	break;
				case "E_ITEM_23"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_23;	break;
				case "E_ITEM_24"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_24;	break;
				case "E_ITEM_25"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_25;	break;
				case "E_ITEM_26"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_26;	break;
				case "E_ITEM_27"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_27;	break;
				case "E_ITEM_28"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_28;	break;
				case "E_ITEM_29"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_29;	break;
				case "E_ITEM_30"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_30;	break;
		
				// These labels keep the E_ prefix, so a cell here must read E_BUY_NORMAL_ITEM, not
				// the BUY_NORMAL_ITEM used in buyWhat.
				case "E_BUY_NORMAL_ITEM": frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;   break;
				case "E_BUY_RARE_ITEM": frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;		break;

				case "E_ACCESSORY_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;	break;
				case "E_ACCESSORY_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;	break;
				case "E_ACCESSORY_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;	break;
				case "E_ACCESSORY_4"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;	break;
				case "E_ACCESSORY_5"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;	break;
				case "E_ACCESSORY_6"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;	break;
				case "E_ACCESSORY_7"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;	break;
				case "E_ACCESSORY_8"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;	break;
				case "E_ACCESSORY_9"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;	break;
				case "E_ACCESSORY_10"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;	break;
				case "E_ACCESSORY_11"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;	break;
				case "E_ACCESSORY_12"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;	break;
				case "E_ACCESSORY_13"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;	break;
				case "E_ACCESSORY_14"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;	break;
				case "E_ACCESSORY_15"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;	break;
				case "E_ACCESSORY_16"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;	break;
				case "E_ACCESSORY_17"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;	break;
				case "E_ACCESSORY_18"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;	break;
				// The dungeon star labels cover stars 3 to 6 only. Text such as
				// E_ACCESSORY_EQUIP_DUNGEON_STAR_2 has no case and is logged.
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;	break;
				
				case "E_ATTENDANCE_EVENT_3EQUIP"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;		break;	
					
				case "E_EVENT_ITEM_TYPE1"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;		break;	
				case "E_EVENT_ITEM_TYPE2"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;		break;	
				case "E_EVENT_ITEM_TYPE3"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;		break;	
				case "E_EVENT_ITEM_TYPE4"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;		break;	
				case "E_EVENT_ITEM_TYPE5"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;		break;	
				// E_FIRST_11MAP is also a label in the hero switches. Each column converts into
				// its own enum type, so the same text yields an E_DROPBOX_ITEMHOLDER member here
				// and an E_DROPBOX_HEROHOLDER member there.
				case "E_FIRST_11MAP"	: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;		break;	
				
				case "E_BALL_1"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_1;	break;
				case "E_BALL_2"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_2;	break;
				case "E_BALL_3"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_3;	break;
				case "E_BALL_4"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_4;	break;
				case "E_BALL_5"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_5;	break;
				case "E_BALL_6"			: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_6;	break;
				case "E_ARM_RARE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;	break;
				case "E_ARM_RARE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;	break;
				case "E_ARM_RARE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;	break;
				case "E_ARM_RARE_4"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;	break;
				case "E_ARM_RARE_5"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;	break;
				case "E_ARM_RARE_6"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;	break;
				case "E_WEP_RARE_1"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;	break;
				case "E_WEP_RARE_2"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;	break;
				case "E_WEP_RARE_3"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;	break;
				case "E_WEP_RARE_4"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;	break;
				case "E_WEP_RARE_5"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;	break;
				case "E_WEP_RARE_6"		: frame.BuyWhichItem = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;	break;
				
				// Unknown item text logs one E_DROPBOX_ITEMHOLDER line. BuyWhichItem keeps the new
				// Shop's value, and the row is still stored.
				default					: {
					if(GetNodeFieldValue(node, "buyWhichItem", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "buyWhichItem", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// Mirrors the buyWhichItem switch but writes BuyWhichItemBonus. A blank cell leaves
			// the bonus at its default without a log line.
			switch(GetNodeFieldValue(node, "buyWhichItemBonus", String.Empty).ToUpper())
            {
                case "ITEM_NONE"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.ITEM_NONE;			break;
				case "E_ITEM_1"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1;			break;
				case "E_ITEM_2"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2;			break;
				case "E_ITEM_3"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3;			break;
				case "E_ITEM_4"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4;			break;
				case "E_ITEM_5"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5;			break;
				case "E_ITEM_6"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6;			break;				
				case "E_ITEM_1_GRADE_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;	break;
				case "E_ITEM_2_GRADE_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;	break;
				case "E_ITEM_3_GRADE_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;	break;
				case "E_ITEM_4_GRADE_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;	break;
				case "E_ITEM_5_GRADE_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;	break;
				case "E_ITEM_6_GRADE_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;	break;
				
				case "E_ITEM_1_GRADE_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;	break;
				case "E_ITEM_2_GRADE_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;	break;
				case "E_ITEM_3_GRADE_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;	break;
				case "E_ITEM_4_GRADE_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;	break;
				case "E_ITEM_5_GRADE_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;	break;
				case "E_ITEM_6_GRADE_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;	break;
				
				case "E_ITEM_1_GRADE_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;	break;
				case "E_ITEM_2_GRADE_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;	break;
				case "E_ITEM_3_GRADE_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;	break;
				case "E_ITEM_4_GRADE_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;	break;
				case "E_ITEM_5_GRADE_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;	break;
				case "E_ITEM_6_GRADE_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;	break;
				case "E_ITEM_7"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_7;	break;
				case "E_ITEM_8"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_8;	break;
				case "E_ITEM_9"					: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_9;	break;
				case "E_ITEM_10"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_10;	break;

				case "E_ITEM_11"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11;	break;
				case "E_ITEM_12"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12;	break;
				case "E_ITEM_13"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13;	break;
				case "E_ITEM_14"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14;	break;
				case "E_ITEM_15"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15;	break;
				case "E_ITEM_16"				: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16;	break;

				case "E_ITEM_11_GRADE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;	break;
				case "E_ITEM_12_GRADE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;	break;
				case "E_ITEM_13_GRADE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;	break;
				case "E_ITEM_14_GRADE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;	break;
				case "E_ITEM_15_GRADE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;	break;
				case "E_ITEM_16_GRADE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;	break;
				
				case "E_ITEM_11_GRADE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;	break;
				case "E_ITEM_12_GRADE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;	break;
				case "E_ITEM_13_GRADE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;	break;
				case "E_ITEM_14_GRADE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;	break;
				case "E_ITEM_15_GRADE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;	break;
				case "E_ITEM_16_GRADE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;	break;
				
				case "E_ITEM_11_GRADE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;	break;
				case "E_ITEM_12_GRADE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;	break;
				case "E_ITEM_13_GRADE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;	break;
				case "E_ITEM_14_GRADE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;	break;
				case "E_ITEM_15_GRADE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;	break;
				case "E_ITEM_16_GRADE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;	break;
				case "E_ITEM_17"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_17;	break;
				case "E_ITEM_18"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_18;	break;
				case "E_ITEM_19"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_19;	break;
				case "E_ITEM_20"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_20;	break;
				case "E_ITEM_21"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_21;	break;
				case "E_ITEM_22"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_22;	break;
				case "E_ITEM_23"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_23;	break;
				case "E_ITEM_24"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_24;	break;
				case "E_ITEM_25"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_25;	break;
				case "E_ITEM_26"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_26;	break;
				case "E_ITEM_27"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_27;	break;
				case "E_ITEM_28"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_28;	break;
				case "E_ITEM_29"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_29;	break;
				case "E_ITEM_30"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_30;	break;
		
				case "E_BUY_NORMAL_ITEM": frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;   break;
				case "E_BUY_RARE_ITEM": frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;		break;

				case "E_ACCESSORY_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;	break;
				case "E_ACCESSORY_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;	break;
				case "E_ACCESSORY_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;	break;
				case "E_ACCESSORY_4"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;	break;
				case "E_ACCESSORY_5"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;	break;
				case "E_ACCESSORY_6"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;	break;
				case "E_ACCESSORY_7"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;	break;
				case "E_ACCESSORY_8"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;	break;
				case "E_ACCESSORY_9"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;	break;
				case "E_ACCESSORY_10"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;	break;
				case "E_ACCESSORY_11"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;	break;
				case "E_ACCESSORY_12"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;	break;
				case "E_ACCESSORY_13"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;	break;
				case "E_ACCESSORY_14"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;	break;
				case "E_ACCESSORY_15"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;	break;
				case "E_ACCESSORY_16"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;	break;
				case "E_ACCESSORY_17"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;	break;
				case "E_ACCESSORY_18"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;	break;
				case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;	break;
				
				case "E_ATTENDANCE_EVENT_3EQUIP"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;		break;	
				
				case "E_EVENT_ITEM_TYPE1"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;		break;	
				case "E_EVENT_ITEM_TYPE2"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;		break;	
				case "E_EVENT_ITEM_TYPE3"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;		break;	
				case "E_EVENT_ITEM_TYPE4"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;		break;	
				case "E_EVENT_ITEM_TYPE5"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;		break;	
				case "E_FIRST_11MAP"	: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;		break;	
				
				case "E_BALL_1"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_1;	break;
				case "E_BALL_2"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_2;	break;
				case "E_BALL_3"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_3;	break;
				case "E_BALL_4"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_4;	break;
				case "E_BALL_5"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_5;	break;
				case "E_BALL_6"			: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_6;	break;
				case "E_ARM_RARE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;	break;
				case "E_ARM_RARE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;	break;
				case "E_ARM_RARE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;	break;
				case "E_ARM_RARE_4"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;	break;
				case "E_ARM_RARE_5"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;	break;
				case "E_ARM_RARE_6"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;	break;
				case "E_WEP_RARE_1"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;	break;
				case "E_WEP_RARE_2"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;	break;
				case "E_WEP_RARE_3"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;	break;
				case "E_WEP_RARE_4"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;	break;
				case "E_WEP_RARE_5"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;	break;
				case "E_WEP_RARE_6"		: frame.BuyWhichItemBonus = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;	break;
				
				// The message matches the buyWhichItem one word for word apart from the quoted
				// value, so the log does not say which of the two columns held it.
				default					: {
					if(GetNodeFieldValue(node, "buyWhichItemBonus", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_DROPBOX_ITEMHOLDER : " + GetNodeFieldValue(node, "buyWhichItemBonus", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// buyWhichHero maps onto E_DROPBOX_HEROHOLDER with the same upper-case match, so
			// e_merge_to_star3 becomes E_MERGE_TO_STAR3. Its case list is shared with
			// buyWhichHeroBonus, and the two need to change together.
			switch(GetNodeFieldValue(node, "buyWhichHero", String.Empty).ToUpper())
            {
                case "HERO_NONE"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.HERO_NONE;			break;
				case "E_BUY_AFFIRMATIVE"		: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;	break;
				case "E_BUY_NORMAL_HERO"		: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;	break;
				case "E_BUY_RARE_HERO"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;	break;
				case "E_MERGE_TO_STAR2"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;	break;
				case "E_MERGE_TO_STAR3"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;	break;
				case "E_MERGE_TO_STAR4"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;	break;
				case "E_MERGE_TO_STAR5"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;	break;
				case "E_MERGE_TO_STAR6"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;	break;
				case "E_SPIRIT_STAR3"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;		break;
				case "E_SPIRIT_STAR4"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;		break;
				case "E_SPIRIT_STAR5"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;		break;
				case "E_SPIRIT_STAR6"			: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;		break;
				case "E_HERO_13"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_13;			break;
				case "E_HERO_14"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_14;			break;
				case "E_HERO_15"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_15;			break;
				case "E_HERO_16"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_16;			break;
				case "E_HERO_17"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_17;			break;
				case "E_HERO_18"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_18;			break;
				case "E_HERO_19"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_19;			break;
				case "E_HERO_20"				: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_20;			break;
				case "E_ATTENDANCE_EVENT_3HERO" : frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;	break;	
				case "E_ATTENDANCE_EVENT_4HERO"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;	break;	
				// E_LUCKYHEROGACHA_GOOD is just another label here. This method does not tie it to
				// the ModLuckyHeroGacha flag read earlier, so the two columns are set
				// independently.
				case "E_LUCKYHEROGACHA_GOOD" 	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;	break;	
				case "E_EVENT_HERO_TYPE1"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;	break;	
				case "E_EVENT_HERO_TYPE2"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;	break;	
				case "E_EVENT_HERO_TYPE3"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;	break;	
				case "E_EVENT_HERO_TYPE4"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;	break;	
				case "E_EVENT_HERO_TYPE5"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;	break;	
				case "E_FIRST_11MAP"	: frame.BuyWhichHero = DataSheet.E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;	break;	

				// Unknown hero text is logged under E_DROPBOX_HEROHOLDER, and BuyWhichHero stays
				// at the new Shop's value.
				default					: {
					if(GetNodeFieldValue(node, "buyWhichHero", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "buyWhichHero", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// Mirrors the buyWhichHero switch but writes BuyWhichHeroBonus. Both switches must
			// keep the same labels.
			switch(GetNodeFieldValue(node, "buyWhichHeroBonus", String.Empty).ToUpper())
            {
                case "HERO_NONE"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.HERO_NONE;			break;
				case "E_BUY_AFFIRMATIVE"		: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;	break;
				case "E_BUY_NORMAL_HERO"		: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;	break;
				case "E_BUY_RARE_HERO"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;	break;
				case "E_MERGE_TO_STAR2"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;	break;
				case "E_MERGE_TO_STAR3"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;	break;
				case "E_MERGE_TO_STAR4"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;	break;
				case "E_MERGE_TO_STAR5"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;	break;
				case "E_MERGE_TO_STAR6"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;	break;
				case "E_SPIRIT_STAR3"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;		break;
				case "E_SPIRIT_STAR4"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;		break;
				case "E_SPIRIT_STAR5"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;		break;
				case "E_SPIRIT_STAR6"			: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;		break;
				case "E_HERO_13"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_13;			break;
				case "E_HERO_14"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_14;			break;
				case "E_HERO_15"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_15;			break;
				case "E_HERO_16"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_16;			break;
				case "E_HERO_17"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_17;			break;
				case "E_HERO_18"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_18;			break;
				case "E_HERO_19"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_19;			break;
				case "E_HERO_20"				: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_20;			break;		
				case "E_ATTENDANCE_EVENT_3HERO" : frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;	break;	
				case "E_ATTENDANCE_EVENT_4HERO"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;	break;	
				case "E_LUCKYHEROGACHA_GOOD"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;	break;	
				case "E_EVENT_HERO_TYPE1"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;	break;	
				case "E_EVENT_HERO_TYPE2"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;	break;	
				case "E_EVENT_HERO_TYPE3"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;	break;	
				case "E_EVENT_HERO_TYPE4"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;	break;	
				case "E_EVENT_HERO_TYPE5"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;	break;	
				case "E_FIRST_11MAP"	: frame.BuyWhichHeroBonus = DataSheet.E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;	break;
				
				// As with the item bonus, the message text is the same as for the main hero
				// column, apart from the quoted value.
				default					: {
					if(GetNodeFieldValue(node, "buyWhichHeroBonus", String.Empty).Length > 0)
	                    ExceptionLog.LogString("Shop invalid colType: E_DROPBOX_HEROHOLDER : " + GetNodeFieldValue(node, "buyWhichHeroBonus", String.Empty) + Environment.NewLine);
				} break;
            }
			
			// The three item key columns are stored as raw, case-preserved text, one per key
			// column. None of them is required: an absent one takes whatever GetNodeFieldValue
			// returns with String.Empty as its default.
			frame.ItemKeyAndroid = GetNodeFieldValue(node, "itemKeyAndroid", String.Empty);
			frame.ItemKeyIOS = GetNodeFieldValue(node, "itemKeyIOS", String.Empty);
			frame.ItemKeyNineOne = GetNodeFieldValue(node, "itemKeyNineOne", String.Empty);
			// DailyLeftCount and LeftCount pass -1 as the fallback argument, where every other
			// integer column passes 0. If ToInt32 returns its fallback for blank text, a blank
			// cell can be told apart from an explicit 0, so code reading these counts must allow
			// for -1.
			frame.DailyLeftCount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "dailyLeftCount", String.Empty), -1);
			frame.LeftCount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "leftCount", String.Empty), -1);
			// ShopSubscriptionId is a plain integer with a fallback of 0 and is not checked
			// against any other table here.
			frame.ShopSubscriptionId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "shopSubscriptionId", String.Empty), 0);

			// CoolTimeHour is read as a whole number with 0 as the fallback. No unit conversion
			// happens here.
			frame.CoolTimeHour = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "coolTimeHour", String.Empty), 0);

			// The duplicate test runs after the whole row is parsed. It only writes two log lines,
			// a header and one naming the repeated shopId, and does not return, so control still
			// reaches the insert below. What happens to the earlier entry under that key is
			// decided by AddVal.
			if (mShopDictionary.ContainsKey(frame.ShopId))
			{
                ExceptionLog.LogString("[Shop] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("shopId has duplicated key:" + frame.ShopId + Environment.NewLine + Environment.NewLine);
			}
			
			// This insert is the last statement in the try block, so only a row that got through
			// every read and conversion without throwing reaches mShopDictionary. The key is
			// frame.ShopId as converted above.
			ExtensionHelper.AddVal<int, Shop>(mShopDictionary, frame.ShopId, frame, null);
		}
		catch(Exception e) {
			// The exception is logged and swallowed, so ParseShop returns normally. The caller
			// cannot tell from the call itself that the row was dropped; only ExceptionLog records
			// it.
			ExceptionLog.Log(e);
		}
    }
}

#endregion
