/*
 * Declares, inside the partial DataSheet singleton, serializable row types made only of public
 * fields: shop entries, world boss stats and skill turns, rewards, dummy friends and PvP
 * opponents, sell prices, VIP tiers, display sprites and similar data. None of these types has
 * methods, so each row only carries data, and a field's initializer is the value a new row holds
 * until something assigns it. Several StrSheet_ types pair with a data row by repeating its key
 * and its text fields. The nested _Tree_SystemConfig adds shared static string-to-int maps that
 * all start null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public partial class DataSheet : SingletonFactory<DataSheet> {
	/// <summary>
	/// The price is described twice, by the PaymentResType and PaymentResTemplateId pair and by the
	/// obsolete Payment field. What is bought is also described twice, by BuyResType and
	/// BuyResTemplateId and by the obsolete BuyWhat and BuyWhichDropBoxId fields.
	/// </summary>
	[Serializable()]
	public class Shop {
		public int ShopId;
		public int LinkFreeShopId;
		public string ShopName;
		public string ShopDescription;
		public bool ModLuckyHeroGacha;
		public string ShopIconSpriteName;
		public E_SHOP_TAB Tab;
		public E_RES_TYPE PaymentResType;
		public int PaymentResTemplateId;
		/// <summary>
		/// The Obsolete attribute has no error flag, so code that still reads or writes Payment
		/// compiles with a warning instead of failing.
		/// </summary>
		[Obsolete("Use paymentResType, paymentResTemplateId instead.")]
		public E_PAYMENT Payment;
		public int Price;
		public int AddPricePoint;
		public string PriceDisplayStr;
		public int RepeatBuyPrice;
		public E_RES_TYPE BuyResType;
		public int BuyResTemplateId;
		[Obsolete("Use buyResType, buyResTemplateId instead.")]
		public E_BUY_WHAT BuyWhat;
		public string BackPriceSprite;
		public bool RareLottery;
		public int BuyHowMany;
		public int AdditionalBuyHowMany;
		public int AdditionalFirstPayBuyHowMany;
		[Obsolete("Use buyResTemplateId instead.")]
		public int BuyWhichDropBoxId;
		/// <summary>
		/// The bonus drop box, item holder and hero holder fields are not marked obsolete, unlike
		/// BuyWhichDropBoxId.
		/// </summary>
		public int BuyWhichDropBoxIdBonus;
		public E_DROPBOX_ITEMHOLDER BuyWhichItem;
		public E_DROPBOX_ITEMHOLDER BuyWhichItemBonus;
		public E_DROPBOX_HEROHOLDER BuyWhichHero;
		public E_DROPBOX_HEROHOLDER BuyWhichHeroBonus;
		public string ItemKeyAndroid;
		public string ItemKeyIOS;
		public string ItemKeyNineOne;
		public int ShopSubscriptionId;
		public int CoolTimeHour;
		/// <summary>
		/// DailyLeftCount and LeftCount start at -1 rather than 0, so a row whose counts were never
		/// set can be told apart from one with zero left.
		/// </summary>
		public int DailyLeftCount = -1;
		public int LeftCount = -1;
	}

	/// <summary>
	/// Repeats ShopId and the three text fields of Shop (ShopName, ShopDescription,
	/// PriceDisplayStr), so the two rows are matched through ShopId.
	/// </summary>
	[Serializable()]
	public class StrSheet_Shop {
		public int ShopId;
		public string ShopName;
		public string ShopDescription;
		public string PriceDisplayStr;
	}

	[Serializable()]
	public class ShopIncPrice {
		public int ShopId;
		public int Price;
		public string Description;
	}

	[Serializable()]
	public class WorldBossData {
		public int WorldBossTemplateId;
		public string MapPrefabName;
		public int HeroTemplateId;
		public int WorldBossLevel;
		public string WorldBossAppearanceEffectPath;
		public string WorldBossShowPhaseEffectPath;
		public string WorldBossDeathEffectPath;
		public int WorldBossDirectClipPrefix = 1;
		/// <summary>
		/// Phase HP thresholds default to 200, 400, 600, 800 and 1000, rising by 200 per phase.
		/// Each attack defaults to half its threshold, 100 through 500, and every defence defaults
		/// to -1.
		/// </summary>
		public int Phase1HPEnd = 200;
		public int Phase1Attack = 100;
		public int Phase1Defence = -1;
		public string Phase1Effect;
		public int Phase2HPEnd = 400;
		public int Phase2Attack = 200;
		public int Phase2Defence = -1;
		public string Phase2Effect;
		public int Phase3HPEnd = 600;
		public int Phase3Attack = 300;
		public int Phase3Defence = -1;
		public string Phase3Effect;
		public int Phase4HPEnd = 800;
		public int Phase4Attack = 400;
		public int Phase4Defence = -1;
		public string Phase4Effect;
		public int Phase5HPEnd = 1000;
		public int Phase5Attack = 500;
		public int Phase5Defence = -1;
		public string Phase5Effect;
	}

	[Serializable()]
	public class WorldBossParticipationReward {
		/// <summary>
		/// The field name is spelled PaticipationCount and must be used exactly as written.
		/// </summary>
		public int PaticipationCount;
		public E_RES_TYPE RewardType;
		public int RewardTemplateId;
		/// <summary>
		/// RewardAmount defaults to 1, so a row whose amount is never set counts a single unit of
		/// the reward.
		/// </summary>
		public int RewardAmount = 1;
	}

	[Serializable()]
	public class WorldBossFixedTurn {
		public int WorldBossTemplateId;
		public int FixedTurn;
		public int SkillTemplateId;
	}

	[Serializable()]
	public class WorldBossRepeatTurn {
		public int WorldBossTemplateId;
		/// <summary>
		/// RepeatTurn defaults to 3 when a row leaves it unset.
		/// </summary>
		public int RepeatTurn = 3;
		public int SkillTemplateId;
	}

	[Serializable()]
	public class AssetBundleConfig {
		public E_ASSETBUNDLE AssetBundleKey;
		public string FromPathInEditor;
		public string AssetBundleName;
	}

	[Serializable()]
	public class DummyFriend {
		public int DummyFriendTemplateId;
		public string DummyFriendName;
		public int LeaderHeroTemplateId;
		/// <summary>
		/// LeaderHeroLevel and UserRank both default to 1, while EnchantNo defaults to 0.
		/// </summary>
		public int LeaderHeroLevel = 1;
		public int EnchantNo;
		public int UserRank = 1;
		public bool Promotional;
	}

	[Serializable()]
	public class StrSheet_DummyFriend {
		public int DummyFriendTemplateId;
		public string DummyFriendName;
	}

	[Serializable()]
	public class AbnormalityDisplayData {
		/// <summary>
		/// The field name EffecType is spelled this way here and in ImmunityData, and must be used
		/// as written.
		/// </summary>
		public E_EFFECT_TYPE EffecType;
		public E_BUFF_DEBUFF_TYPE BuffDebuffType;
		public string EffectPrefabPath;
		public string EffectIconName;
	}

	[Serializable()]
	public class SkillEffectAbnormalityDisplay {
		public int SkillEffectId;
		public string EffectPrefabPath;
		public string EffectIconName;
		public string Desc;
	}

	[Serializable()]
	public class ImmunityData {
		public E_EFFECT_TYPE EffecType;
		public string ImmunityShowMsg;
	}

	[Serializable()]
	public class StrSheet_ImmunityData {
		public E_EFFECT_TYPE EffecType;
		public string ImmunityShowMsg;
	}

	[Serializable()]
	public class SellItemToStorePrice {
		public E_STARGRADE StarGrade;
		/// <summary>
		/// SellPrice is a long, as are all six per-star prices in SellHeroToStorePrice.
		/// </summary>
		public long SellPrice;
	}

	[Serializable()]
	public class SellHeroToStorePrice {
		public int Level;
		public long SellPrice1Star;
		public long SellPrice2Star;
		public long SellPrice3Star;
		public long SellPrice4Star;
		public long SellPrice5Star;
		public long SellPrice6Star;
	}

	[Serializable()]
	public class SellHeroToStoreParticle {
		public int Level;
		public int Particle1Star;
		public int Particle2Star;
		public int Particle3Star;
		public int Particle4Star;
		public int Particle5Star;
		public int Particle6Star;
	}

	[Serializable()]
	public class PvPDummyPool {
		public int DummyPoolId;
		public string DummyName;
		public int MatchUserRank;
		public int EloPoint;
		public int Pos1HeroTemplateId;
		public int Pos1HeroLevel;
		public int Pos2HeroTemplateId;
		public int Pos2HeroLevel;
		public int Pos3HeroTemplateId;
		public int Pos3HeroLevel;
		public int Pos4HeroTemplateId;
		public int Pos4HeroLevel;
		public int Pos5HeroTemplateId;
		public int Pos5HeroLevel;
		public int GoodsAmount = 100;
	}

	[Serializable()]
	public class StrSheet_PvPDummyPool {
		public int DummyPoolId;
		public string DummyName;
	}

	[Serializable()]
	public class UltimateItemPool {
		public int UltimateItemId;
		public string UltimateItemDescription;
		public int HeroTemplateId;
		/// <summary>
		/// ItemType defaults to EUT_ATTACK rather than the enum's zero value.
		/// </summary>
		public E_ULTIMATEITEM_TYPE ItemType = E_ULTIMATEITEM_TYPE.EUT_ATTACK;
		public int SkillTemplateId;
	}

	[Serializable()]
	public class StrSheet_UltimateItemPool {
		public int UltimateItemId;
		public string UltimateItemDescription;
	}

	[Serializable()]
	public class StrSheet_LabelDisplay {
		public string LabelName;
		public string DisplayStr;
	}

	[Serializable()]
	public class FirstMessage {
		public int FirstMessageId;
		public E_MESSAGETYPE FirstMessageType = E_MESSAGETYPE.EMT_REWARD;
		public E_RES_TYPE FirstMessageRewardResType;
		[Obsolete("Use firstMessageRewardResType instead.")]
		public E_DROPBOX_REWARDTYPE FirstMessageReward = E_DROPBOX_REWARDTYPE.EDR_GEM;
		public int FirstMessageRewardTemplateId;
		public E_DROPBOX_ITEMHOLDER FirstMessageRewardItemHolder;
		public E_DROPBOX_HEROHOLDER FirstMessageRewardHeroHolder;
		public int FirstMessageRewardAmount = 50;
	}

	[Serializable()]
	public class RankUpReward {
		public int UserRank;
		public E_RES_TYPE RewardResType;
		[Obsolete("Use rewardResType instead.")]
		public E_DROPBOX_REWARDTYPE RewardType;
		public int RewardTemplateId;
		public E_DROPBOX_ITEMHOLDER ItemHolder;
		public E_DROPBOX_HEROHOLDER HeroHolder;
		public int RewardAmount = 1;
	}

	[Serializable()]
	public class RewardSpriteData {
		public E_REWARDTYPE_SPRITE RewardType;
		public string SmallRewardSpriteName;
		public string MediumRewardSpriteName;
		public string LargeRewardSpriteName;
	}

	[Serializable()]
	public class PaymentSpriteData {
		public E_PAYMENT PaymentType;
		public string PaymentIconSpriteNameInShop;
		public string PaymentIconSpriteNameInPopup;
	}

	[Serializable()]
	public class FirstClearDungeon {
		public int MapId;
		/// <summary>
		/// Three drop box ids sit in fixed slots for one MapId. Any slot left unset holds 0.
		/// </summary>
		public int RewardDropBoxId1;
		public int RewardDropBoxId2;
		public int RewardDropBoxId3;
	}

	[Serializable()]
	public class ImageGuideData {
		public E_IMAGEGUIDE_TYPE ImageGuideType;
		public string ShowPrefabPath;
		public E_IMAGEGUIDE_LINK_TYPE ImageGuideLinkType;
		public E_UI_NAME CheckEnableUI;
	}

	[Serializable()]
	public class WorldMapDifficulty {
		public E_WORLDMAP_DIFFICULTY WorldMapDifficultyType;
		public string DifficultyDisp;
		public int OpenDifficultyClearedMapId;
		public int StartDifficultyMapId;
	}

	[Serializable()]
	public class StrSheet_WorldMapDifficulty {
		public E_WORLDMAP_DIFFICULTY WorldMapDifficultyType;
		public string DifficultyDisp;
	}

	[Serializable()]
	public class UserVipPointLevel {
		public int VipLevel;
		public long VipPointBegin;
		public long VipPointEnd;
	}

	[Serializable()]
	public class UserVipBenefit {
		public int VipLevel;
		public E_VIP_BENEFIT Type;
		[Obsolete("Use paramResType, paramResTemplateId instead.")]
		public E_BUY_WHAT ParamBuyWhat;
		public E_RES_TYPE ParamResType;
		public int ParamResTemplateId;
		[Obsolete("Use paramResType, paramResTemplateId instead.")]
		public E_DROPBOX_REWARDTYPE ParamDropBoxRewardType;
		public int ParamCount;
	}

	[Serializable()]
	public class StrSheet_UserVipBenefit {
		public E_VIP_BENEFIT Type;
		public string BenefitName;
		public string BenefitDescription;
	}

	[Serializable()]
	public class HeroExpPointPotion {
		public int StackItemTemplateId;
		public long ExpPoint;
		public string IconPath;
	}

	[Serializable()]
	public class StackItemData {
		public int TemplateId;
		public string DispName;
		public string CountName;
		public string SmallRewardSpriteName;
		public string MediumRewardSpriteName;
		public string LargeRewardSpriteName;
		public string PaymentIconSpriteNameInShop;
		public string PaymentIconSpriteNameInPopup;
		public string IconPath;
	}

	[Serializable()]
	public class StrSheet_StackItemData {
		public int TemplateId;
		public string DispName;
		public string CountName;
	}

	[Serializable()]
	public class WorldBossEvent {
		public E_DAYOFWEEK DayOfWeek;
		/// <summary>
		/// Hours are floats, so fractions are allowed. With the defaults, the daily window runs
		/// from 20.0 to 20.1, which is 0.1 hour, or 6 minutes.
		/// </summary>
		public float DailyBeginLocalHour = 20f;
		public float DailyEndLocalHour = 20.1f;
	}

	[Serializable()]
	public partial class _Tree_SystemConfig
	{
		/// <summary>
		/// These maps are static, so every instance shares them. They start null, and nothing in
		/// this class assigns them, so any reader has to handle a null map.
		/// </summary>
		static Dictionary<string, int> _BalanceTreeNodeKeysMap = null;
		static Dictionary<string, int> _ClientLabelMap = null;
		static Dictionary<string, int> _StrSheet_ClientLabelMap = null;
		static Dictionary<string, int> _CraftFactoryStackItemTemplateIdMap = null;
		static Dictionary<string, int> _IAPPackageWithItemCashItemGroupMap = null;
		static Dictionary<string, int> _ItemCraftToolStackItemTemplateIdMap = null;
		static Dictionary<string, int> _ItemRefreshRollTypeStackItemTemplateIdMap = null;
		static Dictionary<string, int> _ItemRefreshScrollStackItemTemplateIdMap = null;
		static Dictionary<string, int> _ItemTransCardStackItemTemplateIdMap = null;
		static Dictionary<string, int> _Map_CharacterLayerOrderMap = null;
		static Dictionary<string, int> _Map_RecommendHeroMap = null;
		static Dictionary<string, int> _Map_SortingOrderMap = null;
		static Dictionary<string, int> _PointItemStackItemTemplateIdMap = null;
		static Dictionary<string, int> _StrSheet_BannerPathMap = null;
		static Dictionary<string, int> _StrSheet_ErrorMsgMap = null;
		static Dictionary<string, int> _StrSheet_ForgeRefineCostMap = null;
		static Dictionary<string, int> _StrSheet_FortuneWheelTabMap = null;
		static Dictionary<string, int> _StrSheet_MentTypeMap = null;
		static Dictionary<string, int> _StrSheet_OutGameGuideMissionNoticeMsgMap = null;
		/// <summary>
		/// Ten maps numbered 20 through 29 follow the 19 named maps above, for 29 static
		/// string-to-int maps in all.
		/// </summary>
		static Dictionary<string, int> _KeyIndexMap20 = null;
		static Dictionary<string, int> _KeyIndexMap21 = null;
		static Dictionary<string, int> _KeyIndexMap22 = null;
		static Dictionary<string, int> _KeyIndexMap23 = null;
		static Dictionary<string, int> _KeyIndexMap24 = null;
		static Dictionary<string, int> _KeyIndexMap25 = null;
		static Dictionary<string, int> _KeyIndexMap26 = null;
		static Dictionary<string, int> _KeyIndexMap27 = null;
		static Dictionary<string, int> _KeyIndexMap28 = null;
		static Dictionary<string, int> _KeyIndexMap29 = null;
	}
}
