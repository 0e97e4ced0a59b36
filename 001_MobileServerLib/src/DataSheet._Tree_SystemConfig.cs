/*
 * Reads one settings section per call from a system-configuration XML tree into backing objects
 * that the class holds, and exposes each object through a read-only property. Each Parse method
 * accepts a node only if its Name matches that section's name exactly. It pulls named fields with
 * GetNodeFieldValue and converts them with typed helpers such as ToInt32, ToInt64, ToFloat or
 * ToBool, each given its own default. The backing fields are the only shared state: a later parse
 * of the same section overwrites them, and a property read before its section is parsed returns
 * whatever the field already held. Failures are logged and swallowed, never rethrown to the
 * caller.
 */
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	public partial class _Tree_SystemConfig
	{
		/** 360设置 */
		public void Parse_360(XmlNode node)
		{
			// string.Equals on two strings compares ordinally and case-sensitively, so only a node
			// named exactly "_360" gets through. A null or mismatched node returns before anything
			// is touched, which leaves m_360 as it was and lets a caller offer every child node to
			// every parser without filtering first.
			if (node == null || !string.Equals(node.Name, "_360"))
				return;

		    // The try covers only the field reads. An exception from the lookup or a conversion is
		    // logged and absorbed, so the method has no return value or exception for the caller
		    // to check.
		    try
		    {
                // No conversion is applied here, so the stored URL is exactly the text the lookup
                // returns, with an empty string as the fallback handed to it.
                m_360.PayCallbackUrl = GetNodeFieldValue(node, "payCallbackUrl", string.Empty);
            }
            catch (System.Exception ex)
            {
                // Logging ends the method normally, so the caller gets no signal that the URL was
                // not updated.
                ExceptionLog.Log(ex);
            }
        }

		/// <summary>
		/// The getter returns the backing field directly, so it reflects the latest successful
		/// Parse_360 call or whatever the field held before any parse.
		/// </summary>
		public _Tree__360 _360		{			get { return this.m_360; }		}

		/** UC设置 */
		public void ParseUC(XmlNode node)
		{
			// This is the same gate as the other sections: only a node named exactly "UC", in that
			// case, proceeds.
			if (node == null || !string.Equals(node.Name, "UC"))
				return;

		    try
		    {
                mUC.PayCallbackUrl = GetNodeFieldValue(node, "payCallbackUrl", string.Empty);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_UC UC		{			get { return this.mUC; }		}

		/** 最大值配置 */
		public void ParseMaxAmount(XmlNode node)
		{
			// Five limits are read in order. Each lookup result goes through ToInt32 with its own
			// default: 10000000 for the three user totals and smaller values for the per-battle
			// caps.
			if (node == null || !string.Equals(node.Name, "MaxAmount"))
				return;

		    try
		    {
                mMaxAmount.UserGemMaxAmount = GetNodeFieldValue(node, "userGemMaxAmount", string.Empty).ToInt32(10000000);
                mMaxAmount.UserGameMoneyMaxAmount = GetNodeFieldValue(node, "userGameMoneyMaxAmount", string.Empty).ToInt32(10000000);
                mMaxAmount.UserTokenMaxAmount = GetNodeFieldValue(node, "userTokenMaxAmount", string.Empty).ToInt32(10000000);
                // The per-battle caps differ in scale from the user totals. The defaults handed to
                // ToInt32 are 1000000 for damage points and 100000 for stolen money.
                mMaxAmount.DamagePointMaxPerBattle = GetNodeFieldValue(node, "damagePointMaxPerBattle", string.Empty).ToInt32(1000000);
                mMaxAmount.StealMoneyMaxPerBattle = GetNodeFieldValue(node, "stealMoneyMaxPerBattle", string.Empty).ToInt32(100000);
            }
            catch (System.Exception ex)
            {
                // The five assignments run in sequence with no rollback. An exception on the
                // fourth field leaves the first three updated and the last two at their earlier
                // values.
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_MaxAmount MaxAmount		{			get { return this.mMaxAmount; }		}

		/** 装备强化配置 */
		public void ParseItemEnchantConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "ItemEnchantConfig"))
				return;

		    try
		    {
                // The per-star defaults handed to ToInt32 rise in pairs: 5 for stars 1 and 2, 7
                // for stars 3 and 4, and 10 for stars 5 and 6.
                mItemEnchantConfig.Star1ItemMaxEnchantNo = GetNodeFieldValue(node, "star1ItemMaxEnchantNo", string.Empty).ToInt32(5);
                mItemEnchantConfig.Star2ItemMaxEnchantNo = GetNodeFieldValue(node, "star2ItemMaxEnchantNo", string.Empty).ToInt32(5);
                mItemEnchantConfig.Star3ItemMaxEnchantNo = GetNodeFieldValue(node, "star3ItemMaxEnchantNo", string.Empty).ToInt32(7);
                mItemEnchantConfig.Star4ItemMaxEnchantNo = GetNodeFieldValue(node, "star4ItemMaxEnchantNo", string.Empty).ToInt32(7);
                mItemEnchantConfig.Star5ItemMaxEnchantNo = GetNodeFieldValue(node, "star5ItemMaxEnchantNo", string.Empty).ToInt32(10);
                mItemEnchantConfig.Star6ItemMaxEnchantNo = GetNodeFieldValue(node, "star6ItemMaxEnchantNo", string.Empty).ToInt32(10);
                // The five stat thresholds default to 2, 4, 6, 8 and 10. Nothing here checks that
                // configured values stay ascending or stay within the star maximums read above.
                mItemEnchantConfig.ItemStat1EnchantNo = GetNodeFieldValue(node, "itemStat1EnchantNo", string.Empty).ToInt32(2);
                mItemEnchantConfig.ItemStat2EnchantNo = GetNodeFieldValue(node, "itemStat2EnchantNo", string.Empty).ToInt32(4);
                mItemEnchantConfig.ItemStat3EnchantNo = GetNodeFieldValue(node, "itemStat3EnchantNo", string.Empty).ToInt32(6);
                mItemEnchantConfig.ItemStat4EnchantNo = GetNodeFieldValue(node, "itemStat4EnchantNo", string.Empty).ToInt32(8);
                mItemEnchantConfig.ItemStat5EnchantNo = GetNodeFieldValue(node, "itemStat5EnchantNo", string.Empty).ToInt32(10);
                // This value is read as an integer with a default of 10. No scaling or range check
                // happens here, so a configured 150 is stored as 150.
                mItemEnchantConfig.EnchantedItemAddPointPercentage = GetNodeFieldValue(node, "enchantedItemAddPointPercentage", string.Empty).ToInt32(10);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_ItemEnchantConfig ItemEnchantConfig		{			get { return this.mItemEnchantConfig; }		}

		/** 小米推送配置 */
		public void ParseXiaomi(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "Xiaomi"))
				return;

		    try
		    {
                // Here the fallback "testTopic" goes to the lookup itself, not to a conversion. A
                // missing field therefore yields that text instead of an empty string.
                mXiaomi.BroadcastPushTopic = GetNodeFieldValue(node, "broadcastPushTopic", "testTopic");
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_Xiaomi Xiaomi		{			get { return this.mXiaomi; }		}

		/// <summary>
		/// Reads three text fields into mNineOne with empty-string fallbacks and no conversion. The
		/// TongBuTui, ITools and KuaiYong parsers below repeat this same shape.
		/// </summary>
		public void ParseNineOne(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "NineOne"))
				return;

		    try
		    {
                mNineOne.AppId = GetNodeFieldValue(node, "appId", string.Empty);
                mNineOne.AppKey = GetNodeFieldValue(node, "appKey", string.Empty);
                mNineOne.BundleIdentifier = GetNodeFieldValue(node, "bundleIdentifier", string.Empty);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_NineOne NineOne		{			get { return this.mNineOne; }		}

		public void ParsePP(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "PP"))
				return;

		    try
		    {
                // Only in this section is AppId converted with ToInt32, with a default of 0. The
                // three text-based sections keep AppId as a string, so code handling AppId across
                // these sections cannot treat the four alike.
                mPP.AppId = GetNodeFieldValue(node, "appId", string.Empty).ToInt32(0);
                mPP.AppKey = GetNodeFieldValue(node, "appKey", string.Empty);
                mPP.BundleIdentifier = GetNodeFieldValue(node, "bundleIdentifier", string.Empty);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_PP PP		{			get { return this.mPP; }		}

		/// <summary>
		/// This parser has the same three-text-field shape as ParseNineOne, storing into
		/// mTongBuTui, and only accepts a node named exactly "TongBuTui".
		/// </summary>
		public void ParseTongBuTui(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "TongBuTui"))
				return;

		    try
		    {
                mTongBuTui.AppId = GetNodeFieldValue(node, "appId", string.Empty);
                mTongBuTui.AppKey = GetNodeFieldValue(node, "appKey", string.Empty);
                mTongBuTui.BundleIdentifier = GetNodeFieldValue(node, "bundleIdentifier", string.Empty);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_TongBuTui TongBuTui		{			get { return this.mTongBuTui; }		}

		/// <summary>
		/// This parser has the same three-text-field shape, storing into mITools. The name check is
		/// case-sensitive, so a node named "iTools" would be ignored.
		/// </summary>
		public void ParseITools(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "ITools"))
				return;

		    try
		    {
                mITools.AppId = GetNodeFieldValue(node, "appId", string.Empty);
                mITools.AppKey = GetNodeFieldValue(node, "appKey", string.Empty);
                mITools.BundleIdentifier = GetNodeFieldValue(node, "bundleIdentifier", string.Empty);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_ITools ITools		{			get { return this.mITools; }		}

		/// <summary>
		/// This parser has the same three-text-field shape, storing into mKuaiYong, and needs the
		/// node name "KuaiYong" exactly.
		/// </summary>
		public void ParseKuaiYong(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "KuaiYong"))
				return;

		    try
		    {
                mKuaiYong.AppId = GetNodeFieldValue(node, "appId", string.Empty);
                mKuaiYong.AppKey = GetNodeFieldValue(node, "appKey", string.Empty);
                mKuaiYong.BundleIdentifier = GetNodeFieldValue(node, "bundleIdentifier", string.Empty);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_KuaiYong KuaiYong		{			get { return this.mKuaiYong; }		}

		/** 觉醒(进化)所需粒子数 */
		public void ParseEvolveNeedParticle(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "EvolveNeedParticle"))
				return;

		    try
		    {
                // The defaults handed to ToInt32 rise with the star tier: 150, 210, 245, 410 and
                // 805. Each default is the fallback for its own tier only.
                mEvolveNeedParticle.EvolveFrom1Star = GetNodeFieldValue(node, "evolveFrom1Star", string.Empty).ToInt32(150);
                mEvolveNeedParticle.EvolveFrom2Star = GetNodeFieldValue(node, "evolveFrom2Star", string.Empty).ToInt32(210);
                mEvolveNeedParticle.EvolveFrom3Star = GetNodeFieldValue(node, "evolveFrom3Star", string.Empty).ToInt32(245);
                mEvolveNeedParticle.EvolveFrom4Star = GetNodeFieldValue(node, "evolveFrom4Star", string.Empty).ToInt32(410);
                mEvolveNeedParticle.EvolveFrom5Star = GetNodeFieldValue(node, "evolveFrom5Star", string.Empty).ToInt32(805);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_EvolveNeedParticle EvolveNeedParticle		{			get { return this.mEvolveNeedParticle; }		}

		public void ParseEvolveStartHeroLevel(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "EvolveStartHeroLevel"))
				return;

		    try
		    {
                // These defaults are ten times the star number, from 10 for one star up to 50 for
                // five. They are read separately from the particle counts in the previous section,
                // and no link between the two is checked.
                mEvolveStartHeroLevel.EvolveFrom1Star = GetNodeFieldValue(node, "evolveFrom1Star", string.Empty).ToInt32(10);
                mEvolveStartHeroLevel.EvolveFrom2Star = GetNodeFieldValue(node, "evolveFrom2Star", string.Empty).ToInt32(20);
                mEvolveStartHeroLevel.EvolveFrom3Star = GetNodeFieldValue(node, "evolveFrom3Star", string.Empty).ToInt32(30);
                mEvolveStartHeroLevel.EvolveFrom4Star = GetNodeFieldValue(node, "evolveFrom4Star", string.Empty).ToInt32(40);
                mEvolveStartHeroLevel.EvolveFrom5Star = GetNodeFieldValue(node, "evolveFrom5Star", string.Empty).ToInt32(50);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_EvolveStartHeroLevel EvolveStartHeroLevel		{			get { return this.mEvolveStartHeroLevel; }		}

		/** 是否完成进化后自动添加至牌组里 */
		public void ParseEvolveAddDeckConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "EvolveAddDeckConfig"))
				return;

		    try
		    {
                // ToBool is handed false, so the flag stays off unless the XML supplies a value
                // that ToBool turns into true.
                mEvolveAddDeckConfig.AddDeck = GetNodeFieldValue(node, "addDeck", string.Empty).ToBool(false);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_EvolveAddDeckConfig EvolveAddDeckConfig		{			get { return this.mEvolveAddDeckConfig; }		}

		public void ParseEvolveDirectConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "EvolveDirectConfig"))
				return;

		    try
		    {
                // A single template id is read, with 30000 handed to ToInt32 as its default.
                mEvolveDirectConfig.StarHeroTemplateId = GetNodeFieldValue(node, "starHeroTemplateId", string.Empty).ToInt32(30000);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_EvolveDirectConfig EvolveDirectConfig		{			get { return this.mEvolveDirectConfig; }		}

		public void ParseFirstCache(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "FirstCache"))
				return;

		    try
		    {
                // This is the only field in this file read with ToInt64, so NearDays holds a
                // 64-bit value with a default of 30.
                mFirstCache.NearDays = GetNodeFieldValue(node, "nearDays", string.Empty).ToInt64(30);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_FirstCache FirstCache		{			get { return this.mFirstCache; }		}

		public void ParseRaid(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "Raid"))
				return;

		    try
		    {
                // Both raid fields default to 3 and are read independently. The code does not
                // relate the count to the score.
                mRaid.NeedClearCount = GetNodeFieldValue(node, "needClearCount", string.Empty).ToInt32(3);
                mRaid.NeedClearScore = GetNodeFieldValue(node, "needClearScore", string.Empty).ToInt32(3);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_Raid Raid		{			get { return this.mRaid; }		}

		public void ParseCancelGoodBad(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "CancelGoodBad"))
				return;

		    try
		    {
                // This follows the same boolean pattern as the deck flag, with a default of false.
                mCancelGoodBad.BuffAsGood = GetNodeFieldValue(node, "buffAsGood", string.Empty).ToBool(false);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_CancelGoodBad CancelGoodBad		{			get { return this.mCancelGoodBad; }		}

		public void ParseHealIgnoreGoodBad(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "HealIgnoreGoodBad"))
				return;

		    try
		    {
                // The value is read as a float with a default of 0.6f. No clamp to the range 0 to
                // 1 is applied here.
                mHealIgnoreGoodBad.IgnoreHPRatio = GetNodeFieldValue(node, "ignoreHPRatio", string.Empty).ToFloat(0.6f);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_HealIgnoreGoodBad HealIgnoreGoodBad		{			get { return this.mHealIgnoreGoodBad; }		}

		/** 重置数据 */
		public void ParseShopLeftCountConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "ShopLeftCountConfig"))
				return;

		    try
		    {
                // This section, DailyClearMapCountConfig and ShopPayMoney each read a
                // resetLocalHour field with the same default of 5. Each one stores into its own
                // object, so editing one section's XML leaves the other two unchanged.
                mShopLeftCountConfig.ResetLocalHour = GetNodeFieldValue(node, "resetLocalHour", string.Empty).ToInt32(5);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_ShopLeftCountConfig ShopLeftCountConfig		{			get { return this.mShopLeftCountConfig; }		}

		/** 重置数据 */
		public void ParseDailyClearMapCountConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "DailyClearMapCountConfig"))
				return;

		    try
		    {
                mDailyClearMapCountConfig.ResetLocalHour = GetNodeFieldValue(node, "resetLocalHour", string.Empty).ToInt32(5);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_DailyClearMapCountConfig DailyClearMapCountConfig		{			get { return this.mDailyClearMapCountConfig; }		}

		public void ParseNickName(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "NickName"))
				return;

		    try
		    {
                // The minimum and maximum lengths default to 1 and 16. There is no check that the
                // minimum is below the maximum, so a swapped pair is stored as given.
                mNickName.MinNickNameLen = GetNodeFieldValue(node, "minNickNameLen", string.Empty).ToInt32(1);
                mNickName.MaxNickNameLen = GetNodeFieldValue(node, "maxNickNameLen", string.Empty).ToInt32(16);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_NickName NickName		{			get { return this.mNickName; }		}

		/** 重置数据 */
		public void ParseShopPayMoney(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "ShopPayMoney"))
				return;

		    try
		    {
                mShopPayMoney.ResetLocalHour = GetNodeFieldValue(node, "resetLocalHour", string.Empty).ToInt32(5);
                // This is the only boolean in this file with a true default, so the bonus flag is
                // on unless the XML supplies a value that ToBool turns into false.
                mShopPayMoney.FirstPayMoneyBonusAmount = GetNodeFieldValue(node, "firstPayMoneyBonusAmount", string.Empty).ToBool(true);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_ShopPayMoney ShopPayMoney		{			get { return this.mShopPayMoney; }		}

		/** 重置数据 */
		public void ParseShopRenewalConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "ShopRenewalConfig"))
				return;

		    try
		    {
                // The renewal shop id defaults to 900, followed by five reset hours, each read
                // independently.
                mShopRenewalConfig.RenewalShopId = GetNodeFieldValue(node, "renewalShopId", string.Empty).ToInt32(900);
                mShopRenewalConfig.ResetLocalHour1 = GetNodeFieldValue(node, "resetLocalHour1", string.Empty).ToInt32(11);
                mShopRenewalConfig.ResetLocalHour2 = GetNodeFieldValue(node, "resetLocalHour2", string.Empty).ToInt32(20);
                // The last three hours share the default 0. If the XML lists only resetLocalHour1
                // and resetLocalHour2, hours three to five all end up as 0.
                mShopRenewalConfig.ResetLocalHour3 = GetNodeFieldValue(node, "resetLocalHour3", string.Empty).ToInt32(0);
                mShopRenewalConfig.ResetLocalHour4 = GetNodeFieldValue(node, "resetLocalHour4", string.Empty).ToInt32(0);
                mShopRenewalConfig.ResetLocalHour5 = GetNodeFieldValue(node, "resetLocalHour5", string.Empty).ToInt32(0);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_ShopRenewalConfig ShopRenewalConfig		{			get { return this.mShopRenewalConfig; }		}

		public void ParseShopSubscription(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "ShopSubscription"))
				return;

		    try
		    {
                // A single integer is read, with a default of 3 handed to ToInt32.
                mShopSubscription.SubscriptionRenewalRemainDays = GetNodeFieldValue(node, "subscriptionRenewalRemainDays", string.Empty).ToInt32(3);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_ShopSubscription ShopSubscription		{			get { return this.mShopSubscription; }		}

		public void ParseVipConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "VipConfig"))
				return;

		    try
		    {
                // The VIP level cap is read with a default of 10. Any integer the XML supplies is
                // stored without a range check.
                mVipConfig.VipMaxLevel = GetNodeFieldValue(node, "vipMaxLevel", string.Empty).ToInt32(10);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_VipConfig VipConfig		{			get { return this.mVipConfig; }		}

		public void ParseDailyQuestConfig(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "DailyQuestConfig"))
				return;

		    try
		    {
                // The raw field is upper-cased before the switch, so "e_arin_smile" and
                // "E_Arin_Smile" both reach the "E_ARIN_SMILE" case. Apart from case, the text
                // must match a label letter for letter. ToUpper without a culture argument uses
                // the current culture's casing rules.
                switch (GetNodeFieldValue(node, "dailyQuestAllCompleteNpcLook", string.Empty).ToUpper())
                {
                    // Each case assigns the enum member with the same name. Nothing is assigned
                    // before the switch, so DailyQuestAllCompleteNpcLook keeps its previous value
                    // unless some case matches.
                    case "NONE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.NONE; break;
                    case "E_ARIN_ANGRY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_ANGRY; break;
                    case "E_ARIN_BIG_SMILE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_BIG_SMILE; break;
                    case "E_ARIN_DECIDE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_DECIDE; break;
                    case "E_ARIN_DEFAULT": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_DEFAULT; break;
                    case "E_ARIN_HELP": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_HELP; break;
                    case "E_ARIN_SMILE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_SMILE; break;
                    case "E_ARIN_SUPRISE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_SUPRISE; break;
                    case "E_ARIN_TEASE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_TEASE; break;
                    case "E_ARIN_CRY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_CRY; break;
                    case "E_ARIN_WORRY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_ARIN_WORRY; break;
                    case "E_CATHERINE_ANGRY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_ANGRY; break;
                    case "E_CATHERINE_BIG_SMILE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_BIG_SMILE; break;
                    case "E_CATHERINE_NORMAL": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_NORMAL; break;
                    case "E_CATHERINE_DEFAULT": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_DEFAULT; break;
                    case "E_CATHERINE_SMILE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_SMILE; break;
                    case "E_CATHERINE_TEASE": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_TEASE; break;
                    case "E_CATHERINE_WORRY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_CATHERINE_WORRY; break;
                    case "E_POPORI_CRY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_POPORI_CRY; break;
                    case "E_POPORI_DEFAULT": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_POPORI_DEFAULT; break;
                    case "E_POPORI_UGLY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_POPORI_UGLY; break;
                    case "E_POPORI_SAD": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_POPORI_SAD; break;
                    case "E_POPORI_HAPPY": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_POPORI_HAPPY; break;
                    case "E_MINISTER_BEFORE_DEFAULT": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_DEFAULT; break;
                    case "E_MINISTER_BEFORE_EVIL": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_EVIL; break;
                    case "E_MINISTER_AFTER_DEFAULT": mDailyQuestConfig.DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_MINISTER_AFTER_DEFAULT; break;
                    // An unmatched value leaves the field unchanged. An empty result, which the
                    // empty-string fallback gives, is skipped without logging. Any other text, for
                    // example "E_ARIN_HAPPY", is logged as a string naming the section, the field
                    // and the bad value, and the method returns normally. The field is looked up
                    // twice more here just to build that check and message.
                    default: if (GetNodeFieldValue(node, "dailyQuestAllCompleteNpcLook", string.Empty).Length > 0) ExceptionLog.LogString("DailyQuestConfig.dailyQuestAllCompleteNpcLook invalid colType: E_NPC_LOOK_AND_SOUND : " + GetNodeFieldValue(node, "dailyQuestAllCompleteNpcLook", string.Empty) + System.Environment.NewLine); break;                }
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		public _Tree_DailyQuestConfig DailyQuestConfig		{			get { return this.mDailyQuestConfig; }		}

		/** 特权商品 */
		public void ParseSpecialShopProduct(XmlNode node)
		{
			if (node == null || !string.Equals(node.Name, "SpecialShopProduct"))
				return;

		    try
		    {
                // Two shop ids are read independently, with defaults of 62 and 700 handed to
                // ToInt32.
                mSpecialShopProduct.ResetEquipDungeonDailyClearMapCountShopId = GetNodeFieldValue(node, "resetEquipDungeonDailyClearMapCountShopId", string.Empty).ToInt32(62);
                mSpecialShopProduct.ResetTowerDailyClearCountShopId = GetNodeFieldValue(node, "resetTowerDailyClearCountShopId", string.Empty).ToInt32(700);
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Log(ex);
            }
        }

		/// <summary>
		/// Like every getter in this file, this returns the backing object as the latest parse left
		/// it. Reading it before ParseSpecialShopProduct has run gives whatever mSpecialShopProduct
		/// held beforehand.
		/// </summary>
		public _Tree_SpecialShopProduct SpecialShopProduct		{			get { return this.mSpecialShopProduct; }		}

	}
}
