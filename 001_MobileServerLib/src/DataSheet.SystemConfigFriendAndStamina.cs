/*
 * Reads three settings elements from XML, one per parse method, each checking the element name and
 * then copying named fields into the matching settings holder (mFriend, mFriendLeaderHero,
 * mStamina), which a read-only property then exposes. Numeric and boolean fields go through
 * GetNodeFieldValue and ToInt32 or ToBool, each with an inline argument such as 30. Enum fields
 * are matched by upper-cased text against fixed labels. The parse methods share no state with each
 * other, so they can run in any order, but each property only shows what its parse method has
 * written so far.
 */
using System;
using System.Xml;


public partial class DataSheet : SingletonFactory<DataSheet>
{
	public partial class _Tree_SystemConfig // Class
	{
		#region ParsingMethods
		/// <summary>
		/// Fills mFriend from a "Friend" element. Fields are assigned one at a time in source
		/// order, so the catch below can leave the earlier ones updated and the later ones
		/// untouched.
		/// </summary>
		public void ParseFriend(XmlNode node)
		{
			// < 친구 설정 >
			if(node == null || node.Name != "Friend")
			{
				// Any other node, or null, is ignored without logging and without changing
				// mFriend. The name check is an exact, case-sensitive string comparison.
				return;
			}
			// One try block covers every field, so the first exception skips all the remaining
			// assignments in this method.
			try
			{
				// The number passed to ToInt32 differs per field (30, 10, 5, 5, 3 here), so each
				// line carries its own inline value.
				mFriend.MaxFriendsCount = (GetNodeFieldValue(node, "maxFriendsCount", string.Empty).ToInt32(30));
				mFriend.MaxBestFriendsCount = (GetNodeFieldValue(node, "maxBestFriendsCount", string.Empty).ToInt32(10));
				mFriend.DummyFriendsCount = (GetNodeFieldValue(node, "dummyFriendsCount", string.Empty).ToInt32(5));
				mFriend.AllowedDeletionCountResetHourLocal = (GetNodeFieldValue(node, "allowedDeletionCountResetHourLocal", string.Empty).ToInt32(5));
				mFriend.AllowedDeletionCountOneDay = (GetNodeFieldValue(node, "allowedDeletionCountOneDay", string.Empty).ToInt32(3));
				mFriend.ImmeidateFriendAcceptOnDummyFriends = (GetNodeFieldValue(node, "immeidateFriendAcceptOnDummyFriends", string.Empty).ToBool(false));
				// The text is upper-cased before matching, so "erT_hero" becomes "ERT_HERO" and
				// selects E_RES_TYPE.ERT_HERO.
				switch(GetNodeFieldValue(node, "friendPresentRewardResType", string.Empty).ToUpper())
				{
					case "ERT_NONE":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_NONE;
						break;
					case "ERT_HERO":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_HERO;
						break;
					case "ERT_EQUIPITEM":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_EQUIPITEM;
						break;
					case "ERT_STACKITEM":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_STACKITEM;
						break;
					case "ERT_DROPBOX":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_DROPBOX;
						break;
					case "ERT_DROPBOX_HEROHOLDER":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
						break;
					case "ERT_DROPBOX_EQUIPITEMHOLDER":
						mFriend.FriendPresentRewardResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
						break;
					// On an unmatched value, nothing is assigned and FriendPresentRewardResType
					// keeps its previous value. An empty string is left alone without a log entry,
					// while "ERT_FOO" logs "Friend.friendPresentRewardResType invalid colType:
					// E_RES_TYPE : ERT_FOO".
					default:
						if (GetNodeFieldValue(node, "friendPresentRewardResType", string.Empty).Length > 0) {
							// The log re-reads the raw field instead of the upper-cased text, so
							// the message shows the spelling found in the XML.
							ExceptionLog.LogString("Friend.friendPresentRewardResType invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "friendPresentRewardResType", string.Empty) + System.Environment.NewLine);
						}
						break;
				}
				mFriend.FriendPresentRewardTemplateId = (GetNodeFieldValue(node, "friendPresentRewardTemplateId", string.Empty).ToInt32(0));
				// Uses the same upper-case match as the res type above, here against
				// E_DROPBOX_REWARDTYPE labels, and unknown text again leaves the field unchanged.
				switch(GetNodeFieldValue(node, "friendPresentRewardType", string.Empty).ToUpper())
				{
					case "EDR_NONE":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_NONE;
						break;
					case "EDR_MONEY":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_MONEY;
						break;
					case "EDR_GEM":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_GEM;
						break;
					case "EDR_STAMINA":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_STAMINA;
						break;
					case "EDR_SPIRIT":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_SPIRIT;
						break;
					case "EDR_ITEM":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM;
						break;
					case "EDR_HERO":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_HERO;
						break;
					case "EDR_ITEM_HOLDER":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_ITEM_HOLDER;
						break;
					case "EDR_HERO_HOLDER":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_HOLDER;
						break;
					case "EDR_RAIDTICKET":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_RAIDTICKET;
						break;
					case "EDR_PARTICLE":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_PARTICLE;
						break;
					case "EDR_PVPTICKET":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_PVPTICKET;
						break;
					case "EDR_EQUIP_DUNGEON_TICKET":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_DUNGEON_TICKET;
						break;
					case "EDR_HERO_EXP_POINT_POTION":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_HERO_EXP_POINT_POTION;
						break;
					case "EDR_EQUIP_SLOT_1_MATERIAL":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_1_MATERIAL;
						break;
					case "EDR_EQUIP_SLOT_2_MATERIAL":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_2_MATERIAL;
						break;
					case "EDR_EQUIP_SLOT_3_MATERIAL":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_3_MATERIAL;
						break;
					case "EDR_EQUIP_SLOT_4_MATERIAL":
						mFriend.FriendPresentRewardType = E_DROPBOX_REWARDTYPE.EDR_EQUIP_SLOT_4_MATERIAL;
						break;
					default:
						if (GetNodeFieldValue(node, "friendPresentRewardType", string.Empty).Length > 0) {
							ExceptionLog.LogString("Friend.friendPresentRewardType invalid colType: E_DROPBOX_REWARDTYPE : " + GetNodeFieldValue(node, "friendPresentRewardType", string.Empty) + System.Environment.NewLine);
						}
						break;
				}
				// FriendPresentRewardCount pairs with the res type, template id and reward type
				// parsed above. Each of the four is read on its own, so an invalid value in one
				// does not stop the others.
				mFriend.FriendPresentRewardCount = (GetNodeFieldValue(node, "friendPresentRewardCount", string.Empty).ToInt32(5));
				mFriend.FriendPresentResetLocalHour = (GetNodeFieldValue(node, "friendPresentResetLocalHour", string.Empty).ToInt32(5));
				mFriend.MaxRecvRecommendFriendsCount = (GetNodeFieldValue(node, "maxRecvRecommendFriendsCount", string.Empty).ToInt32(30));
			}
			catch (Exception ex)
			{
				// Only the exception is logged. The method returns normally, so callers cannot
				// tell that parsing stopped part way through.
				ExceptionLog.Log(ex);
			}
		}
		/// <summary>
		/// Returns mFriend as ParseFriend left it. It shows the last successfully assigned values,
		/// even after a partial parse.
		/// </summary>
		public _Tree_Friend Friend
		{
			get {
				return mFriend;
			}
		}
		/// <summary>
		/// Fills mFriendLeaderHero from a "FriendLeaderHero" element, with the same guard, ordering
		/// and catch behaviour as ParseFriend.
		/// </summary>
		public void ParseFriendLeaderHero(XmlNode node)
		{
			// < 친구 대리 진형 팀장 설정 >
			if(node == null || node.Name != "FriendLeaderHero")
			{
				return;
			}
			try
			{
				mFriendLeaderHero.CoolTimeHour = (GetNodeFieldValue(node, "coolTimeHour", string.Empty).ToInt32(24));
				// Unknown text leaves CoolTimeResetPaymentResType unchanged, and it is logged only
				// when the XML text is not empty.
				switch(GetNodeFieldValue(node, "coolTimeResetPaymentResType", string.Empty).ToUpper())
				{
					case "ERT_NONE":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_NONE;
						break;
					case "ERT_HERO":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_HERO;
						break;
					case "ERT_EQUIPITEM":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_EQUIPITEM;
						break;
					case "ERT_STACKITEM":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_STACKITEM;
						break;
					case "ERT_DROPBOX":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_DROPBOX;
						break;
					case "ERT_DROPBOX_HEROHOLDER":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_DROPBOX_HEROHOLDER;
						break;
					case "ERT_DROPBOX_EQUIPITEMHOLDER":
						mFriendLeaderHero.CoolTimeResetPaymentResType = E_RES_TYPE.ERT_DROPBOX_EQUIPITEMHOLDER;
						break;
					default:
						if (GetNodeFieldValue(node, "coolTimeResetPaymentResType", string.Empty).Length > 0) {
							ExceptionLog.LogString("FriendLeaderHero.coolTimeResetPaymentResType invalid colType: E_RES_TYPE : " + GetNodeFieldValue(node, "coolTimeResetPaymentResType", string.Empty) + System.Environment.NewLine);
						}
						break;
				}
				mFriendLeaderHero.CoolTimeResetPaymentResTemplateId = (GetNodeFieldValue(node, "coolTimeResetPaymentResTemplateId", string.Empty).ToInt32(0));
				// Matches against E_PAYMENT labels. A value such as "payment_gem" matches
				// PAYMENT_GEM after upper-casing.
				switch(GetNodeFieldValue(node, "coolTimeResetPayment", string.Empty).ToUpper())
				{
					case "PAYMENT_NONE":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_NONE;
						break;
					case "PAYMENT_REAL_MONEY":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_REAL_MONEY;
						break;
					case "PAYMENT_GEM":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_GEM;
						break;
					case "PAYMENT_GAME_MONEY":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_GAME_MONEY;
						break;
					case "PAYMENT_SPIRIT":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_SPIRIT;
						break;
					case "PAYMENT_STAR_PARTICLE":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_STAR_PARTICLE;
						break;
					case "PAYMENT_EQUIP_SLOT_1_MATERIAL":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_EQUIP_SLOT_1_MATERIAL;
						break;
					case "PAYMENT_EQUIP_SLOT_2_MATERIAL":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_EQUIP_SLOT_2_MATERIAL;
						break;
					case "PAYMENT_EQUIP_SLOT_3_MATERIAL":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_EQUIP_SLOT_3_MATERIAL;
						break;
					case "PAYMENT_EQUIP_SLOT_4_MATERIAL":
						mFriendLeaderHero.CoolTimeResetPayment = E_PAYMENT.PAYMENT_EQUIP_SLOT_4_MATERIAL;
						break;
					default:
						if (GetNodeFieldValue(node, "coolTimeResetPayment", string.Empty).Length > 0) {
							ExceptionLog.LogString("FriendLeaderHero.coolTimeResetPayment invalid colType: E_PAYMENT : " + GetNodeFieldValue(node, "coolTimeResetPayment", string.Empty) + System.Environment.NewLine);
						}
						break;
				}
				// CoolTimeResetPrice is read independently of CoolTimeResetPayment, so a bad
				// payment label still lets the price be set.
				mFriendLeaderHero.CoolTimeResetPrice = (GetNodeFieldValue(node, "coolTimeResetPrice", string.Empty).ToInt32(12));
				mFriendLeaderHero.SpiritRewardRecommendFriend = (GetNodeFieldValue(node, "spiritRewardRecommendFriend", string.Empty).ToInt32(5));
				mFriendLeaderHero.SpiritRewardFriend = (GetNodeFieldValue(node, "spiritRewardFriend", string.Empty).ToInt32(10));
				// This is the last field. An exception raised by any earlier line skips it, so it
				// keeps its prior value.
				mFriendLeaderHero.EnableAutoFriendSelectClearedMapId = (GetNodeFieldValue(node, "enableAutoFriendSelectClearedMapId", string.Empty).ToInt32(20));
			}
			catch (Exception ex)
			{
				ExceptionLog.Log(ex);
			}
		}
		/// <summary>
		/// Exposes mFriendLeaderHero as last written by ParseFriendLeaderHero.
		/// </summary>
		public _Tree_FriendLeaderHero FriendLeaderHero
		{
			get {
				return mFriendLeaderHero;
			}
		}
		/// <summary>
		/// Fills mStamina from a "Stamina" element. A null or differently named node leaves it
		/// unchanged.
		/// </summary>
		public void ParseStamina(XmlNode node)
		{
			// < 스태미나 설정 >
			if(node == null || node.Name != "Stamina")
			{
				return;
			}
			try
			{
				// Two fields are read in order, so an exception on the first also skips
				// StaminaUpPerRank.
				mStamina.NeedSecondsForOneStamina = (GetNodeFieldValue(node, "needSecondsForOneStamina", string.Empty).ToInt32(600));
				mStamina.StaminaUpPerRank = (GetNodeFieldValue(node, "staminaUpPerRank", string.Empty).ToInt32(1));
			}
			catch (Exception ex)
			{
				ExceptionLog.Log(ex);
			}
		}
		/// <summary>
		/// Exposes mStamina as last written by ParseStamina.
		/// </summary>
		public _Tree_Stamina Stamina
		{
			get {
				return mStamina;
			}
		}
		#endregion
	}
}
