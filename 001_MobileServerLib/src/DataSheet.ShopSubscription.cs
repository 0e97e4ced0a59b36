public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// Builds one ShopSubscription entry from a single XML element and stores it in
	/// mShopSubscriptionDictionary under its numeric id. Each field is read by name with
	/// GetNodeFieldValue, which is given an empty string as its fallback text. Integer fields go
	/// through ExtensionHelper.ToInt32, and enum fields are matched by upper-cased text in separate
	/// switches. Only a null node, a wrong element name or an empty id stop the method early. Bad
	/// enum text is logged and parsing goes on, and any exception is logged and swallowed, so the
	/// caller never sees a failure.
	/// </summary>
	public void ParseShopSubscription(System.Xml.XmlNode node)
	{
		// Both rejections return quietly, with no log line and no dictionary change, so a caller
		// that passes every child of a larger document can rely on other elements being skipped.
		// The name test is case-sensitive: an element named "shopSubscription" is ignored.
		if (node == null || node.Name != "ShopSubscription")
		{
			return;
		}
		// Everything from the id read to the dictionary insert sits inside this try, so an
		// exception anywhere aborts only this node. Because the insert is the last step, a node
		// that throws before it leaves no entry behind.
		try
		{
			// The id is the key of the dictionary, so it is read first and checked before any
			// other work is done.
			string nodeFieldValue = GetNodeFieldValue(node, "shopSubscriptionId", string.Empty);
			// The left operand is the length of a fixed literal and is always true, so the test
			// comes down to whether the id text is empty. A missing or empty shopSubscriptionId
			// returns without a log message and without creating an entry.
			if ("shopSubscriptionId".Length > 0 && nodeFieldValue.Length < 1)
			{
				return;
			}
			// The object is created only once the id is known to be non-empty, and it is filled
			// field by field before being inserted at the end.
			DataSheet.ShopSubscription shopSubscription = new DataSheet.ShopSubscription();
			// The id text is fetched again rather than reusing nodeFieldValue. Both calls read the
			// same field, so this converts the same text, with 0 as the second argument to
			// ToInt32.
			shopSubscription.ShopSubscriptionId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "shopSubscriptionId", string.Empty), 0);
			string nodeFieldValue2 = GetNodeFieldValue(node, "rewardResType", string.Empty);
			// Upper-casing makes the match ignore the case of the sheet text, so "ert_hero",
			// "Ert_Hero" and "ERT_HERO" all reach the ERT_HERO case. The original text is kept in
			// nodeFieldValue2 for the error message.
			string text = nodeFieldValue2.ToUpper();
			// Cases compare whole strings exactly after upper-casing, so surrounding spaces or
			// extra characters, as in " ERT_HERO", miss every case and go to default.
			switch (text)
			{
			// Explicit "ERT_NONE" text sets the field, while an empty rewardResType goes to the
			// default branch and leaves the field as the new object had it.
			case "ERT_NONE":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_NONE;
				break;
			case "ERT_HERO":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_HERO;
				break;
			case "ERT_EQUIPITEM":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_EQUIPITEM;
				break;
			case "ERT_STACKITEM":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_STACKITEM;
				break;
			case "ERT_DROPBOX":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_DROPBOX;
				break;
			case "ERT_DROPBOX_HEROHOLDER":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
				break;
			case "ERT_DROPBOX_EQUIPITEMHOLDER":
				shopSubscription.RewardResType = DataSheet.E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
				break;
			// Unknown text leaves RewardResType unchanged and does not stop parsing, and only
			// non-empty text is logged, so an absent column is silent. For example, "ERT_HEROES"
			// upper-cases to itself, matches no case, and logs "ShopSubscription invalid colType:
			// E_RES_TYPE : ERT_HEROES" before parsing moves on to rewardType.
			default:
				if (nodeFieldValue2.Length > 0)
				{
					// The message appends the raw text and a newline, so each bad value gets its
					// own line in the log. The upper-cased copy in text is used only for matching.
					ExceptionLog.LogString("ShopSubscription invalid colType: E_RES_TYPE : " + nodeFieldValue2 + global::System.Environment.NewLine);
				}
				break;
			}
			// Same pattern as rewardResType: fetch, upper-case, match against the
			// E_DROPBOX_REWARDTYPE names, and keep the raw text for logging.
			string nodeFieldValue3 = GetNodeFieldValue(node, "rewardType", string.Empty);
			string text2 = nodeFieldValue3.ToUpper();
			// The case list is a fixed set of names, so any reward type text not spelled out
			// below, whatever the enum may hold, goes to default and is logged as invalid.
			switch (text2)
			{
			// As with ERT_NONE, "EDR_NONE" is set explicitly, whereas empty text falls to the
			// default branch without logging.
			case "EDR_NONE":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_NONE;
				break;
			case "EDR_MONEY":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_MONEY;
				break;
			case "EDR_GEM":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_GEM;
				break;
			case "EDR_STAMINA":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_STAMINA;
				break;
			case "EDR_SPIRIT":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
				break;
			case "EDR_ITEM":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_ITEM;
				break;
			case "EDR_HERO":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_HERO;
				break;
			case "EDR_ITEM_HOLDER":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
				break;
			case "EDR_HERO_HOLDER":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
				break;
			case "EDR_RAIDTICKET":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
				break;
			case "EDR_PARTICLE":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
				break;
			case "EDR_PVPTICKET":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
				break;
			case "EDR_EQUIP_DUNGEON_TICKET":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
				break;
			case "EDR_HERO_EXP_POINT_POTION":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
				break;
			case "EDR_EQUIP_SLOT_1_MATERIAL":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
				break;
			case "EDR_EQUIP_SLOT_2_MATERIAL":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
				break;
			case "EDR_EQUIP_SLOT_3_MATERIAL":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
				break;
			case "EDR_EQUIP_SLOT_4_MATERIAL":
				shopSubscription.RewardType = DataSheet.E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
				break;
			// An unmatched reward type is logged with its original casing and leaves RewardType
			// unchanged. The rest of the node is still parsed and stored.
			default:
				if (nodeFieldValue3.Length > 0)
				{
					ExceptionLog.LogString("ShopSubscription invalid colType: E_DROPBOX_REWARDTYPE : " + nodeFieldValue3 + global::System.Environment.NewLine);
				}
				break;
			}
			// rewardTemplateId is a plain integer with no range check here, so a zero or negative
			// value from the sheet is stored as converted.
			shopSubscription.RewardTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardTemplateId", string.Empty), 0);
			// This is the only conversion in the method that passes 1 rather than 0 as the second
			// argument to ToInt32, so RewardAmount is converted differently from every other
			// integer field read here.
			shopSubscription.RewardAmount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardAmount", string.Empty), 1);
			// itemHolder goes through the same fetch, upper-case and match steps as the fields
			// above, against the E_DROPBOX_ITEMHOLDER names.
			string nodeFieldValue4 = GetNodeFieldValue(node, "itemHolder", string.Empty);
			string text3 = nodeFieldValue4.ToUpper();
			// Each case sets only ItemHolder, and the order of the cases does not matter because
			// every label is a distinct string.
			switch (text3)
			{
			// "ITEM_NONE" is matched explicitly, whereas an empty itemHolder goes to the default
			// branch and leaves ItemHolder unchanged without a log line.
			case "ITEM_NONE":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.ITEM_NONE;
				break;
			case "E_ITEM_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1;
				break;
			case "E_ITEM_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2;
				break;
			case "E_ITEM_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3;
				break;
			case "E_ITEM_4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4;
				break;
			case "E_ITEM_5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5;
				break;
			case "E_ITEM_6":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6;
				break;
			case "E_ITEM_1_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_1;
				break;
			case "E_ITEM_2_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_1;
				break;
			case "E_ITEM_3_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_1;
				break;
			case "E_ITEM_4_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_1;
				break;
			case "E_ITEM_5_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_1;
				break;
			case "E_ITEM_6_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_1;
				break;
			case "E_ITEM_1_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_2;
				break;
			case "E_ITEM_2_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_2;
				break;
			case "E_ITEM_3_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_2;
				break;
			case "E_ITEM_4_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_2;
				break;
			case "E_ITEM_5_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_2;
				break;
			case "E_ITEM_6_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_2;
				break;
			case "E_ITEM_1_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_1_GRADE_3;
				break;
			case "E_ITEM_2_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_2_GRADE_3;
				break;
			case "E_ITEM_3_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_3_GRADE_3;
				break;
			case "E_ITEM_4_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_4_GRADE_3;
				break;
			case "E_ITEM_5_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_5_GRADE_3;
				break;
			case "E_ITEM_6_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_6_GRADE_3;
				break;
			case "E_ITEM_7":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_7;
				break;
			case "E_ITEM_8":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_8;
				break;
			case "E_ITEM_9":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_9;
				break;
			case "E_ITEM_10":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_10;
				break;
			case "E_ITEM_11":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11;
				break;
			case "E_ITEM_12":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12;
				break;
			case "E_ITEM_13":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13;
				break;
			case "E_ITEM_14":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14;
				break;
			case "E_ITEM_15":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15;
				break;
			case "E_ITEM_16":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16;
				break;
			case "E_ITEM_11_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_1;
				break;
			case "E_ITEM_12_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_1;
				break;
			case "E_ITEM_13_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_1;
				break;
			case "E_ITEM_14_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_1;
				break;
			case "E_ITEM_15_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_1;
				break;
			case "E_ITEM_16_GRADE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_1;
				break;
			case "E_ITEM_11_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_2;
				break;
			case "E_ITEM_12_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_2;
				break;
			case "E_ITEM_13_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_2;
				break;
			case "E_ITEM_14_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_2;
				break;
			case "E_ITEM_15_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_2;
				break;
			case "E_ITEM_16_GRADE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_2;
				break;
			case "E_ITEM_11_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_11_GRADE_3;
				break;
			case "E_ITEM_12_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_12_GRADE_3;
				break;
			case "E_ITEM_13_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_13_GRADE_3;
				break;
			case "E_ITEM_14_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_14_GRADE_3;
				break;
			case "E_ITEM_15_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_15_GRADE_3;
				break;
			case "E_ITEM_16_GRADE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_16_GRADE_3;
				break;
			case "E_ITEM_17":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_17;
				break;
			case "E_ITEM_18":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_18;
				break;
			case "E_ITEM_19":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_19;
				break;
			case "E_ITEM_20":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_20;
				break;
			case "E_ITEM_21":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_21;
				break;
			case "E_ITEM_22":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_22;
				break;
			case "E_ITEM_23":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_23;
				break;
			case "E_ITEM_24":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_24;
				break;
			case "E_ITEM_25":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_25;
				break;
			case "E_ITEM_26":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_26;
				break;
			case "E_ITEM_27":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_27;
				break;
			case "E_ITEM_28":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_28;
				break;
			case "E_ITEM_29":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_29;
				break;
			case "E_ITEM_30":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ITEM_30;
				break;
			case "E_BUY_NORMAL_ITEM":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_NORMAL_ITEM;
				break;
			case "E_BUY_RARE_ITEM":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BUY_RARE_ITEM;
				break;
			case "E_ACCESSORY_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_1;
				break;
			case "E_ACCESSORY_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_2;
				break;
			case "E_ACCESSORY_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_3;
				break;
			case "E_ACCESSORY_4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_4;
				break;
			case "E_ACCESSORY_5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_5;
				break;
			case "E_ACCESSORY_6":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_6;
				break;
			case "E_ACCESSORY_7":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_7;
				break;
			case "E_ACCESSORY_8":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_8;
				break;
			case "E_ACCESSORY_9":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_9;
				break;
			case "E_ACCESSORY_10":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_10;
				break;
			case "E_ACCESSORY_11":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_11;
				break;
			case "E_ACCESSORY_12":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_12;
				break;
			case "E_ACCESSORY_13":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_13;
				break;
			case "E_ACCESSORY_14":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_14;
				break;
			case "E_ACCESSORY_15":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_15;
				break;
			case "E_ACCESSORY_16":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_16;
				break;
			case "E_ACCESSORY_17":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_17;
				break;
			case "E_ACCESSORY_18":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_18;
				break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_3;
				break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_4;
				break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_5;
				break;
			case "E_ACCESSORY_EQUIP_DUNGEON_STAR_6":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ACCESSORY_EQUIP_DUNGEON_STAR_6;
				break;
			case "E_ATTENDANCE_EVENT_3EQUIP":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ATTENDANCE_EVENT_3EQUIP;
				break;
			case "E_EVENT_ITEM_TYPE1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE1;
				break;
			case "E_EVENT_ITEM_TYPE2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE2;
				break;
			case "E_EVENT_ITEM_TYPE3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE3;
				break;
			case "E_EVENT_ITEM_TYPE4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE4;
				break;
			case "E_EVENT_ITEM_TYPE5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_EVENT_ITEM_TYPE5;
				break;
			// The same text, "E_FIRST_11MAP", is also accepted by the heroHolder switch below.
			// Each switch maps it to its own enum type, so one text value can set ItemHolder and
			// HeroHolder independently.
			case "E_FIRST_11MAP":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_FIRST_11MAP;
				break;
			case "E_BALL_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_1;
				break;
			case "E_BALL_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_2;
				break;
			case "E_BALL_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_3;
				break;
			case "E_BALL_4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_4;
				break;
			case "E_BALL_5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_5;
				break;
			case "E_BALL_6":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_BALL_6;
				break;
			case "E_ARM_RARE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_1;
				break;
			case "E_ARM_RARE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_2;
				break;
			case "E_ARM_RARE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_3;
				break;
			case "E_ARM_RARE_4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_4;
				break;
			case "E_ARM_RARE_5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_5;
				break;
			case "E_ARM_RARE_6":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_ARM_RARE_6;
				break;
			case "E_WEP_RARE_1":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_1;
				break;
			case "E_WEP_RARE_2":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_2;
				break;
			case "E_WEP_RARE_3":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_3;
				break;
			case "E_WEP_RARE_4":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_4;
				break;
			case "E_WEP_RARE_5":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_5;
				break;
			case "E_WEP_RARE_6":
				shopSubscription.ItemHolder = DataSheet.E_DROPBOX_ITEMHOLDER.E_WEP_RARE_6;
				break;
			// Unmatched itemHolder text is logged with its original casing and leaves ItemHolder
			// unchanged. The hero holder and the remaining fields are still read.
			default:
				if (nodeFieldValue4.Length > 0)
				{
					ExceptionLog.LogString("ShopSubscription invalid colType: E_DROPBOX_ITEMHOLDER : " + nodeFieldValue4 + global::System.Environment.NewLine);
				}
				break;
			}
			// heroHolder is matched against the E_DROPBOX_HEROHOLDER names by the same steps. It
			// is read whatever RewardResType or RewardType were set to, so no field here depends
			// on another.
			string nodeFieldValue5 = GetNodeFieldValue(node, "heroHolder", string.Empty);
			string text4 = nodeFieldValue5.ToUpper();
			switch (text4)
			{
			// "HERO_NONE" sets the field explicitly, while an empty heroHolder reaches the default
			// branch without logging.
			case "HERO_NONE":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.HERO_NONE;
				break;
			case "E_BUY_AFFIRMATIVE":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_AFFIRMATIVE;
				break;
			case "E_BUY_NORMAL_HERO":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_NORMAL_HERO;
				break;
			case "E_BUY_RARE_HERO":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_BUY_RARE_HERO;
				break;
			case "E_MERGE_TO_STAR2":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR2;
				break;
			case "E_MERGE_TO_STAR3":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR3;
				break;
			case "E_MERGE_TO_STAR4":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR4;
				break;
			case "E_MERGE_TO_STAR5":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR5;
				break;
			case "E_MERGE_TO_STAR6":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_MERGE_TO_STAR6;
				break;
			case "E_SPIRIT_STAR3":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR3;
				break;
			case "E_SPIRIT_STAR4":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR4;
				break;
			case "E_SPIRIT_STAR5":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR5;
				break;
			case "E_SPIRIT_STAR6":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_SPIRIT_STAR6;
				break;
			case "E_HERO_13":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_13;
				break;
			case "E_HERO_14":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_14;
				break;
			case "E_HERO_15":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_15;
				break;
			case "E_HERO_16":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_16;
				break;
			case "E_HERO_17":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_17;
				break;
			case "E_HERO_18":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_18;
				break;
			case "E_HERO_19":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_19;
				break;
			case "E_HERO_20":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_HERO_20;
				break;
			case "E_ATTENDANCE_EVENT_3HERO":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_3HERO;
				break;
			case "E_ATTENDANCE_EVENT_4HERO":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_ATTENDANCE_EVENT_4HERO;
				break;
			case "E_LUCKYHEROGACHA_GOOD":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_LUCKYHEROGACHA_GOOD;
				break;
			case "E_EVENT_HERO_TYPE1":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE1;
				break;
			case "E_EVENT_HERO_TYPE2":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE2;
				break;
			case "E_EVENT_HERO_TYPE3":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE3;
				break;
			case "E_EVENT_HERO_TYPE4":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE4;
				break;
			case "E_EVENT_HERO_TYPE5":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_EVENT_HERO_TYPE5;
				break;
			// Of all the hero holder labels, this is the only one that also appears in the item
			// holder switch. Here it sets the hero holder enum's member of that name.
			case "E_FIRST_11MAP":
				shopSubscription.HeroHolder = DataSheet.E_DROPBOX_HEROHOLDER.E_FIRST_11MAP;
				break;
			// Unmatched heroHolder text is logged and HeroHolder is left unchanged, but the entry
			// is still stored.
			default:
				if (nodeFieldValue5.Length > 0)
				{
					ExceptionLog.LogString("ShopSubscription invalid colType: E_DROPBOX_HEROHOLDER : " + nodeFieldValue5 + global::System.Environment.NewLine);
				}
				break;
			}
			// SubscriptionDays is the last field read. Like the other integers, it is stored with
			// no range check, so 0 or a negative number passes through.
			shopSubscription.SubscriptionDays = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "subscriptionDays", string.Empty), 0);
			// A duplicate id is reported in the exception log as two messages, but nothing
			// returns, so control still reaches AddVal with the second entry. What becomes of the
			// earlier entry for that id is decided by AddVal.
			if (this.mShopSubscriptionDictionary.ContainsKey(shopSubscription.ShopSubscriptionId))
			{
				ExceptionLog.LogString("[ShopSubscription] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + global::System.Environment.NewLine);
				// string.Concat over an object array turns the integer id into text. With two
				// nodes both carrying id 5, the second logs "shopSubscriptionId has duplicated
				// key:5" followed by two newlines, leaving a blank line before later log output.
				ExceptionLog.LogString(string.Concat(new object[]
				{
					"shopSubscriptionId has duplicated key:",
					shopSubscription.ShopSubscriptionId,
					global::System.Environment.NewLine,
					global::System.Environment.NewLine
				}));
			}
			// The insert is the last step, so the entry only becomes visible once every field has
			// been assigned. The third argument passed to AddVal is null.
			this.mShopSubscriptionDictionary.AddVal(shopSubscription.ShopSubscriptionId, shopSubscription, null);
		}
		catch (global::System.Exception ex)
		{
			// The exception is logged and swallowed, and the method returns normally. A caller
			// looping over many nodes therefore continues with the next one and cannot tell from
			// this call that parsing failed.
			ExceptionLog.Log(ex);
		}
	}
}
