/*
 * Routes one XML sheet element to the row parser that matches its element name. For sheets that
 * carry display text, it then sweeps the related in-memory dictionary and reports entries whose
 * text field is null or empty. ParseDataSheet is the only entry point here. It reads node.Name,
 * walks the node's children in document order and hands each child to the matching Parse method of
 * this partial class. The text-sheet sweeps read dictionaries such as mHeroDataDictionary as they
 * stand after the rows are parsed, so what they report depends on which sheets the caller loaded
 * earlier. Problems go to ExceptionLog and are not thrown back to the caller.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System;

public partial class DataSheet : SingletonFactory<DataSheet>
{

	/// <summary>
	/// Takes one sheet root element: its Name selects the case and its children are the rows.
	/// Nothing is returned, and outcomes are only written to ExceptionLog, so the caller cannot
	/// tell from the call whether a sheet was recognised or fully parsed. Calling it twice for the
	/// same sheet name runs that sheet's row parser again over the new children.
	/// </summary>
	public void ParseDataSheet (XmlNode node){
		// A null node counts as nothing to load. The method leaves before the try block, so no log
		// entry is written for it.
		if(node == null)
			return;

		// One try block covers the whole switch. An exception from any row parser, or from a
		// sweep, ends this call at that point: later rows of the same sheet are not parsed and
		// that sheet's sweep does not run.
		try{

		// The string switch matches node.Name exactly and case-sensitively, so "heroData" would
		// not match "HeroData". There is no default branch: an element whose name is not listed
		// falls through, is ignored and produces no log message.
		switch( node.Name )
		{
		
	// Each child goes to the row parser in document order. ChildNodes also holds non-element
	// children such as XML comments, so those reach the row parser as well, and skipping them is
	// up to the parser.
	case "AbnormalityDisplayData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseAbnormalityDisplayData( childNode );
	}
	// Each case ends in break, and C# does not allow falling into the next case, so a sheet name
	// reaches only the code under its own label.
	break;
	// Achievement rows are parsed here. The StrSheet_Achievement case further down later sweeps
	// mAchievementDictionary for missing display names.
	case "Achievement" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseAchievement( childNode );
	}
	break;
	case "AnimationHit" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseAnimationHit( childNode );
	}
	break;
	// Area rows are parsed here. StrSheet_Area later checks AreaDispName on every entry of
	// mAreaDictionary.
	case "Area" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseArea( childNode );
	}
	break;
	// Plain sheets like this one get no sweep in this method, so whatever the row parser accepts
	// is not checked again here.
	case "AssetBundleConfig" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseAssetBundleConfig( childNode );
	}
	break;
	// AttendanceEvent rows are parsed here. StrSheet_AttendanceEvent later checks two text fields
	// on every entry of mAttendanceEventDictionary.
	case "AttendanceEvent" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseAttendanceEvent( childNode );
	}
	break;
	case "BattleEnemyTypeClientArtData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseBattleEnemyTypeClientArtData( childNode );
	}
	break;
	case "BgmData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseBgmData( childNode );
	}
	break;
	case "CharacterBook" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseCharacterBook( childNode );
	}
	break;
	case "CharacterVoice" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseCharacterVoice( childNode );
	}
	break;
	case "CharacterWeaponSync" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseCharacterWeaponSync( childNode );
	}
	break;
	// DropBox, DropBoxHeroHolder and DropBoxItemHolder are three separate sheet names with their
	// own cases. Loading one does not trigger the others, so the caller decides whether and in
	// what order all three arrive.
	case "DropBox" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseDropBox( childNode );
	}
	break;
	case "DropBoxHeroHolder" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseDropBoxHeroHolder( childNode );
	}
	break;
	case "DropBoxItemHolder" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseDropBoxItemHolder( childNode );
	}
	break;
	// DummyFriend rows are parsed here. StrSheet_DummyFriend later checks DummyFriendName on every
	// entry of mDummyFriendDictionary.
	case "DummyFriend" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseDummyFriend( childNode );
	}
	break;
	case "EnchantHeroCostGameMoney" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEnchantHeroCostGameMoney( childNode );
	}
	break;
	case "EnchantHeroSuccessFail" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEnchantHeroSuccessFail( childNode );
	}
	break;
	case "EnchantItemCostGameMoney" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEnchantItemCostGameMoney( childNode );
	}
	break;
	case "EnchantItemSuccessFail" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEnchantItemSuccessFail( childNode );
	}
	break;
	// EquipDungeonData rows are parsed here. StrSheet_EquipDungeonData later checks both the long
	// and the short dungeon name of each entry.
	case "EquipDungeonData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEquipDungeonData( childNode );
	}
	break;
	case "EquipDungeonEnemy" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEquipDungeonEnemy( childNode );
	}
	break;
	case "EvolveData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseEvolveData( childNode );
	}
	break;
	// FellowShip rows are parsed here. StrSheet_FellowShip later checks both the name and the
	// reward name of each entry.
	case "FellowShip" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseFellowShip( childNode );
	}
	break;
	case "FirstClearDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseFirstClearDungeon( childNode );
	}
	break;
	case "FirstMessage" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseFirstMessage( childNode );
	}
	break;
	// The order of case labels has no effect on matching, so this label's position among the
	// others changes nothing. A new sheet can be added anywhere in the switch as long as its name
	// is unique.
	case "ItemEquipSlotData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseItemEquipSlotData( childNode );
	}
	break;
	case "FirstOpenUIEventData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseFirstOpenUIEventData( childNode );
	}
	break;
	// GoldDungeon rows are parsed here. StrSheet_GoldDungeon later checks GoldDunName on every
	// entry of mGoldDungeonDictionary.
	case "GoldDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseGoldDungeon( childNode );
	}
	break;
	case "GoldDungeonEnemy" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseGoldDungeonEnemy( childNode );
	}
	break;
	case "HeroAnimEffect" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroAnimEffect( childNode );
	}
	break;
	case "HeroClassPickRow" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroClassPickRow( childNode );
	}
	break;
	// HeroData rows are parsed here. HeroScale_HeroData and StrSheet_HeroData both sweep
	// mHeroDataDictionary, so the entries present when those sheets load decide what their sweeps
	// look at.
	case "HeroData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroData( childNode );
	}
	break;
	case "HeroEnchantStat" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroEnchantStat( childNode );
	}
	break;
	case "HeroExpLevel" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroExpLevel( childNode );
	}
	break;
	case "HeroExpPointPotion" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroExpPointPotion( childNode );
	}
	break;
	case "HeroLevelEnachntConfigData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroLevelEnachntConfigData( childNode );
	}
	break;
	// HeroPieceDungeon rows are parsed here. StrSheet_HeroPieceDungeon later checks
	// HeroPieceDunName on each entry.
	case "HeroPieceDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroPieceDungeon( childNode );
	}
	break;
	case "HeroPieceDungeonEnemy" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroPieceDungeonEnemy( childNode );
	}
	break;
	case "HeroPositionData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroPositionData( childNode );
	}
	break;
	// The rows are parsed first and the sweep over mHeroDataDictionary runs after them. The sweep
	// must come after the loop so that it sees whatever the rows changed.
	case "HeroScale_HeroData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroScale_HeroData( childNode );
	}

	// The sweep covers every entry in mHeroDataDictionary, not only the heroes named in this
	// sheet's rows. If the dictionary is empty, nothing is logged. If entry 102 has none of the
	// three scale values, it yields three log lines.
	foreach( KeyValuePair<int, HeroData> keyValuePair in mHeroDataDictionary )
	{
		// A null dictionary value is reported with the same text as a missing field, so the log
		// line alone cannot tell the two apart. Testing Value first keeps the else-if branch from
		// dereferencing null.
		if( null == keyValuePair.Value)
		{			
			// The message is the sheet name, the dictionary name, the field name, a space and
			// semicolon, then the key. For example, key 101 gives "HeroScale_HeroData Error
			// ReferenceDictionary:HeroData ReferenceValue:shadowSize ;101" followed by
			// Environment.NewLine.
			string message = "HeroScale_HeroData Error ReferenceDictionary:HeroData ReferenceValue:shadowSize ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			// Each problem is sent to ExceptionLog.LogString as its own message and nothing is
			// thrown here, so the sweep goes on to the next field and the next entry.
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.ShadowSize || keyValuePair.Value.ShadowSize.ToString().Length < 1)
		{			
			// This runs when ShadowSize is null or its text form is empty. The || operator
			// evaluates left to right, so ToString is only called on a non-null value. For a text
			// field, "" has length 0 and is logged, while a single space has length 1 and passes.
			string message = "HeroScale_HeroData Error ReferenceDictionary:HeroData ReferenceValue:shadowSize ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		// The three field checks are independent if-blocks, so one entry can log up to three
		// messages. A null entry takes the first branch of each block and so logs three times,
		// once per field name.
		if( null == keyValuePair.Value)
		{			
			string message = "HeroScale_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroScaleSize ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.HeroScaleSize || keyValuePair.Value.HeroScaleSize.ToString().Length < 1)
		{			
			// The field name in the message is in lower camel case (heroScaleSize), while the
			// property is HeroScaleSize, so logs have to be searched for the lower-case form.
			string message = "HeroScale_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroScaleSize ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		if( null == keyValuePair.Value)
		{			
			string message = "HeroScale_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroPrefabScaleSize ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.HeroPrefabScaleSize || keyValuePair.Value.HeroPrefabScaleSize.ToString().Length < 1)
		{			
			string message = "HeroScale_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroPrefabScaleSize ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	// Only after all three checks have run for every entry does control leave the case.
	break;
	case "HeroSortingExceptionData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseHeroSortingExceptionData( childNode );
	}
	break;
	case "ImageGuideData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseImageGuideData( childNode );
	}
	break;
	case "ImageTextViewer" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseImageTextViewer( childNode );
	}
	break;
	case "ImageTextViewerScript" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseImageTextViewerScript( childNode );
	}
	break;
	case "ImmunityData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseImmunityData( childNode );
	}
	break;
	// IndunDifficulty is keyed by the E_INDUN_DIFFICULTY enum rather than int, as the sweep in
	// StrSheet_IndunDifficulty shows through its KeyValuePair type.
	case "IndunDifficulty" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseIndunDifficulty( childNode );
	}
	break;
	// InstanceDungeon rows are parsed here. StrSheet_InstanceDungeon later checks InDunName on
	// every entry of mInstanceDungeonDictionary.
	case "InstanceDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseInstanceDungeon( childNode );
	}
	break;
	// ItemData rows are parsed here. StrSheet_ItemData later checks ItemDispName on every entry of
	// mItemDataDictionary.
	case "ItemData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseItemData( childNode );
	}
	break;
	case "ItemExclusiveStat" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseItemExclusiveStat( childNode );
	}
	break;
	case "ItemStat" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseItemStat( childNode );
	}
	break;
	// LeaderBuff rows are parsed here. StrSheet_LeaderBuff later checks LeaderBuffName on each
	// entry.
	case "LeaderBuff" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseLeaderBuff( childNode );
	}
	break;
	case "LoadingTexture" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseLoadingTexture( childNode );
	}
	break;
	// MakingEquipItemData rows are parsed here. StrSheet_MakingEquipItemData later checks both the
	// name and the description of each entry.
	case "MakingEquipItemData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseMakingEquipItemData( childNode );
	}
	break;
	case "MakingHeroData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseMakingHeroData( childNode );
	}
	break;
	case "MapData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseMapData( childNode );
	}
	break;
	case "MapEnemy" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseMapEnemy( childNode );
	}
	break;
	case "NamedResource" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseNamedResource( childNode );
	}
	break;
	case "NpcLookAndSound" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseNpcLookAndSound( childNode );
	}
	break;
	case "PaymentSpriteData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePaymentSpriteData( childNode );
	}
	break;
	case "PlayDemoUserParty" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePlayDemoUserParty( childNode );
	}
	break;
	case "PlayGuideActionScriptData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePlayGuideActionScriptData( childNode );
	}
	break;
	case "PlayGuideData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePlayGuideData( childNode );
	}
	break;
	case "PlayGuideEnemy" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePlayGuideEnemy( childNode );
	}
	break;
	case "PlayGuideEventData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePlayGuideEventData( childNode );
	}
	break;
	// PvPDummyPool rows are parsed here. StrSheet_PvPDummyPool later checks DummyName on each
	// entry of mPvPDummyPoolDictionary.
	case "PvPDummyPool" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParsePvPDummyPool( childNode );
	}
	break;
	case "RankUpReward" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseRankUpReward( childNode );
	}
	break;
	case "RenewalShopData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseRenewalShopData( childNode );
	}
	break;
	case "RewardSpriteData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseRewardSpriteData( childNode );
	}
	break;
	case "SellHeroToStoreParticle" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSellHeroToStoreParticle( childNode );
	}
	break;
	case "SellHeroToStorePrice" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSellHeroToStorePrice( childNode );
	}
	break;
	case "SellItemToStorePrice" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSellItemToStorePrice( childNode );
	}
	break;
	// Shop rows are parsed here. StrSheet_Shop later checks ShopName on every entry of
	// mShopDictionary.
	case "Shop" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseShop( childNode );
	}
	break;
	// ShopGreeting rows are parsed here. StrSheet_ShopGreeting later checks DispScript on every
	// entry of mShopGreetingDictionary.
	case "ShopGreeting" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseShopGreeting( childNode );
	}
	break;
	case "ShopIncPrice" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseShopIncPrice( childNode );
	}
	break;
	case "ShopSubscription" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseShopSubscription( childNode );
	}
	break;
	case "SkillCameraActionData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSkillCameraActionData( childNode );
	}
	break;
	// SkillData rows are parsed here. StrSheet_SkillData later checks both the display name and
	// the description of each skill.
	case "SkillData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSkillData( childNode );
	}
	break;
	case "SkillEffect" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSkillEffect( childNode );
	}
	break;
	case "SkillEffectAbnormalityDisplay" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSkillEffectAbnormalityDisplay( childNode );
	}
	break;
	case "SkillSoundData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSkillSoundData( childNode );
	}
	break;
	case "SoftGuideData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSoftGuideData( childNode );
	}
	break;
	// StackItemData rows are parsed here. StrSheet_StackItemData later checks DispName on every
	// entry of mStackItemDataDictionary.
	case "StackItemData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStackItemData( childNode );
	}
	break;
	case "StarCollectingDirect" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStarCollectingDirect( childNode );
	}
	break;
	// This text sheet has its own row parser. The sweep after it checks AchievementDispName on
	// every entry of mAchievementDictionary, including entries that no row of this sheet touched.
	case "StrSheet_Achievement" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_Achievement( childNode );
	}

	// If this sheet is loaded before the Achievement sheet, the dictionary may still be empty and
	// the sweep logs nothing. If it is loaded after, every achievement without a display name is
	// listed, one message each.
	foreach( KeyValuePair<int, Achievement> keyValuePair in mAchievementDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			// For key 7 the message reads "StrSheet_Achievement Error
			// ReferenceDictionary:Achievement ReferenceValue:achievementDispName ;7" plus a
			// newline.
			string message = "StrSheet_Achievement Error ReferenceDictionary:Achievement ReferenceValue:achievementDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.AchievementDispName || keyValuePair.Value.AchievementDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_Achievement Error ReferenceDictionary:Achievement ReferenceValue:achievementDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Area text rows are parsed here, and the sweep then checks each Area entry for a non-empty
	// AreaDispName.
	case "StrSheet_Area" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_Area( childNode );
	}

	// The sweep goes through mAreaDictionary in the dictionary's enumeration order, so the order
	// of log lines follows that order, not the order of rows in the sheet.
	foreach( KeyValuePair<int, Area> keyValuePair in mAreaDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_Area Error ReferenceDictionary:Area ReferenceValue:areaDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.AreaDispName || keyValuePair.Value.AreaDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_Area Error ReferenceDictionary:Area ReferenceValue:areaDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// AttendanceEvent text rows are parsed here. The sweep below checks two fields, so each entry
	// can give up to two messages.
	case "StrSheet_AttendanceEvent" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_AttendanceEvent( childNode );
	}

	foreach( KeyValuePair<int, AttendanceEvent> keyValuePair in mAttendanceEventDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_AttendanceEvent Error ReferenceDictionary:AttendanceEvent ReferenceValue:attendanceRewardDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.AttendanceRewardDispName || keyValuePair.Value.AttendanceRewardDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_AttendanceEvent Error ReferenceDictionary:AttendanceEvent ReferenceValue:attendanceRewardDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		// The window-title check is separate from the reward-name check above, so an entry missing
		// both is reported twice, under two different field names.
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_AttendanceEvent Error ReferenceDictionary:AttendanceEvent ReferenceValue:attendanceWindowTitle ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.AttendanceWindowTitle || keyValuePair.Value.AttendanceWindowTitle.ToString().Length < 1)
		{			
			string message = "StrSheet_AttendanceEvent Error ReferenceDictionary:AttendanceEvent ReferenceValue:attendanceWindowTitle ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// CharacterBook text rows are parsed here. The sweep then checks CharacterBookName on every
	// entry of mCharacterBookDictionary.
	case "StrSheet_CharacterBook" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_CharacterBook( childNode );
	}

	foreach( KeyValuePair<int, CharacterBook> keyValuePair in mCharacterBookDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_CharacterBook Error ReferenceDictionary:CharacterBook ReferenceValue:characterBookName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.CharacterBookName || keyValuePair.Value.CharacterBookName.ToString().Length < 1)
		{			
			string message = "StrSheet_CharacterBook Error ReferenceDictionary:CharacterBook ReferenceValue:characterBookName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Text sheets without a sweep, like this one, only parse their rows. An entry left without
	// text is not reported by this method.
	case "StrSheet_Congratulation" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_Congratulation( childNode );
	}
	break;
	// No sweep follows for display strings, so missing or empty strings from this sheet go
	// unreported here.
	case "StrSheet_DisplayString" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_DisplayString( childNode );
	}
	break;
	// DummyFriend text rows are parsed here. The sweep then checks DummyFriendName on every entry
	// of mDummyFriendDictionary.
	case "StrSheet_DummyFriend" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_DummyFriend( childNode );
	}

	foreach( KeyValuePair<int, DummyFriend> keyValuePair in mDummyFriendDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_DummyFriend Error ReferenceDictionary:DummyFriend ReferenceValue:dummyFriendName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DummyFriendName || keyValuePair.Value.DummyFriendName.ToString().Length < 1)
		{			
			string message = "StrSheet_DummyFriend Error ReferenceDictionary:DummyFriend ReferenceValue:dummyFriendName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// The sweep below checks the long name and the short name separately. An entry missing only
	// its short name logs a single message under equipDunShortName.
	case "StrSheet_EquipDungeonData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_EquipDungeonData( childNode );
	}

	foreach( KeyValuePair<int, EquipDungeonData> keyValuePair in mEquipDungeonDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_EquipDungeonData Error ReferenceDictionary:EquipDungeonData ReferenceValue:equipDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.EquipDunName || keyValuePair.Value.EquipDunName.ToString().Length < 1)
		{			
			string message = "StrSheet_EquipDungeonData Error ReferenceDictionary:EquipDungeonData ReferenceValue:equipDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_EquipDungeonData Error ReferenceDictionary:EquipDungeonData ReferenceValue:equipDunShortName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.EquipDunShortName || keyValuePair.Value.EquipDunShortName.ToString().Length < 1)
		{			
			string message = "StrSheet_EquipDungeonData Error ReferenceDictionary:EquipDungeonData ReferenceValue:equipDunShortName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// FellowShip text rows are parsed here. The sweep checks the name and the reward name, giving
	// up to two messages per entry.
	case "StrSheet_FellowShip" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_FellowShip( childNode );
	}

	foreach( KeyValuePair<int, FellowShip> keyValuePair in mFellowShipDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_FellowShip Error ReferenceDictionary:FellowShip ReferenceValue:fellowShipName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.FellowShipName || keyValuePair.Value.FellowShipName.ToString().Length < 1)
		{			
			string message = "StrSheet_FellowShip Error ReferenceDictionary:FellowShip ReferenceValue:fellowShipName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_FellowShip Error ReferenceDictionary:FellowShip ReferenceValue:fellowShipRewardName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.FellowShipRewardName || keyValuePair.Value.FellowShipRewardName.ToString().Length < 1)
		{			
			string message = "StrSheet_FellowShip Error ReferenceDictionary:FellowShip ReferenceValue:fellowShipRewardName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// GoldDungeon text rows are parsed here. The sweep then checks GoldDunName on each entry.
	case "StrSheet_GoldDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_GoldDungeon( childNode );
	}

	foreach( KeyValuePair<int, GoldDungeon> keyValuePair in mGoldDungeonDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_GoldDungeon Error ReferenceDictionary:GoldDungeon ReferenceValue:goldDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.GoldDunName || keyValuePair.Value.GoldDunName.ToString().Length < 1)
		{			
			string message = "StrSheet_GoldDungeon Error ReferenceDictionary:GoldDungeon ReferenceValue:goldDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// This sweep is separate from the one in HeroScale_HeroData, even though both read
	// mHeroDataDictionary. Each logs under its own sheet name, so the prefix shows which check
	// found the gap.
	case "StrSheet_HeroData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_HeroData( childNode );
	}

	foreach( KeyValuePair<int, HeroData> keyValuePair in mHeroDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.HeroDispName || keyValuePair.Value.HeroDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		// HeroDescription is checked independently of HeroDispName. A hero with a name but no
		// description still logs one message, under heroDescription.
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.HeroDescription || keyValuePair.Value.HeroDescription.ToString().Length < 1)
		{			
			string message = "StrSheet_HeroData Error ReferenceDictionary:HeroData ReferenceValue:heroDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// HeroPieceDungeon text rows are parsed here. The sweep then checks HeroPieceDunName on each
	// entry.
	case "StrSheet_HeroPieceDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_HeroPieceDungeon( childNode );
	}

	foreach( KeyValuePair<int, HeroPieceDungeon> keyValuePair in mHeroPieceDungeonDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_HeroPieceDungeon Error ReferenceDictionary:HeroPieceDungeon ReferenceValue:heroPieceDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.HeroPieceDunName || keyValuePair.Value.HeroPieceDunName.ToString().Length < 1)
		{			
			string message = "StrSheet_HeroPieceDungeon Error ReferenceDictionary:HeroPieceDungeon ReferenceValue:heroPieceDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// ImageTextViewerScript and ShopGreeting both check a field called dispScript. The sheet and
	// dictionary names at the start of the message tell the two apart.
	case "StrSheet_ImageTextViewerScript" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_ImageTextViewerScript( childNode );
	}

	foreach( KeyValuePair<int, ImageTextViewerScript> keyValuePair in mImageTextViewerScriptDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_ImageTextViewerScript Error ReferenceDictionary:ImageTextViewerScript ReferenceValue:dispScript ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DispScript || keyValuePair.Value.DispScript.ToString().Length < 1)
		{			
			string message = "StrSheet_ImageTextViewerScript Error ReferenceDictionary:ImageTextViewerScript ReferenceValue:dispScript ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// ImmunityData text rows are parsed here. The sweep then checks ImmunityShowMsg on every entry
	// of mImmunityDataDictionary.
	case "StrSheet_ImmunityData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_ImmunityData( childNode );
	}

	// Keys here are E_EFFECT_TYPE values. String concatenation calls the enum's ToString, so a
	// defined member appears by its name in the message, while a value with no defined member
	// appears as its number.
	foreach( KeyValuePair<E_EFFECT_TYPE, ImmunityData> keyValuePair in mImmunityDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_ImmunityData Error ReferenceDictionary:ImmunityData ReferenceValue:immunityShowMsg ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.ImmunityShowMsg || keyValuePair.Value.ImmunityShowMsg.ToString().Length < 1)
		{			
			string message = "StrSheet_ImmunityData Error ReferenceDictionary:ImmunityData ReferenceValue:immunityShowMsg ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	case "StrSheet_IndunDifficulty" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_IndunDifficulty( childNode );
	}

	// Keys are E_INDUN_DIFFICULTY values and are rendered by name, as above. Name and description
	// are checked separately, so each difficulty can log up to two messages.
	foreach( KeyValuePair<E_INDUN_DIFFICULTY, IndunDifficulty> keyValuePair in mIndunDifficultyDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_IndunDifficulty Error ReferenceDictionary:IndunDifficulty ReferenceValue:difficultyName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DifficultyName || keyValuePair.Value.DifficultyName.ToString().Length < 1)
		{			
			string message = "StrSheet_IndunDifficulty Error ReferenceDictionary:IndunDifficulty ReferenceValue:difficultyName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_IndunDifficulty Error ReferenceDictionary:IndunDifficulty ReferenceValue:difficultyDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DifficultyDescription || keyValuePair.Value.DifficultyDescription.ToString().Length < 1)
		{			
			string message = "StrSheet_IndunDifficulty Error ReferenceDictionary:IndunDifficulty ReferenceValue:difficultyDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// InstanceDungeon text rows are parsed here. The sweep then checks InDunName on each entry.
	case "StrSheet_InstanceDungeon" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_InstanceDungeon( childNode );
	}

	foreach( KeyValuePair<int, InstanceDungeon> keyValuePair in mInstanceDungeonDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_InstanceDungeon Error ReferenceDictionary:InstanceDungeon ReferenceValue:inDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.InDunName || keyValuePair.Value.InDunName.ToString().Length < 1)
		{			
			string message = "StrSheet_InstanceDungeon Error ReferenceDictionary:InstanceDungeon ReferenceValue:inDunName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Buff and debuff texts are parsed without any sweep, so gaps in them are not reported here.
	case "StrSheet_ItemBuffDebuff" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_ItemBuffDebuff( childNode );
	}
	break;
	// ItemData text rows are parsed here. The sweep then checks ItemDispName on every entry of
	// mItemDataDictionary.
	case "StrSheet_ItemData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_ItemData( childNode );
	}

	foreach( KeyValuePair<int, ItemData> keyValuePair in mItemDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_ItemData Error ReferenceDictionary:ItemData ReferenceValue:itemDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.ItemDispName || keyValuePair.Value.ItemDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_ItemData Error ReferenceDictionary:ItemData ReferenceValue:itemDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Label texts are parsed without a sweep.
	case "StrSheet_LabelDisplay" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_LabelDisplay( childNode );
	}
	break;
	// LeaderBuff text rows are parsed here. The sweep then checks LeaderBuffName on every entry of
	// mLeaderBuffDictionary.
	case "StrSheet_LeaderBuff" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_LeaderBuff( childNode );
	}

	foreach( KeyValuePair<int, LeaderBuff> keyValuePair in mLeaderBuffDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_LeaderBuff Error ReferenceDictionary:LeaderBuff ReferenceValue:leaderBuffName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.LeaderBuffName || keyValuePair.Value.LeaderBuffName.ToString().Length < 1)
		{			
			string message = "StrSheet_LeaderBuff Error ReferenceDictionary:LeaderBuff ReferenceValue:leaderBuffName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Loading tip strings are parsed without a sweep.
	case "StrSheet_LoadingTipString" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_LoadingTipString( childNode );
	}
	break;
	// MakingEquipItemData text rows are parsed here. Name and description are checked
	// independently, giving up to two messages per entry.
	case "StrSheet_MakingEquipItemData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_MakingEquipItemData( childNode );
	}

	foreach( KeyValuePair<int, MakingEquipItemData> keyValuePair in mMakingEquipItemDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_MakingEquipItemData Error ReferenceDictionary:MakingEquipItemData ReferenceValue:makingEquipItemName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.MakingEquipItemName || keyValuePair.Value.MakingEquipItemName.ToString().Length < 1)
		{			
			string message = "StrSheet_MakingEquipItemData Error ReferenceDictionary:MakingEquipItemData ReferenceValue:makingEquipItemName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_MakingEquipItemData Error ReferenceDictionary:MakingEquipItemData ReferenceValue:makingEquipItemDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.MakingEquipItemDescription || keyValuePair.Value.MakingEquipItemDescription.ToString().Length < 1)
		{			
			string message = "StrSheet_MakingEquipItemData Error ReferenceDictionary:MakingEquipItemData ReferenceValue:makingEquipItemDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	case "StrSheet_PlayGuideActionScriptData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_PlayGuideActionScriptData( childNode );
	}

	foreach( KeyValuePair<int, PlayGuideActionScriptData> keyValuePair in mPlayGuideActionScriptDataDictionary )
	{
	}
	break;
	// PvPDummyPool text rows are parsed here. The sweep then checks DummyName on each entry.
	case "StrSheet_PvPDummyPool" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_PvPDummyPool( childNode );
	}

	foreach( KeyValuePair<int, PvPDummyPool> keyValuePair in mPvPDummyPoolDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_PvPDummyPool Error ReferenceDictionary:PvPDummyPool ReferenceValue:dummyName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DummyName || keyValuePair.Value.DummyName.ToString().Length < 1)
		{			
			string message = "StrSheet_PvPDummyPool Error ReferenceDictionary:PvPDummyPool ReferenceValue:dummyName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Shop text rows are parsed here. The sweep then checks ShopName on every entry of
	// mShopDictionary.
	case "StrSheet_Shop" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_Shop( childNode );
	}

	foreach( KeyValuePair<int, Shop> keyValuePair in mShopDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_Shop Error ReferenceDictionary:Shop ReferenceValue:shopName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.ShopName || keyValuePair.Value.ShopName.ToString().Length < 1)
		{			
			string message = "StrSheet_Shop Error ReferenceDictionary:Shop ReferenceValue:shopName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// ShopGreeting text rows are parsed here. The sweep then checks DispScript on each greeting
	// entry.
	case "StrSheet_ShopGreeting" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_ShopGreeting( childNode );
	}

	foreach( KeyValuePair<int, ShopGreeting> keyValuePair in mShopGreetingDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_ShopGreeting Error ReferenceDictionary:ShopGreeting ReferenceValue:dispScript ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DispScript || keyValuePair.Value.DispScript.ToString().Length < 1)
		{			
			string message = "StrSheet_ShopGreeting Error ReferenceDictionary:ShopGreeting ReferenceValue:dispScript ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// SkillData text rows are parsed here. Display name and description are checked independently,
	// giving up to two messages per skill.
	case "StrSheet_SkillData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_SkillData( childNode );
	}

	foreach( KeyValuePair<int, SkillData> keyValuePair in mSkillDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_SkillData Error ReferenceDictionary:SkillData ReferenceValue:skillDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.SkillDispName || keyValuePair.Value.SkillDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_SkillData Error ReferenceDictionary:SkillData ReferenceValue:skillDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}

		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_SkillData Error ReferenceDictionary:SkillData ReferenceValue:skillDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.SkillDescription || keyValuePair.Value.SkillDescription.ToString().Length < 1)
		{			
			string message = "StrSheet_SkillData Error ReferenceDictionary:SkillData ReferenceValue:skillDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	case "StrSheet_SkillEffect" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_SkillEffect( childNode );
	}

	foreach( KeyValuePair<int, SkillEffect> keyValuePair in mSkillEffectDictionary )
	{
	}
	break;
	// StackItemData text rows are parsed here. The sweep then checks DispName on each entry.
	case "StrSheet_StackItemData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_StackItemData( childNode );
	}

	foreach( KeyValuePair<int, StackItemData> keyValuePair in mStackItemDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_StackItemData Error ReferenceDictionary:StackItemData ReferenceValue:dispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.DispName || keyValuePair.Value.DispName.ToString().Length < 1)
		{			
			string message = "StrSheet_StackItemData Error ReferenceDictionary:StackItemData ReferenceValue:dispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// Startup loading strings are parsed without a sweep.
	case "StrSheet_StartupLoadingString" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_StartupLoadingString( childNode );
	}
	break;
	// This sweep reads mTowerDataDictionary, which the TowerData case fills from its own sheet.
	// Whether entries exist when this runs depends on the order in which the caller passes the two
	// sheets, not on where the cases sit in the switch.
	case "StrSheet_TowerData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_TowerData( childNode );
	}

	foreach( KeyValuePair<int, TowerData> keyValuePair in mTowerDataDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_TowerData Error ReferenceDictionary:TowerData ReferenceValue:towerDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.TowerDispName || keyValuePair.Value.TowerDispName.ToString().Length < 1)
		{			
			string message = "StrSheet_TowerData Error ReferenceDictionary:TowerData ReferenceValue:towerDispName ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// UltimateItemPool text rows are parsed here. The sweep then checks UltimateItemDescription on
	// each entry.
	case "StrSheet_UltimateItemPool" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_UltimateItemPool( childNode );
	}

	foreach( KeyValuePair<int, UltimateItemPool> keyValuePair in mUltimateItemPoolDictionary )
	{
		if( null == keyValuePair.Value)
		{			
			string message = "StrSheet_UltimateItemPool Error ReferenceDictionary:UltimateItemPool ReferenceValue:ultimateItemDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
		else if( null == keyValuePair.Value.UltimateItemDescription || keyValuePair.Value.UltimateItemDescription.ToString().Length < 1)
		{			
			string message = "StrSheet_UltimateItemPool Error ReferenceDictionary:UltimateItemPool ReferenceValue:ultimateItemDescription ;" 						
										+ keyValuePair.Key 						
										+ System.Environment.NewLine;
			ExceptionLog.LogString(message);
		}
	}
	break;
	// VIP benefit texts are parsed without a sweep.
	case "StrSheet_UserVipBenefit" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_UserVipBenefit( childNode );
	}
	break;
	case "StrSheet_WorldMapDifficulty" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseStrSheet_WorldMapDifficulty( childNode );
	}

	foreach( KeyValuePair<E_WORLDMAP_DIFFICULTY, WorldMapDifficulty> keyValuePair in mWorldMapDifficultyDictionary )
	{
	}
	break;
	// SystemConfig rows are dispatched like any other plain sheet, with no check after them in
	// this method.
	case "SystemConfig" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSystemConfig( childNode );
	}
	break;
	case "SystemSoundData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseSystemSoundData( childNode );
	}
	break;
	case "TestAnnounce" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseTestAnnounce( childNode );
	}
	break;
	// TowerData rows are parsed here. StrSheet_TowerData later checks TowerDispName on each entry.
	case "TowerData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseTowerData( childNode );
	}
	break;
	case "TowerEnemy" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseTowerEnemy( childNode );
	}
	break;
	case "TutorialIndicateId" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseTutorialIndicateId( childNode );
	}
	break;
	// UltimateItemPool rows are parsed here. StrSheet_UltimateItemPool later checks their
	// descriptions.
	case "UltimateItemPool" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseUltimateItemPool( childNode );
	}
	break;
	// UnicodeCharacterSet rows are handed to their parser one child at a time, like every other
	// plain sheet.
	case "UnicodeCharacterSet" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseUnicodeCharacterSet( childNode );
	}
	break;
	case "UserExpRank" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseUserExpRank( childNode );
	}
	break;
	case "UserVipBenefit" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseUserVipBenefit( childNode );
	}
	break;
	case "UserVipPointLevel" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseUserVipPointLevel( childNode );
	}
	break;
	case "WeaponeSoundData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWeaponeSoundData( childNode );
	}
	break;
	case "WhenOpenLobbyUIData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWhenOpenLobbyUIData( childNode );
	}
	break;
	case "WorldBossData" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWorldBossData( childNode );
	}
	break;
	case "WorldBossEvent" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWorldBossEvent( childNode );
	}
	break;
	case "WorldBossFixedTurn" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWorldBossFixedTurn( childNode );
	}
	break;
	case "WorldBossParticipationReward" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWorldBossParticipationReward( childNode );
	}
	break;
	case "WorldBossRepeatTurn" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWorldBossRepeatTurn( childNode );
	}
	break;
	case "WorldMapDifficulty" :
	foreach( XmlNode childNode in node.ChildNodes )
	{
			ParseWorldMapDifficulty( childNode );
	}
	// The last case. A node whose name matched none of the labels above reaches the end of the
	// switch with no action.
	break;
	
		}// end of switch
	}
	catch(System.Exception e)
	{
		// The exception is logged through ExceptionLog.Log and not rethrown, so the caller carries
		// on as if the sheet had loaded. Nothing here undoes the rows that were parsed before the
		// failure.
		ExceptionLog.Log(e);
	}
	
	}// end of ParseDataSheet function
}
