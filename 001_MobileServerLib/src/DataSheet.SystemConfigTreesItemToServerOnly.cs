/*
 * Holds game server configuration. Nested serializable classes under _Tree_SystemConfig carry
 * their defaults in field initializers. _Tree_SystemConfigServerOnly owns one instance of each
 * holder it parses. Each ParseX method takes an XmlNode and reads named fields with
 * GetNodeFieldValue, converting numbers and flags through ExtensionHelper with an inline fallback.
 * Any exception is logged and swallowed. The matching property returns the same instance that
 * parsing fills, so readers see parsed values only after the Parse call for that node has run.
 */
using System;
using System.Security.Cryptography;
using System.Xml;


/// <summary>
/// All DataSheets.
/// </summary>
public partial class DataSheet : SingletonFactory<DataSheet>
{
//________________________________________________________________________________
	public partial class _Tree_SystemConfig
	{
		/// <summary>
		/// Holds refine caps and stat thresholds for equipment enchanting. The StarN suffix counts
		/// down from the item's star rating, so Star1 is the 5-star cap and Star6 is the no-star
		/// cap. Caps rise from 5 to 10 as the rating falls. ItemStat1 to ItemStat5 require 2, 4, 6,
		/// 8 and 10 points, each 2 more than the one before.
		/// </summary>
		[Serializable]
		public class _Tree_ItemEnchantConfig
		{
			//5星装备最大精炼等级
			public int Star1ItemMaxEnchantNo=5;
			//4星装备最大精炼等级
			public int Star2ItemMaxEnchantNo=5;
			//3星装备最大精炼等级
			public int Star3ItemMaxEnchantNo=7;
			//2星装备最大精炼等级
			public int Star4ItemMaxEnchantNo=7;
			//1星装备最大精炼等级
			public int Star5ItemMaxEnchantNo=10;
			//无星装备最大精炼等级
			public int Star6ItemMaxEnchantNo=10;
			//第1属性需要强化的点数
			public int ItemStat1EnchantNo=2;
			//第2属性需要强化的点数
			public int ItemStat2EnchantNo=4;
			//第3属性需要强化的点数
			public int ItemStat3EnchantNo=6;
			//第4属性需要强化的点数
			public int ItemStat4EnchantNo=8;
			//第5属性需要强化的点数
			public int ItemStat5EnchantNo=10;
			//被消耗的装备增加技能的百分比
			public int EnchantedItemAddPointPercentage=10;
		}

		//Begin 各渠道参数设置
		[Serializable]
		public class _Tree_Xiaomi
		{
			/// <summary>
			/// Default push topic used when nothing overwrites it.
			/// </summary>
			public String BroadcastPushTopic = "testTopic";
		}

		/// <summary>
		/// Holds credentials for one distribution channel as strings.
		/// </summary>
		[Serializable]
		public class _Tree_NineOne
		{
			public String AppId;
			public String AppKey;
			public String BundleIdentifier;
		}

		/// <summary>
		/// AppId is an Int32 here, unlike the string AppId of the other channel holders, so ParsePP
		/// must convert it.
		/// </summary>
		[Serializable]
		public class _Tree_PP
		{
			public Int32 AppId;
			public String AppKey;
			public String BundleIdentifier;
		}

		/// <summary>
		/// Holds another channel's identifiers as plain strings, with no defaults, so they stay
		/// null until assigned.
		/// </summary>
		[Serializable]
		public class _Tree_TongBuTui
		{
			public String AppId;
			public String AppKey;
			public String BundleIdentifier;
		}

		/// <summary>
		/// Holds another channel's credentials as strings, with no initializers, so they stay null
		/// until set.
		/// </summary>
		[Serializable]
		public class _Tree_ITools
		{
			public String AppId;
			public String AppKey;
			public String BundleIdentifier;
		}

		/// <summary>
		/// Holds credentials for one more channel, also with no initial values.
		/// </summary>
		[Serializable]
		public class _Tree_KuaiYong
		{
			public String AppId;
			public String AppKey;
			public String BundleIdentifier;
		}
		//End 各渠道参数设置

		[Serializable]
		public class _Tree_EvolveNeedParticle
		{
			//5星进化到6星
			public int EvolveFrom1Star = 150;
			//4星进化到5星
			public int EvolveFrom2Star = 210;
			//3星进化到4星
			public int EvolveFrom3Star = 245;
			//2星进化到3星
			public int EvolveFrom4Star = 410;
			//1星进化到2星
			public int EvolveFrom5Star = 805;
		}
		
		/// <summary>
		/// Minimum hero level before each evolution step. It follows the same inverted star
		/// numbering as the particle costs above. EvolveFrom1Star (5 to 6 stars) needs level 10,
		/// and each lower rating needs 10 more levels, up to 50.
		/// </summary>
		[Serializable]
		public class _Tree_EvolveStartHeroLevel
		{
			//5星进化到6星
			public int EvolveFrom1Star = 10;
			//4星进化到5星
			public int EvolveFrom2Star = 20;
			//3星进化到4星
			public int EvolveFrom3Star = 30;
			//2星进化到3星
			public int EvolveFrom4Star = 40;
			//1星进化到2星
			public int EvolveFrom5Star = 50;
		}

		/// <summary>
		/// AddDeck defaults to false because it has no initializer.
		/// </summary>
		[Serializable]
		public class _Tree_EvolveAddDeckConfig
		{
			public bool AddDeck;
		}

		[Serializable]
		public class _Tree_EvolveDirectConfig
		{
			/// <summary>
			/// Template id of a hero used for direct evolution. 30000 is only the initial value.
			/// </summary>
			public int StarHeroTemplateId = 30000;
		}

		/// <summary>
		/// Int64 day window for the raid rule. It defaults to 30 days.
		/// </summary>
		[Serializable]
		public class _Tree_FirstCache
		{
			//扫荡当前章节必须在n天内打过3星才可以（N天后再此扫荡需要重新打3星）
			public Int64 NearDays = 30;
		}

		/// <summary>
		/// Both thresholds default to 3. NeedClearCount counts fights, and NeedClearScore is the
		/// score reference used when a player has no 3-star clear.
		/// </summary>
		[Serializable]
		public class _Tree_Raid
		{
			//扫荡N场战斗（主线、竞技场、军团）后才读取服务器端的N场三星战斗给分
			public Int32 NeedClearCount=3;
			//当玩家一场3星都没打过并结合他上N次战斗情况作为扫荡分数的参考
			public Int32 NeedClearScore = 3;
		}

		/// <summary>
		/// BuffAsGood defaults to false unless configured.
		/// </summary>
		[Serializable]
		public class _Tree_CancelGoodBad
		{
			//把buff视作good
			public bool BuffAsGood;
		}

	    /// <summary>
	    /// Float ratio, defaulting to 0.6, which is 60 percent of the HP to be ignored.
	    /// </summary>
	    [Serializable]
	    public class _Tree_HealIgnoreGoodBad {
	        //恢复的HP不足被忽略的HP百分比
	        public float IgnoreHPRatio = 0.6f;
	    }

		/// <summary>
		/// Hour of local time, 0 to 23, for the daily reset. The default is 5, so the reset happens
		/// at 05:00 local time.
		/// </summary>
		[Serializable]
		public class _Tree_ShopLeftCountConfig
		{
			//左边商店每日重置的时间
			public int   ResetLocalHour = 5;
		}
		
		/// <summary>
		/// Shares the default hour of 5 with the shop reset, so both counters roll over together
		/// unless configured apart.
		/// </summary>
		[Serializable]
		public class _Tree_DailyClearMapCountConfig
		{
			//装备副本可挑战次数每日重置的时间
			public int   ResetLocalHour = 5;
		}

		[Serializable]
		public class _Tree_NickName
		{
			//昵称的最小长度
			public int MinNickNameLen = 1;
			//昵称的最大长度
			public int MaxNickNameLen = 16;
		}

		/// <summary>
		/// FirstPayMoneyBonusAmount defaults to true, which selects the purchase-callback path.
		/// False selects the order-driven account update.
		/// </summary>
		[Serializable]
		public class _Tree_ShopPayMoney
		{
			//付费商店每日重置的时间
			public int   ResetLocalHour = 5;
			//玩家首次点击支付按钮的时候板店铺界面走购物回调获得VIP经验和相应东西(true|yes|1),或者走购物后生成订单在读取订单改动玩家的帐户(false|no|0)
			public bool FirstPayMoneyBonusAmount = true;
		}

		/// <summary>
		/// Up to five daily renewal hours, in local time. Only the first two have initializers.
		/// Slots three to five default to 0, which means midnight, so an unset slot is
		/// indistinguishable from an explicit midnight renewal.
		/// </summary>
		[Serializable]
		public class _Tree_ShopRenewalConfig
		{
			//付费商店每日续期的时间
			public int   ResetLocalHour1 = 11;//十一点续期
			public int   ResetLocalHour2 = 20;//二十点续期
			/// <summary>
			/// An int field without an initializer reads as 0.
			/// </summary>
			public int ResetLocalHour3;//没有设置为0点续期
			public int ResetLocalHour4;//没有设置为0点续期
			public int ResetLocalHour5;//没有设置为0点续期
			//续期的商品ID
			public int RenewalShopId = 900;
		}

		/// <summary>
		/// Integer day count, with a default of 3.
		/// </summary>
		[Serializable]
		public class _Tree_ShopSubscription
		{
			//少于3天的情况下才插入购买订阅广告
			public int SubscriptionRenewalRemainDays = 3;
		}

		/// <summary>
		/// Upper bound for VIP level, defaulting to 10.
		/// </summary>
		[Serializable]
		public class _Tree_VipConfig
		{
			//VIP等级的最大值
			public int VipMaxLevel = 10;
		}

		/// <summary>
		/// The NPC look and sound shown once every daily quest is complete. It defaults to the enum
		/// member named in the initializer.
		/// </summary>
		[Serializable]
		public class _Tree_DailyQuestConfig
		{
			public E_NPC_LOOK_AND_SOUND DailyQuestAllCompleteNpcLook = E_NPC_LOOK_AND_SOUND.E_POPORI_HAPPY;
		}

		/// <summary>
		/// Shop ids whose sales are counted per account to track how many times each reset was
		/// bought.
		/// </summary>
		[Serializable]
		public class _Tree_SpecialShopProduct
		{
			//用此二个商品的售出增加MMDBGameAccount玩家某些字段的购买量从而确定他的购买次数
			public int ResetEquipDungeonDailyClearMapCountShopId = 62;
			/// <summary>
			/// Tower reset shop id. It defaults to 700.
			/// </summary>
			public int ResetTowerDailyClearCountShopId = 700;
		}

		/// <summary>
		/// Template ids for stackable special items. Each defaults to a distinct value spaced by
		/// hundreds, except the 1100 to 1103 slot materials and the 1200 to 1202 reset, renewal and
		/// cooldown items. Code comparing template ids should read these fields, not hard-coded
		/// numbers, because configuration can change them.
		/// </summary>
		[Serializable]
		public class _Tree_SpecialStackItem
		{
			//金币
			public int GoldTemplateId = 100;
			//宝石
			public int GemTemplateId = 200;
			//精魄
			public int SpiritTemplateId = 300;
			//晶石
			public int ParticleTemplateId = 400;
			//体力
			public int StaminaTemplateId = 600;
			//扫荡副本复活体力勋章的数目
			public int RaidTicketTemplateId = 1000;
			//装备副本复活副本体力勋章的数目
			public int EquipDungeonTicketTemplateId = 900;
			//重置竞技场CD复活副本体力勋章的数目
			public int PvpTicketTemplateId = 800;
			//装备孔1的强化材料
			public int EquipSlotMaterial1TemplateId = 1100;
			//装备孔2的强化材料
			public int EquipSlotMaterial2TemplateId = 1101;
			//装备孔3的强化材料
			public int EquipSlotMaterial3TemplateId = 1102;
			//装备孔4的强化材料
			public int EquipSlotMaterial4TemplateId = 1103;
			//重置日常次数的凭证
			public int ResetDailyClearCountTemplateId = 1200;
			//人民币
			public int RealMoneyTemplateId = 1300;
			//重置已扫荡的爬塔楼层
			public int ResetClearedTowerTemplateId = 1400;
			//佣兵副本的通关票个数
			public int HeroPieceDungeonTicketTemplateId = 1500;
			//商店续期
			public int DailyShopRenewalTemplateId = 1201;
			//世界BOSS进入冷却时间重置
			public int WorldBossEnterCoolTimeResetTemplateId = 1202;
		}

		/// <summary>
		/// Reward for an invited player on activation. With the defaults, 100 of template 200 are
		/// granted, which is the same id as GemTemplateId's default, after clearing past tower
		/// level 15.
		/// </summary>
		[Serializable]
		public class _Tree_UserInviteKeyFriend
		{
			/// <summary>
			/// 受邀请者激活处可以获取的特殊物品模板ID
			/// </summary>
			public int InviteeRewardTemplateId = 200;
			/// <summary>
			/// 受邀请者激活处可以获取的特殊物品数量
			/// </summary>
			public int InviteeRewardNum = 100;
			/// <summary>
			/// 受邀请者激活处可以获取的特殊物品必须通关爬塔高于此层数
			/// </summary>
			public int InviteeClearTowerLevel=15;
		}

		/// <summary>
		/// Download page address for a new package, held as a string field.
		/// </summary>
		[Serializable]
		public class _Tree_NewPackageDownLoadURL
		{
			public String Url = "http://game-download.example/newpackagedownload.html";
		}
	}

		//Begin SystemConfigServerOnly.
		[Serializable]
		public partial class _Tree_SystemConfigServerOnly
		{
			//ListenGameClient
			private _Tree_ListenGameClient mListenGameClient = new _Tree_ListenGameClient();

			/// <summary>
			/// Reads the ListenGameClient node. The connection count falls back to 30000 through
			/// the second argument of ToInt32.
			/// </summary>
			public void ParseListenGameClient(System.Xml.XmlNode node)
			{
				// Returns silently on a null node or one with a different name, so a caller may
				// pass any node and only the matching one changes state.
				if (node == null || node.Name != "ListenGameClient")
					return;
				// Any exception is caught so one bad node cannot stop the rest of the
				// configuration from loading. Fields already assigned before the throw keep their
				// new values.
				try
				{
					// String.Empty is the raw default, so the value used for a missing field comes
					// from the fallback given to ToInt32.
					mListenGameClient.ListenGameClientConnections = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenGameClientConnections", String.Empty), 30000);
				}
				catch (System.Exception ex)
				{
					// The exception is only logged, so the holder keeps whatever values it had.
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the live shared instance, not a copy, so callers see later parses and
			/// changes made by other callers.
			/// </summary>
			public _Tree_ListenGameClient ListenGameClient
			{
				get { return mListenGameClient; }
			}

			//ListenPlatformServer
			private _Tree_ListenPlatformServer mListenPlatformServer = new _Tree_ListenPlatformServer();

			/// <summary>
			/// Reads the platform-server listen port, with a fallback of 8191, and two connect
			/// addresses.
			/// </summary>
			public void ParseListenPlatformServer(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "ListenPlatformServer")
					return;
				try
				{
					// The port is parsed as an Int32 with 8191 as the fallback.
					mListenPlatformServer.ListenPlatformServerPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenPlatformServerPort", String.Empty), 8191);
					// A literal address is the fallback when connectServerIP is absent.
					mListenPlatformServer.ConnectServerIP = GetNodeFieldValue(node, "connectServerIP", "10.1.8.4");
					// The internet-facing address has no fallback beyond an empty string.
					mListenPlatformServer.ConnectServerIPInternet = GetNodeFieldValue(node, "connectServerIPInternet", String.Empty);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Same shared-instance getter pattern as the other sections.
			/// </summary>
			public _Tree_ListenPlatformServer ListenPlatformServer
			{
				get { return mListenPlatformServer; }
			}

			//ListenFrontServer
			private _Tree_ListenFrontServer mListenFrontServer = new _Tree_ListenFrontServer();

			/// <summary>
			/// Reads two integers with fallbacks of 50000 connections and port 8391.
			/// </summary>
			public void ParseListenFrontServer(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "ListenFrontServer")
					return;
				try
				{
					// Assigned before the port, so if the port conversion throws, this value
					// remains updated.
					mListenFrontServer.ListenForPhonetConnections = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForPhonetConnections", String.Empty), 50000);
					// The port is assigned second, so a throw here leaves only the connection
					// count applied.
					mListenFrontServer.ListenForServerPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForServerPort", String.Empty), 8391);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the single ListenFrontServer holder.
			/// </summary>
			public _Tree_ListenFrontServer ListenFrontServer
			{
				get { return mListenFrontServer; }
			}

			//PushMessage
			private _Tree_PushMessage mPushMessage = new _Tree_PushMessage();

			/// <summary>
			/// Reads the shared push settings. The flag, interval and two receiver ids are
			/// converted with fallbacks of false, 60000 ms, 0 and 5.
			/// </summary>
			public void ParsePushMessage(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "PushMessage")
					return;
				try
				{
				     // ToBool gets an empty raw default, so a missing field resolves to false.
				     mPushMessage.StaminaServerPush = ExtensionHelper.ToBool(GetNodeFieldValue(node, "staminaServerPush", String.Empty), false);
					 // The interval is in milliseconds. The fallback of 60000 is one minute.
					 mPushMessage.IntervalMilliSecondsPushChecker = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "intervalMilliSecondsPushChecker", String.Empty), 60000);
					 // Int64 receiver ids. The iOS fallback is 0L and the Android fallback is 5L.
					 mPushMessage.AdmMessageRecverIOS = ExtensionHelper.ToInt64(GetNodeFieldValue(node, "admMessageRecverIOS", String.Empty), 0L);
					 mPushMessage.AdmMessageRecverAndroid = ExtensionHelper.ToInt64(GetNodeFieldValue(node, "admMessageRecverAndroid", String.Empty), 5L);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared PushMessage holder.
			/// </summary>
			public _Tree_PushMessage PushMessage
			{
				get { return mPushMessage; }
			}

			//PushMessageAndroid
			private _Tree_PushMessageAndroid mPushMessageAndroid = new _Tree_PushMessageAndroid();

			/// <summary>
			/// Reads Android push batching: at most 500 ids per request, 1000 ms between requests,
			/// and a 3600-second time to live by default.
			/// </summary>
			public void ParsePushMessageAndroid(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "PushMessageAndroid")
					return;
				try
				{
					 // Per-request id limit, defaulting to 500.
					 mPushMessageAndroid.MaxIDCountEachGCM = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "maxIDCountEachGCM", String.Empty), 500);
					 // Pause between batches, in milliseconds.
					 mPushMessageAndroid.DelayMilliSecondsEachGCM = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "delayMilliSecondsEachGCM", String.Empty), 1000);
					 mPushMessageAndroid.GcmRequestPost = GetNodeFieldValue(node, "gcmRequestPost", "https://android.googleapis.com/gcm/send");
					 mPushMessageAndroid.GcmApiKey = GetNodeFieldValue(node, "gcmApiKey", "YOUR_GCM_API_KEY");
					 mPushMessageAndroid.GcmCollapseKey = GetNodeFieldValue(node, "gcmCollapseKey", "MMGame");
					 // GcmDelayWhileIdle is kept as a string, not converted to bool, so its
					 // default is the text "false".
					 mPushMessageAndroid.GcmDelayWhileIdle = GetNodeFieldValue(node, "gcmDelayWhileIdle", "false");
					 // Time to live in seconds. The fallback of 3600 is one hour.
					 mPushMessageAndroid.GcmTimeToLive = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "gcmTimeToLive", String.Empty), 3600);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared Android push holder.
			/// </summary>
			public _Tree_PushMessageAndroid PushMessageAndroid
			{
				get { return mPushMessageAndroid; }
			}

			//PushMessageIOS
			private _Tree_PushMessageIOS mPushMessageIOS = new _Tree_PushMessageIOS();

			/// <summary>
			/// Reads iOS push certificate paths, which are relative to the working directory, plus
			/// the certificate password and sound name. All are kept as strings.
			/// </summary>
			public void ParsePushMessageIOS(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "PushMessageIOS")
					return;
				try
				{
					 // Relative path, resolved against the process working directory.
					 mPushMessageIOS.CertFileName = GetNodeFieldValue(node, "certFileName", "../ios/MMProjectAPNS_Cert_PRO.p12");
					 mPushMessageIOS.CertFileNameNINEONE = GetNodeFieldValue(node, "certFileNameNINEONE", "../ios/91_Cert_DEV.p12");
					 mPushMessageIOS.CertFileNamePP = GetNodeFieldValue(node, "certFileNamePP", "../ios/PP_Cert_DEV.p12");
					 mPushMessageIOS.CertPassword = GetNodeFieldValue(node, "certPassword", "YOUR_CERT_PASSWORD");
					 // Sound file name sent with iOS pushes. It defaults to "sound.caf".
					 mPushMessageIOS.RecvSound = GetNodeFieldValue(node, "recvSound", "sound.caf");
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared iOS push holder.
			/// </summary>
			public _Tree_PushMessageIOS PushMessageIOS
			{
				get { return mPushMessageIOS; }
			}

			//Wandou
			private _Tree_Wandou mWandou = new _Tree_Wandou();

			/// <summary>
			/// Reads verify URL, key, secret and receipt port. Every string field defaults to
			/// empty, and the port defaults to 0.
			/// </summary>
			public void ParseWandou(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "Wandou")
					return;
				try
				{
					 mWandou.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 mWandou.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mWandou.AppSecret = GetNodeFieldValue(node, "appSecret", String.Empty);
					 // A port of 0 is the fallback when listenForReceiptPort is missing or fails
					 // to convert.
					 mWandou.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared Wandou holder.
			/// </summary>
			public _Tree_Wandou Wandou
			{
				get { return mWandou; }
			}

			//Xiaomi
			private _Tree_Xiaomi mXiaomi = new _Tree_Xiaomi();

			/// <summary>
			/// Fills the Xiaomi holder declared above. Only the fields named here are set, so
			/// BroadcastPushTopic keeps its initializer.
			/// </summary>
			public void ParseXiaomi(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "Xiaomi")
					return;
				try
				{
					 mXiaomi.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 mXiaomi.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 mXiaomi.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mXiaomi.AppSecret = GetNodeFieldValue(node, "appSecret", String.Empty);
					 // A port of 0 results when the field is missing.
					 mXiaomi.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared Xiaomi holder.
			/// </summary>
			public _Tree_Xiaomi Xiaomi
			{
				get { return mXiaomi; }
			}

			//MiTalk
			private _Tree_MiTalk mMiTalk = new _Tree_MiTalk();

			/// <summary>
			/// Reads three string fields, each defaulting to empty.
			/// </summary>
			public void ParseMiTalk(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "MiTalk")
					return;
				try
				{
					 mMiTalk.ClientKey = GetNodeFieldValue(node, "clientKey", String.Empty);
					 mMiTalk.UserAuthURL = GetNodeFieldValue(node, "userAuthURL", String.Empty);
					 mMiTalk.QueryRootURL = GetNodeFieldValue(node, "queryRootURL", String.Empty);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared MiTalk holder.
			/// </summary>
			public _Tree_MiTalk MiTalk
			{
				get { return mMiTalk; }
			}

			//_360
			private _Tree__360 m_360 = new _Tree__360();

			/// <summary>
			/// The expected node name and this method's suffix both carry the leading underscore,
			/// so the XML element must be named "_360".
			/// </summary>
			public void Parse_360(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "_360")
					return;
				try
				{
					 m_360.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 m_360.LoginUidURL = GetNodeFieldValue(node, "loginUidURL", String.Empty);
					 m_360.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 m_360.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 m_360.AppSecret = GetNodeFieldValue(node, "appSecret", String.Empty);
					 // Port conversion sits in the middle, so a throw here leaves the three push
					 // fields below unchanged.
					 m_360.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
					 m_360.PushApiUrl = GetNodeFieldValue(node, "pushApiUrl", String.Empty);
					 m_360.PushApiKey = GetNodeFieldValue(node, "pushApiKey", String.Empty);
					 m_360.PushAppSecret = GetNodeFieldValue(node, "pushAppSecret", String.Empty);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared _360 holder.
			/// </summary>
			public _Tree__360 _360
			{
				get { return m_360; }
			}

			//Baidu
			private _Tree_Baidu mBaidu = new _Tree_Baidu();

			/// <summary>
			/// Reads login and push credentials. All strings default to empty, and the receipt port
			/// defaults to 0.
			/// </summary>
			public void ParseBaidu(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "Baidu")
					return;
				try
				{
					 mBaidu.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 mBaidu.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mBaidu.AppSecret = GetNodeFieldValue(node, "appSecret", String.Empty);
					 mBaidu.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 // If this conversion throws, the push fields after it are not assigned.
					 mBaidu.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
					 mBaidu.PushApiUrl = GetNodeFieldValue(node, "pushApiUrl", String.Empty);
					 mBaidu.PushApiKey = GetNodeFieldValue(node, "pushApiKey", String.Empty);
					 mBaidu.PushAppSecret = GetNodeFieldValue(node, "pushAppSecret", String.Empty);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared Baidu holder.
			/// </summary>
			public _Tree_Baidu Baidu
			{
				get { return mBaidu; }
			}

			//NineOne
			private _Tree_NineOne mNineOne = new _Tree_NineOne();

			/// <summary>
			/// Sets only the login URL and receipt port. AppId, AppKey and BundleIdentifier keep
			/// their prior values.
			/// </summary>
			public void ParseNineOne(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "NineOne")
					return;
				try
				{
					 mNineOne.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 // A port of 0 results when listenForReceiptPort is absent.
					 mNineOne.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared NineOne holder.
			/// </summary>
			public _Tree_NineOne NineOne
			{
				get { return mNineOne; }
			}

			//QQ
			private _Tree_QQ mQQ = new _Tree_QQ();

			/// <summary>
			/// Reads twelve fields. Domains and script names are strings, IsRelease is a bool
			/// defaulting to false, and the receipt port defaults to 0.
			/// </summary>
			public void ParseQQ(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "QQ")
					return;
				try
				{
					 mQQ.ReleaseServerDomain = GetNodeFieldValue(node, "releaseServerDomain", String.Empty);
					 mQQ.TestServerDomain = GetNodeFieldValue(node, "testServerDomain", String.Empty);
					 // With the default of false, the test domain, not the release domain, is the
					 // one marked active.
					 mQQ.IsRelease = ExtensionHelper.ToBool(GetNodeFieldValue(node, "isRelease", String.Empty), false);
					 mQQ.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 mQQ.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mQQ.LoginScriptName = GetNodeFieldValue(node, "loginScriptName", String.Empty);
					 mQQ.PurchaseScriptName = GetNodeFieldValue(node, "purchaseScriptName", String.Empty);
					 mQQ.GoodsImgUrl = GetNodeFieldValue(node, "goodsImgUrl", String.Empty);
					 // If this conversion throws, the receipt path and push credentials below keep
					 // their old values.
					 mQQ.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
					 mQQ.ListenForReceiptUrlPath = GetNodeFieldValue(node, "listenForReceiptUrlPath", String.Empty);
					 mQQ.PushAppId = GetNodeFieldValue(node, "pushAppId", String.Empty);
					 mQQ.PushAppSecret = GetNodeFieldValue(node, "pushAppSecret", String.Empty);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared QQ holder.
			/// </summary>
			public _Tree_QQ QQ
			{
				get { return mQQ; }
			}

			//UC
			private _Tree_UC mUC = new _Tree_UC();

			/// <summary>
			/// Like ParseQQ, IsRelease defaults to false. CpId and GameId are integers defaulting
			/// to 0.
			/// </summary>
			public void ParseUC(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "UC")
					return;
				try
				{
					 mUC.ReleaseServerDomain = GetNodeFieldValue(node, "releaseServerDomain", String.Empty);
					 mUC.TestServerDomain = GetNodeFieldValue(node, "testServerDomain", String.Empty);
					 mUC.IsRelease = ExtensionHelper.ToBool(GetNodeFieldValue(node, "isRelease", String.Empty), false);
					 // CpId and GameId are converted with ToInt32, so a non-numeric value either
					 // falls back to 0 or throws, depending on ExtensionHelper.
					 mUC.CpId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "cpId", String.Empty), 0);
					 mUC.GameId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "gameId", String.Empty), 0);
					 mUC.ChannelId = GetNodeFieldValue(node, "channelId", String.Empty);
					 mUC.ApiKey = GetNodeFieldValue(node, "apiKey", String.Empty);
					 mUC.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared UC holder.
			/// </summary>
			public _Tree_UC UC
			{
				get { return mUC; }
			}

			//PP
			private _Tree_PP mPP = new _Tree_PP();

			/// <summary>
			/// AppId is the one channel id converted to an Int32 here. A missing value yields 0.
			/// </summary>
			public void ParsePP(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "PP")
					return;
				try
				{
					 // Being first, a throw here skips all the later assignments in this method.
					 mPP.AppId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "appId", String.Empty), 0);
					 mPP.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mPP.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 mPP.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared PP holder.
			/// </summary>
			public _Tree_PP PP
			{
				get { return mPP; }
			}

			//TongBuTui
			private _Tree_TongBuTui mTongBuTui = new _Tree_TongBuTui();

			/// <summary>
			/// Reads a string AppId, key, login URL and port. BundleIdentifier is not touched.
			/// </summary>
			public void ParseTongBuTui(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "TongBuTui")
					return;
				try
				{
					 mTongBuTui.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 mTongBuTui.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mTongBuTui.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 mTongBuTui.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared TongBuTui holder.
			/// </summary>
			public _Tree_TongBuTui TongBuTui
			{
				get { return mTongBuTui; }
			}

			//ITools
			private _Tree_ITools mITools = new _Tree_ITools();

			/// <summary>
			/// Same four fields as TongBuTui, with the same defaults.
			/// </summary>
			public void ParseITools(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "ITools")
					return;
				try
				{
					 mITools.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 mITools.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mITools.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 mITools.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared ITools holder.
			/// </summary>
			public _Tree_ITools ITools
			{
				get { return mITools; }
			}

			//KuaiYong
			private _Tree_KuaiYong mKuaiYong = new _Tree_KuaiYong();

			/// <summary>
			/// Same pattern again. BundleIdentifier is left as it was.
			/// </summary>
			public void ParseKuaiYong(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "KuaiYong")
					return;
				try
				{
					 mKuaiYong.AppId = GetNodeFieldValue(node, "appId", String.Empty);
					 mKuaiYong.AppKey = GetNodeFieldValue(node, "appKey", String.Empty);
					 mKuaiYong.LoginVerifyURL = GetNodeFieldValue(node, "loginVerifyURL", String.Empty);
					 mKuaiYong.ListenForReceiptPort = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "listenForReceiptPort", String.Empty), 0);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared KuaiYong holder.
			/// </summary>
			public _Tree_KuaiYong KuaiYong
			{
				get { return mKuaiYong; }
			}

			//AdminCommand
			private _Tree_AdminCommand mAdminCommand = new _Tree_AdminCommand();

			/// <summary>
			/// The enabled flag defaults to false when the field is absent.
			/// </summary>
			public void ParseAdminCommand(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "AdminCommand")
					return;
				try
				{
					 mAdminCommand.Enabled = ExtensionHelper.ToBool(GetNodeFieldValue(node, "enabled", String.Empty), false);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared AdminCommand holder.
			/// </summary>
			public _Tree_AdminCommand AdminCommand
			{
				get { return mAdminCommand; }
			}

			//Friend
			private _Tree_Friend mFriend = new _Tree_Friend();

			/// <summary>
			/// Reads one limit, defaulting to 300 recommended friends.
			/// </summary>
			public void ParseFriend(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "Friend")
					return;
				try
				{
					 mFriend.MaxSendRecommendFriendsCount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "maxSendRecommendFriendsCount", String.Empty), 300);
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			/// <summary>
			/// Returns the shared Friend holder.
			/// </summary>
			public _Tree_Friend Friend
			{
				get { return mFriend; }
			}

			//WebAdminRole
			private _Tree_WebAdminRole mWebAdminRole = new _Tree_WebAdminRole();

			/// <summary>
			/// Reads a list field through GetStringListNodeFieldValue, which takes no default
			/// argument.
			/// </summary>
			public void ParseWebAdminRole(System.Xml.XmlNode node)
			{
				if (node == null || node.Name != "WebAdminRole")
					return;
				try
				{
					 // Replaces the whole list reference rather than merging into the existing
					 // one.
					 mWebAdminRole.HasModifyRoleAccount = GetStringListNodeFieldValue(node, "hasModifyRoleAccount");
				}
				catch (System.Exception ex)
				{
					ExceptionLog.Log(ex);
				}
			}

			//NewPackageDownLoadURL
			private _Tree_NewPackageDownLoadURL mNewPackageDownLoadURL = new _Tree_NewPackageDownLoadURL();

		}
}
