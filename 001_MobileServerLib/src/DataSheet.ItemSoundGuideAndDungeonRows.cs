/*
 * Declares the serializable row types that the DataSheet singleton holds for its game tables:
 * items and enchanting, sounds and voices, story and image screens, play guides and tutorials,
 * achievements, attendance, shops, and several kinds of dungeon. Each class is a plain set of
 * public fields with no methods, so nothing in this file loads, looks up or checks a row. Rows
 * refer to one another only through int ids, strings and enum values. For example, an enemy row
 * carries the id of its dungeon or guide, and a stage enemy string sits on the dungeon row. Many
 * rows have a StrSheet_ counterpart that repeats the row's key and its display-text fields. Field
 * initialisers fix the values a freshly constructed row starts with.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// One row per item template, keyed by ItemTemplateId. [System.Serializable] lets Unity's
	/// serializer store and restore the public fields of this class and of every other nested row
	/// class here. A new row starts at star grade 1, in the first equip slot, with Attack as its
	/// equip stat and enchanting allowed.
	/// </summary>
	[System.Serializable]
	public class ItemData
	{
		public int ItemTemplateId;
		public E_STARGRADE ItemStarGrade = E_STARGRADE.STAR_GRADE_1;
		public E_ITEM_EQUIP_SLOT ItemEquipSlot = E_ITEM_EQUIP_SLOT.EQUIP_SLOT1;
		public string ItemDispName;
		public string ItemIconPath;
		public E_HERO_CLASS CanEquipHeroClass;
		public int ItemEquipVal;
		public E_BUFF_DEBUFF_TYPE ItemEquipStat = E_BUFF_DEBUFF_TYPE.Attack;
		public int EachEchantAddValue;
		public bool CanEnchantItem = true;
		/// <summary>
		/// The five random-stat slots are stored as strings, unlike the enum-typed stat fields that
		/// follow them.
		/// </summary>
		public string ItemEquipRandomStat1;
		public string ItemEquipRandomStat2;
		public string ItemEquipRandomStat3;
		public string ItemEquipRandomStat4;
		public string ItemEquipRandomStat5;
		
		/// <summary>
		/// Two extra stat and value pairs. Each enum says which stat is meant, and the int beside
		/// it holds its amount.
		/// </summary>
		public E_BUFF_DEBUFF_TYPE AnotherStat1;
		public int AnotherVal1;
		public E_BUFF_DEBUFF_TYPE AnotherStat2;
		public int AnotherVal2;
		public int ItemEquip3PassiveSkill;
		
		/// <summary>
		/// Up to three buff/debuff type and value pairs. The enums have no initializer, so a new
		/// row starts each one at the enum's zero value, whichever member that is.
		/// </summary>
		public E_BUFF_DEBUFF_TYPE ItemEquipBuffDebuffType;
		public int ItemEquipBuffDebuffValue;
		public E_BUFF_DEBUFF_TYPE ItemEquipBuffDebuffType2;
		public int ItemEquipBuffDebuffValue2;
		public E_BUFF_DEBUFF_TYPE ItemEquipBuffDebuffType3;
		public int ItemEquipBuffDebuffValue3;		
	}
	
	/// <summary>
	/// Holds only the key and display-name fields that ItemData also declares. The other StrSheet_
	/// classes that share a key with a row type in this file repeat the same pattern.
	/// </summary>
	[System.Serializable]
	public class StrSheet_ItemData
	{
		public int ItemTemplateId;
		public string ItemDispName;
	}
	
	/// <summary>
	/// Keyed by buff/debuff type, with separate texts for the buff and debuff cases plus a Help
	/// text.
	/// </summary>
	[System.Serializable]
	public class StrSheet_ItemBuffDebuff
	{
		public E_BUFF_DEBUFF_TYPE BuffDebuffType;
		public string BuffStr;
		public string DebuffStr;
		public string Help;
	}
	
	/// <summary>
	/// Holds six min/max pairs, one for each star grade from 1 to 6 as named in the fields. A grade
	/// maps to its pair by field name rather than by array index, so covering a seventh grade would
	/// need two new fields.
	/// </summary>
	[System.Serializable]
	public class ItemStat
	{
		public string RandomStat;     // 이름
		public int RandomPortion;   // 분배율
		public E_BUFF_DEBUFF_TYPE RandomEffect; // 연산자 타입값 BUFF_DEBUFF_TYPE 참조
		public int RandomStar1Min;  // 최소값 아이템 1성일때
		public int RandomStar1Max;  // 최대값 아이템 1성일때

		public int RandomStar2Min;  // 최소값 아이템 2성일때
		public int RandomStar2Max;  // 최대값 아이템 2성일때

		public int RandomStar3Min;  // 최소값 아이템 3성일때
		public int RandomStar3Max;  // 최대값 아이템 3성일때

		public int RandomStar4Min;  // 최소값 아이템 4성일때
		public int RandomStar4Max;  // 최대값 아이템 4성일때

		public int RandomStar5Min;  // 최소값 아이템 5성일때
		public int RandomStar5Max;  // 최대값 아이템 5성일때

		public int RandomStar6Min;  // 최소값 아이템 6성일때
		public int RandomStar6Max;  // 최대값 아이템 6성일때
	}

	/// <summary>
	/// Pairs one buff/debuff type with another that is stored as exclusive to it. Both are enum
	/// values, so a row can only name members of E_BUFF_DEBUFF_TYPE.
	/// </summary>
	[System.Serializable]
	public class ItemExclusiveStat
	{
		public E_BUFF_DEBUFF_TYPE StatEffect;
		public E_BUFF_DEBUFF_TYPE ExclusiveEfect;
	}

	/// <summary>
	/// One row per star grade, with six success columns, one for each grade. Unlike
	/// EnchantHeroSuccessFail, this row has no failure columns.
	/// </summary>
	[System.Serializable]
	public class EnchantItemSuccessFail
	{
		public E_STARGRADE EnchantItemStarGrade;

		public int StarGrade1_success;
		
		public int StarGrade2_success;
		
		public int StarGrade3_success;
		
		public int StarGrade4_success;
		
		public int StarGrade5_success;
		
		public int StarGrade6_success;
	}
	
	/// <summary>
	/// Ten cost columns per star grade, EnchantTo1MoneyCost through EnchantTo10MoneyCost. The
	/// target step exists only in the field name, so reading the cost for step 7 means selecting
	/// EnchantTo7MoneyCost by name. EnchantHeroCostGameMoney has the same shape.
	/// </summary>
	[System.Serializable]
	public class EnchantItemCostGameMoney
	{
		public E_STARGRADE EnchantItemStarGrade;
		
		public int EnchantTo1MoneyCost;
		public int EnchantTo2MoneyCost;
		public int EnchantTo3MoneyCost;
		public int EnchantTo4MoneyCost;
		public int EnchantTo5MoneyCost;
		public int EnchantTo6MoneyCost;
		public int EnchantTo7MoneyCost;
		public int EnchantTo8MoneyCost;
		public int EnchantTo9MoneyCost;
		public int EnchantTo10MoneyCost;
	}

	/// <summary>
	/// Keyed by a string MessageId, whereas the other string sheets here use int or enum keys.
	/// </summary>
	[System.Serializable]
	public class StrSheet_DisplayString
	{
		public string MessageId;
		public string MessageStr;
		public string Help;
	}
	
	[System.Serializable]
	public class StrSheet_LoadingTipString
	{
		public int TipId;
		public string TipStr;
	}
	
	[System.Serializable]
	public class StrSheet_StartupLoadingString
	{
		public int StringId;
		public string Str;
	}
	
	/// <summary>
	/// Sound settings keyed by the effect prefab's name. Both the casting and hit volumes start at
	/// 50.
	/// </summary>
	[System.Serializable]
	public class SkillSoundData
	{
		public string EffectPrefabName;
		public string CastingSound;
		public string HitSound;
		public int CastingSoundVolume = 50;
		public int HitSoundVolume = 50;
	}

	/// <summary>
	/// The row covers eight actions: laughter, shout, death, near attack, far attack, casting, hit
	/// and win. Each action has five sound slots, a volume starting at 50 and a probability
	/// starting at 100.
	/// </summary>
	[System.Serializable]
	public class CharacterVoice
	{
		public E_CHARACTER_VOICE VoiceType;

		public string LaughterSound1;
		public string LaughterSound2;
		public string LaughterSound3;
		public string LaughterSound4;
		public string LaughterSound5;
		public int LaughterVolume = 50;
		public int LaughterSoundProb = 100;

		public string ShoutSound1;
		public string ShoutSound2;
		public string ShoutSound3;
		public string ShoutSound4;
		public string ShoutSound5;
		public int ShoutVolume = 50;
		public int ShoutSoundProb = 100;

		public string DeathSound1;
		public string DeathSound2;
		public string DeathSound3;
		public string DeathSound4;
		public string DeathSound5;
		public int DeathSoundVolume = 50;
		public int DeathSoundProb = 100;

		public string NearAttackSkillSound1;
		public string NearAttackSkillSound2;
		public string NearAttackSkillSound3;
		public string NearAttackSkillSound4;
		public string NearAttackSkillSound5;
		public int NearAttackSkillSoundVolume = 50;
		public int NearAttackSkillSoundProb = 100;

		public string FarAttackSkillSound1;
		public string FarAttackSkillSound2;
		public string FarAttackSkillSound3;
		public string FarAttackSkillSound4;
		public string FarAttackSkillSound5;
		public int FarAttackSkillSoundVolume = 50;
		public int FarAttackSkillSoundProb = 100;
		
		public string CastingSkillSound1;
		public string CastingSkillSound2;
		public string CastingSkillSound3;
		public string CastingSkillSound4;
		public string CastingSkillSound5;
		public int CastingSkillSoundVolume = 50;
		public int CastingSkillSoundProb = 100;

		public string HitSound1;
		public string HitSound2;
		public string HitSound3;
		public string HitSound4;
		public string HitSound5;
		public int HitSoundVolume = 50;
		public int HitSoundProb = 100;

		public string WinSound1;
		public string WinSound2;
		public string WinSound3;
		public string WinSound4;
		public string WinSound5;
		public int WinSoundVolume = 50;
		public int WinSoundProb = 100;
	}

	/// <summary>
	/// Keyed by HeroTemplateId. BeforeTime starts at 10.
	/// </summary>
	[System.Serializable]
	public class CharacterWeaponSync
	{
		public int HeroTemplateId;
		public int BeforeTime = 10;
	}

	/// <summary>
	/// Keyed by a WeaponType string. It holds four weapon sounds and two hit sounds, each paired
	/// with its own volume starting at 50.
	/// </summary>
	[System.Serializable]
	public class WeaponeSoundData
	{
		public string WeaponType;
		public string WeaponSound1;
		public int Volume1 = 50;

		public string WeaponSound2;
		public int Volume2 = 50;

		public string WeaponSound3;
		public int Volume3 = 50;
	
		public string WeaponSound4;
		public int Volume4 = 50;
	
		public string HitSound1;
		public int HitVolume1 = 50;

		public string HitSound2;
		public int HitVolume2 = 50;
	}


	/// <summary>
	/// One row per hero class. PickFrontRow starts at 75.
	/// </summary>
	[System.Serializable]
	public class HeroClassPickRow
	{
		public E_HERO_CLASS HeroClass;
		public int PickFrontRow = 75;
	}
	
	/// <summary>
	/// One UI sound path and six voice slots, with separate UI and voice volumes that both start at
	/// 50.
	/// </summary>
	[System.Serializable]
	public class SystemSoundData
	{
		public E_SYSTEM_SOUND SystemSoundType;
		
		public string UiSoundPath;
		public int UiVolume = 50;

		public string VoiceSound1;
		public string VoiceSound2;
		public string VoiceSound3;
		public string VoiceSound4;
		public string VoiceSound5;
		public string VoiceSound6;
		public int VoiceVolume = 50;
	}
	
	/// <summary>
	/// Announcement row whose flag separates top announcements from the others.
	/// </summary>
	[System.Serializable]
	public class TestAnnounce
	{
		public int AnnounceId;
		public bool IsTopAnnounce;
		public string AnnounceMessage;
	}
	
	/// <summary>
	/// Unlike EnchantItemSuccessFail, hero enchant rows carry a failed column beside each of the
	/// six success columns. Nothing here ties a success value to its matching failed value.
	/// </summary>
	[System.Serializable]
	public class EnchantHeroSuccessFail
	{
		public E_STARGRADE EnchantHeroStarGrade;
		
		public int StarGrade1_success;
		public int StarGrade2_success;
		public int StarGrade3_success;
		public int StarGrade4_success;
		public int StarGrade5_success;
		public int StarGrade6_success;
		
		public int StarGrade1_failed;
		public int StarGrade2_failed;
		public int StarGrade3_failed;
		public int StarGrade4_failed;
		public int StarGrade5_failed;
		public int StarGrade6_failed;
	}
	
	[System.Serializable]
	public class EnchantHeroCostGameMoney
	{
		public E_STARGRADE EnchantHeroStarGrade;
		
		public int EnchantTo1MoneyCost;
		public int EnchantTo2MoneyCost;
		public int EnchantTo3MoneyCost;
		public int EnchantTo4MoneyCost;
		public int EnchantTo5MoneyCost;
		public int EnchantTo6MoneyCost;
		public int EnchantTo7MoneyCost;
		public int EnchantTo8MoneyCost;
		public int EnchantTo9MoneyCost;
		public int EnchantTo10MoneyCost;
	}

	/// <summary>
	/// A viewer lists its script ids in ImageTextViewScriptIdList and can hold another viewer's id
	/// in ContinueImageTextViewerId. Each ImageTextViewerScript row also stores its own ViewId, so
	/// the link between a viewer and its scripts is recorded on both sides. The list has no
	/// initializer and is null on a row built in code.
	/// </summary>
	[System.Serializable]
	public class ImageTextViewer
	{
		public int ViewId;
		public E_VIEW_IMAGETEXT_TYPE ImageTextViewerType;
		public bool IsDrawBackUI;
		public E_WHEN_WILL_DO ActionCondition;
		public int ActionConditionParam;
		public List<int> ImageTextViewScriptIdList;
		public int ContinueImageTextViewerId;
		public bool ShowLobbyUI;
		public int HeroSotingExceptionDataId;	// PickHero 화면에서 제외시킬 히어로 리스트 아이디.
		/// <summary>
		/// Starts at NOT_CHANGE_BGM. The other BgmType fields in this file have no initializer and
		/// start at the enum's zero value.
		/// </summary>
		public E_BGM_TYPE BgmType = E_BGM_TYPE.NOT_CHANGE_BGM;
	}
	
	/// <summary>
	/// One displayed step of a viewer, with its NPC look, colour, image, sound and text. Location
	/// starts at CENTER and NextAction at SHOW_NEXT_SCRIPT.
	/// </summary>
	[System.Serializable]
	public class ImageTextViewerScript
	{
		public int ScriptId;
		public int ViewId;
		public E_NPC_LOOK_AND_SOUND NpcLookAndSound;
		public E_NPC_BASIC_COLOR NpcBasicColor;
		public string StoryImagePath;
		public string StorySoundPath;
		public string DispScript;
		public E_VIEW_IMAGETEXT_LOCATION Location = E_VIEW_IMAGETEXT_LOCATION.CENTER; // Default 가운데.
		public E_VIEW_IMAGETEXT_NEXT_ACTION NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.SHOW_NEXT_SCRIPT;
		public int IndicateId;		// 표시할 가이드의 Id
		public int Argument;		// NextAction에 필요한 Argument
	}
	
	[System.Serializable]
	public class StrSheet_ImageTextViewerScript
	{
		public int ScriptId;
		public string DispScript;
	}	
	
	[System.Serializable]
	public class StrSheet_Congratulation
	{
		public int CongratulationId;
		public string CongratulationDispStr;
	}

	//히어로 정렬 예외 데이터
	[System.Serializable]
	public class HeroSortingExceptionData
	{
		/// <summary>
		/// Keeps separate exclusion lists for normal heroes and material heroes. Both lists start
		/// null on a row built in code.
		/// </summary>
		public int SortingId;
		public List<int> SortingExceptionNormalHeroList;
		public List<int> SortingExceptionMaterialHeroList;
		public E_PICK_ONE_HERO SortingExceptionPickOneHero;
	}

	/// <summary>
	/// Scripted battle setup with a map id, map prefab, music and team level, which starts at 30.
	/// </summary>
	[System.Serializable]
	public class PlayGuideData
	{
		public int PlayGuideId;
		public int MapId;
		public E_PLAY_GUIDE_MAP_TYPE MapType;
		public E_PLAY_GUIDE_ADDITIONAL_EVENT AdditionalEvent;
		public bool EnableTouch;
		public int WorldBossTemplateId;
		public int MyTeamLevel = 30;
		public string MapPrefab;
		public E_BGM_TYPE BgmType;
		/// <summary>
		/// Hero template columns cover positions 1 to 6, while the offset strings below cover
		/// positions 1 to 11.
		/// </summary>
		public int HeroPos_1_heroTemplateId;
		public int HeroPos_2_heroTemplateId;
		public int HeroPos_3_heroTemplateId;
		public int HeroPos_4_heroTemplateId;
		public int HeroPos_5_heroTemplateId;
		public int HeroPos_6_heroTemplateId;
		/// <summary>
		/// Each offset is text holding three comma-separated numbers and starts as "0,0,0". It has
		/// to be parsed before it can be used as a position.
		/// </summary>
		public string HeroPos1_offset = "0,0,0";
		public string HeroPos2_offset = "0,0,0";
		public string HeroPos3_offset = "0,0,0";
		public string HeroPos4_offset = "0,0,0";
		public string HeroPos5_offset = "0,0,0";
		public string HeroPos6_offset = "0,0,0";
		public string HeroPos7_offset = "0,0,0";
		public string HeroPos8_offset = "0,0,0";
		public string HeroPos9_offset = "0,0,0";
		public string HeroPos10_offset = "0,0,0";
		public string HeroPos11_offset = "0,0,0";
		public string Stage1Enemy;
		public string Stage2Enemy;
		public string Stage3Enemy;
	}
	
	/// <summary>
	/// Each enemy refers back to its guide through PlayGuideId and places itself by Stage and Pos.
	/// Level starts at 1, but every combat stat from Hp to Concentration starts at -1. A row built
	/// without those stats therefore carries -1 there, not 0.
	/// </summary>
	[System.Serializable]
	public class PlayGuideEnemy
	{
		public int EnemyId;
		public int PlayGuideId;
		public E_STAGE Stage;
		public int Pos;
		public int HeroTemplateId;
		public int Level = 1;
		public int Hp = -1;
		public int Speed = -1;
		public int Attack = -1;
		public int Defence = -1;
		public int DoubleAttack = -1;
		public int Counter = -1;
		public int Critical = -1;
		public int Evade = -1;
		public int Concentration = -1;
		public E_NORMAL_OR_BOSS BossType;
		public int SkillTemplateId1;
		public int SkillTemplateId2;
		public int SkillTemplateId3;
		public int PassiveSkillTemplateId1;
		public int PassiveSkillTemplateId2;
	}
	
	/// <summary>
	/// Tied to a guide by PlayGuideId. When the event fires, which heroes it sets up and what kind
	/// of event it is are each an enum, and EventId is its one numeric value.
	/// </summary>
	[System.Serializable]
	public class PlayGuideEventData
	{
		public int PlayGuideEventId;
		public int PlayGuideId;
		public E_WHEN_PLAY_GUIDE_EVENT WhenInvokeEvent;
		public E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE InitHeroType;
		public E_EVENT_TYPE_PLAY_GUIDE EventType;
		public int EventId;
	}
	
	/// <summary>
	/// One scripted hero action: the hero's position and rotation offset, its action type, and up
	/// to six target positions, each with its own "0,0,0" offset string.
	/// </summary>
	[System.Serializable]
	public class PlayGuideActionScriptData
	{
		public int ScriptId;
		public int PlayGuideActionScriptId;
		public E_HERO_POS_IN_PLAY_GUIDE HeroPos;
		public E_ACTION_TYPE_PLAY_GUIDE HeroActionType;
		public string HeroRotationOffset = "0,0,0";
		public E_HERO_POS_IN_PLAY_GUIDE TargetPos1;
		public string TargetPos1_offset = "0,0,0";
		public E_HERO_POS_IN_PLAY_GUIDE TargetPos2;
		public string TargetPos2_offset = "0,0,0";
		public E_HERO_POS_IN_PLAY_GUIDE TargetPos3;
		public string TargetPos3_offset = "0,0,0";
		public E_HERO_POS_IN_PLAY_GUIDE TargetPos4;
		public string TargetPos4_offset = "0,0,0";
		public E_HERO_POS_IN_PLAY_GUIDE TargetPos5;
		public string TargetPos5_offset = "0,0,0";
		public E_HERO_POS_IN_PLAY_GUIDE TargetPos6;
		public string TargetPos6_offset = "0,0,0";
		public string DispScript;
		/// <summary>
		/// The three timings are floats that start at 1, 2 and 3.
		/// </summary>
		public float MoveTime = 1.0f;
		public float ScriptShowTime = 2.0f;
		public float EventTime = 3.0f;
	}
	
	[System.Serializable]
	public class StrSheet_PlayGuideActionScriptData
	{
		public int ScriptId;
		public string DispScript;
	}
	
	/// <summary>
	/// Two int lists, one of unlocked stars and one of added stars. Both are null on a row built in
	/// code.
	/// </summary>
	[System.Serializable]
	public class StarCollectingDirect
	{
		public int StarCollectingDirectId;
		public List<int> UnlockedStarList;
		public List<int> AddStarList;
	}
	
	/// <summary>
	/// Points at one UI element and optionally an item within it. ExecuteButton starts true.
	/// </summary>
	[System.Serializable]
	public class TutorialIndicateId
	{
		public int IndicateId;
		public E_INDICATE_UI WhatIndicateUI;
		public int IndicatedItemId;
		public bool ExecuteButton = true;
	}

	/// <summary>
	/// StartClearMapId and EndClearMapId start at 0, while the tower, gold dungeon type, equip
	/// dungeon and hero piece dungeon group fields start at -1. A row built without those four
	/// therefore holds -1 in them.
	/// </summary>
	[System.Serializable]
	public class SoftGuideData
	{
		public int SoftGuideId;
		public E_INDICATE_UI WhatIndicateUI;
		public int StartClearMapId;
		public int EndClearMapId;
		public int ClearTowerId = -1;
		public int ClearGoldDungeonType = -1;
		public int ClearEquipDungeonId = -1;
		public int ClearHeroPieceDungeonGroupId = -1;
		public bool HideWhenClick;
		public E_SOFT_GUIDE_MORE_CHECK_CONDITION MoreCheckCondition;
	}
	
	/// <summary>
	/// Maps a UI name to an image-text viewer id.
	/// </summary>
	[System.Serializable]
	public class FirstOpenUIEventData
	{
		public E_UI_NAME WhatUI;
		public int ImageTextViewId;
	}
	
	/// <summary>
	/// Maps a UI name to a cleared map id.
	/// </summary>
	[System.Serializable]
	public class WhenOpenLobbyUIData
	{
		public E_UI_NAME WhatUI;
		public int ClearedMapId;
	}

	/// <summary>
	/// Unlike most sound settings in this file, VoiceVolume here has no initializer and starts at
	/// 0.
	/// </summary>
	[System.Serializable]
	public class ShopGreeting
	{
		public int ShopGreetingId;
		public E_SHOPGREETING_TYPE GreetingType;
		public E_NPC_LOOK_AND_SOUND NpcLookAndSound;
		public string DispScript;
		public string VoiceSound;
		public int VoiceVolume;
	}

	[System.Serializable]
	public class StrSheet_ShopGreeting
	{
		public int ShopGreetingId;
		public string DispScript;
	}

	/// <summary>
	/// Keyed by the same E_NPC_LOOK_AND_SOUND enum that ImageTextViewerScript, ShopGreeting and
	/// Achievement rows store. NpcStateSpritePrefix starts as "default" and SoundVolume at 50.
	/// </summary>
	[System.Serializable]
	public class NpcLookAndSound
	{
		public E_NPC_LOOK_AND_SOUND NpcLookAndSoundType;
		public string NpcPrefabPath;
		public string NpcAnimClipPath;
		public string NpcStateSpritePrefix = "default";
		public string NpcSoundPath;
		public int SoundVolume = 50;
	}

	[System.Serializable]
	public class LoadingTexture
	{
		public int TextureId;
		public string TexturePath;
	}
	
	/// <summary>
	/// A new achievement starts with CompareArgument1 at 1, RewardAmount at 1, RewardAddDeck true,
	/// period AP_NONE and weekday DW_NONE. Every other flag and id starts at its zero value.
	/// </summary>
	[System.Serializable]
	public class Achievement
	{
		public int AchievementId;
		public int ChildAchievementId;
		public bool ShowImageTextView;
		public string AchievementDispName;
		public E_ACHIVEMENT_TAB AchievementTab;
		public E_ACHIEVEMENT_EVENT Event;
		public int CompareArgument1 = 1;
		public int CompareArgument2;
		public E_ACHIEVEMENT_PERIOD AchievementPeriod = E_ACHIEVEMENT_PERIOD.AP_NONE;
		public E_DAYOFWEEK WeekDayPeriod = E_DAYOFWEEK.DW_NONE;
		public bool SaveOverflowCount;
		public E_RES_TYPE RewardResType;
		/// <summary>
		/// Marked Obsolete with a message pointing to the res-type field. Any code that still reads
		/// or writes RewardType compiles with a warning, but the field is still serialized.
		/// </summary>
		[System.Obsolete("Use rewardResType instead.")]
		public E_DROPBOX_REWARDTYPE RewardType;
		public string RewardSpriteName;
		public bool RewardAddDeck = true; //HeroPiece와 Item은 덱에 추가하지만 추가되지 않기를 원하는경우 false. 가끔 이벤트 때문 보상으로 아이템을 넘겨주고 그것만 보여주기 친 경우에 필요
		public int RewardTemplateId;
		public int RewardEnchant;
		public int RewardAmount = 1;
		public E_DROPBOX_ITEMHOLDER ItemHolder;
		public E_DROPBOX_HEROHOLDER HeroHolder;
		public int ImageTextViewId;
		public int ReOpenImageTextUnless;
		public bool HiddenAchievement;
		public bool AttainedAutoGiveReward;
		public string RewardDispName;
		public E_NPC_LOOK_AND_SOUND NpcLookAndSound;
		public string NpcDispScript;
	}

	[System.Serializable]
	public class StrSheet_Achievement
	{
		public int AchievementId;
		public string AchievementDispName;
		public string RewardDispName;
		public string NpcDispScript;
	}

	/// <summary>
	/// Each row pairs one attendance type and day with a single reward. The reward uses the same
	/// res-type, template, amount and holder fields as Achievement, and RewardAmount starts at 1.
	/// </summary>
	[System.Serializable]
	public class AttendanceEvent
	{
		public int AttendanceId;
		public E_ATTENDANCE_TYPE AttendType;
		public int AttendDay;
		public E_RES_TYPE RewardResType;
		/// <summary>
		/// The same Obsolete marking as on Achievement.RewardType.
		/// </summary>
		[System.Obsolete("Use rewardResType instead.")]
		public E_DROPBOX_REWARDTYPE RewardType;
		public int RewardTemplateId;
		public int RewardAmount = 1;
		public E_DROPBOX_ITEMHOLDER ItemHolder;
		public E_DROPBOX_HEROHOLDER HeroHolder;
		public string AttendanceWindowTitle;
		public string AttendanceRewardDispName;
		public string AttendanceRewardSpriteName;
		public string AttendanceRewardDescription;
	}
	
	[System.Serializable]
	public class StrSheet_AttendanceEvent
	{
		public int AttendanceId;
		public string AttendanceWindowTitle;
		public string AttendanceRewardDispName;
		public string AttendanceRewardDescription;
	}
	
	/// <summary>
	/// Carries the same reward field set as AttendanceEvent, plus the number of subscription days.
	/// </summary>
	[System.Serializable]
	public class ShopSubscription
	{
		public int ShopSubscriptionId;
		
		public E_RES_TYPE RewardResType;
		/// <summary>
		/// The same Obsolete marking as on Achievement.RewardType.
		/// </summary>
		[System.Obsolete("Use rewardResType instead.")]
		public E_DROPBOX_REWARDTYPE RewardType;
		public int RewardTemplateId;
		public int RewardAmount = 1;
		public E_DROPBOX_ITEMHOLDER ItemHolder;
		public E_DROPBOX_HEROHOLDER HeroHolder;
		
		public int SubscriptionDays;
	}
	
	/// <summary>
	/// AreaNumber is the key. AreaDispNumber is a separate value used only for display.
	/// </summary>
	[System.Serializable]
	public class Area
	{
		public int AreaNumber;
		public string AreaDispName;
		public string BackSpriteName;
		public string AreaTypePrefabPath;
		public E_BGM_TYPE BgmType;
		public int AreaDispNumber;		// 지역표시 말풍선에 보여주는 숫자 1~8
	}
	
	/// <summary>
	/// A named range bounded by MinimumChar and MaximumChar. Both bounds are stored as int rather
	/// than char.
	/// </summary>
	[System.Serializable]
	public class UnicodeCharacterSet
	{
		public int CharSetNumber;
		public string CharSetName;
		public int MinimumChar;
		public int MaximumChar;
	}
	
	[System.Serializable]
	public class StrSheet_Area
	{
		public int AreaNumber;
		public string AreaDispName;
	}
	
	/// <summary>
	/// The loop timings are floats, and Volume starts at 50.
	/// </summary>
	[System.Serializable]
	public class BgmData
	{		
		public E_BGM_TYPE BgmType;
		public float BgmLoopTime;
		public float BgmLoopStartTime;
		public float BgmLoopEndTime;
		public string BgmPath;
		public int Volume = 50;
	}
	
	/// <summary>
	/// CharacterList has no initializer and is null on a row built in code.
	/// </summary>
	[System.Serializable]
	public class CharacterBook
	{
		public int CharacterBookId;
		public E_CHARACTERBOOK_TAB CharacterbookTab;
		public string CharacterBookName;		// 묶여 있는 Character를 대표할 characterbook 의 이름. UI 로 나오는 이름. 정해진 이름이 없으면 동일하게 사용.
		public List<int> CharacterList;			// hero Template Id가 여러개 들어간 묶음.
		public int RewardHeroTemplateId;		//보상으로 나오는 HeroId
	}
	
	[System.Serializable]
	public class StrSheet_CharacterBook
	{
		public int CharacterBookId;
		public string CharacterBookName;
	}	
	
	/// <summary>
	/// The money reward is a Min/Max pair. The gem cost to complete starts at 30 and
	/// RewardIndunKeyCount at 3.
	/// </summary>
	[System.Serializable]
	public class FellowShip
	{
		public int FellowShipId;
		public string FellowShipName;
		public string FellowShipRewardName;
		public int ConquerSeconds;
		public int SendCost;
		public int RewardIncreaseHeroLevel;
		public int RewardHeroExp;
		public int RewardMoneyMin;
		public int RewardMoneyMax;
		public int RewardDropBoxId;
		public int CompleteCostGem = 30;
		public int RewardIndunKeyCount = 3;
	}
	
	[System.Serializable]
	public class StrSheet_FellowShip
	{
		public int FellowShipId;
		public string FellowShipName;
		public string FellowShipRewardName;
	}
	
	/// <summary>
	/// Entry costs NeedStamina, which starts at 2, and TimeoutSecond starts at -1. Hero exp, user
	/// exp and money each come as min/max pairs. Enemies are named per stage by three strings, and
	/// the map prefab list is null on a row built in code.
	/// </summary>
	[System.Serializable]
	public class GoldDungeon
	{
		public int GoldDungeonId;
		public E_GOLD_DUNGEON GoldDungeonType;
		public string GoldDunName;
		public List<string> MapPrefabList;
		public E_BGM_TYPE BgmType;
		public string Stage1Enemy;
		public string Stage2Enemy;
		public string Stage3Enemy;
		public int NeedStamina = 2;
		public int TimeoutSecond = -1;
		public int HeroExpMin;
		public int HeroExpMax;
		public int UserExpMin;
		public int UserExpMax;
		public int MoneyMin;
		public int MoneyMax;
		public int DropBoxId1;
	}
	
	[System.Serializable]
	public class StrSheet_GoldDungeon
	{
		public int GoldDungeonId;
		public string GoldDunName;
	}
	
	/// <summary>
	/// The same layout as PlayGuideEnemy, linked back to its dungeon by GoldDungeonId, with an
	/// extra Exp field. The combat stats again start at -1 while Level starts at 1.
	/// </summary>
	[System.Serializable]
	public class GoldDungeonEnemy
	{
		public int EnemyId;
		public int GoldDungeonId;
		public E_STAGE Stage;
		public int Pos;
		public int HeroTemplateId;
		public int Level = 1;
		public int Hp = -1;
		public int Speed = -1;
		public int Attack = -1;
		public int Defence = -1;
		public int DoubleAttack = -1;
		public int Counter = -1;
		public int Critical = -1;
		public int Evade = -1;
		public int Concentration = -1;
		public E_NORMAL_OR_BOSS BossType;
		public int SkillTemplateId1;
		public int SkillTemplateId2;
		public int SkillTemplateId3;
		public int PassiveSkillTemplateId1;
		public int PassiveSkillTemplateId2;
		public int Exp;
	}
	
	/// <summary>
	/// The same shape as GoldDungeon, except entry costs NeedTicket, which starts at 1, and the row
	/// adds a group id alongside its own id.
	/// </summary>
	[System.Serializable]
	public class HeroPieceDungeon
	{
		public int HeroPieceDungeonId;
		public int HeroPieceDungeonGroupId;
		public string HeroPieceDunName;
		public List<string> MapPrefabList;
		public E_BGM_TYPE BgmType;
		public string Stage1Enemy;
		public string Stage2Enemy;
		public string Stage3Enemy;
		public int NeedTicket = 1;
		public int TimeoutSecond = -1;
		public int HeroExpMin;
		public int HeroExpMax;
		public int UserExpMin;
		public int UserExpMax;
		public int MoneyMin;
		public int MoneyMax;
		public int DropBoxId1;
	}
	
	[System.Serializable]
	public class StrSheet_HeroPieceDungeon
	{
		public int HeroPieceDungeonId;
		public string HeroPieceDunName;
	}
	
	/// <summary>
	/// The same layout as GoldDungeonEnemy, linked back to its dungeon by HeroPieceDungeonId.
	/// </summary>
	[System.Serializable]
	public class HeroPieceDungeonEnemy
	{
		public int EnemyId;
		public int HeroPieceDungeonId;
		public E_STAGE Stage;
		public int Pos;
		public int HeroTemplateId;
		public int Level = 1;
		public int Hp = -1;
		public int Speed = -1;
		public int Attack = -1;
		public int Defence = -1;
		public int DoubleAttack = -1;
		public int Counter = -1;
		public int Critical = -1;
		public int Evade = -1;
		public int Concentration = -1;
		public E_NORMAL_OR_BOSS BossType;
		public int SkillTemplateId1;
		public int SkillTemplateId2;
		public int SkillTemplateId3;
		public int PassiveSkillTemplateId1;
		public int PassiveSkillTemplateId2;
		public int Exp;
	}

	/// <summary>
	/// Keyed by difficulty step. NormalIndun starts true, NeedKeyCount at 3, SpiritProb at 100 and
	/// SpiritCount at 1.
	/// </summary>
	[System.Serializable]
	public class IndunDifficulty
	{
		public E_INDUN_DIFFICULTY DifficultyStep;
		public bool NormalIndun = true;
		public string DifficultyName;
		public string DifficultyDescription;
		public string DifficultyBackSpriteName;
		public string DifficultyIconSpriteName;
		public string DifficultyTextSpriteName;
		public int NeedKeyCount = 3;
		public int SpiritProb = 100;
		public int SpiritCount = 1;
	}
	
	[System.Serializable]
	public class StrSheet_IndunDifficulty
	{
		public E_INDUN_DIFFICULTY DifficultyStep;
		public string DifficultyName;
		public string DifficultyDescription;
	}
	
	/// <summary>
	/// Uses the same E_INDUN_DIFFICULTY step as IndunDifficulty. ValidSeconds starts at 3600
	/// seconds, one hour. EnforceHeroLevel starts at 20, and RepeatCount and WinForReward each
	/// start at 1. The gold and hero piece dungeons hold one drop box id each, while this row holds
	/// five.
	/// </summary>
	[System.Serializable]
	public class InstanceDungeon
	{
		public int InDunId;
		public string InDunName;
		public E_INDUN_DIFFICULTY DifficultyStep;
		public List<string> MapPrefabList;
		public E_BGM_TYPE BgmType;
		public string Stage1Enemy;
		public string Stage2Enemy;
		public string Stage3Enemy;
		public int EnforceHeroLevel = 20;
		public int ValidSeconds = 3600;
		public int RepeatCount = 1;
		public int WinForReward = 1;
		public int HeroExpMin;
		public int HeroExpMax;
		public int UserExpMin;
		public int UserExpMax;
		public int MoneyMin;
		public int MoneyMax;
		public int DropBoxId1;
		public int DropBoxId2;
		public int DropBoxId3;
		public int DropBoxId4;
		public int DropBoxId5;
	}
	
	[System.Serializable]
	public class StrSheet_InstanceDungeon
	{
		public int InDunId;
		public string InDunName;
	}

	/// <summary>
	/// Applies an effect to one hero class, with two plain int values attached to that effect.
	/// </summary>
	[System.Serializable]
	public class LeaderBuff
	{
		public int LeaderBuffId;
		public string LeaderBuffName;
		public E_HERO_CLASS EffectTargetClass;
		public E_LEADERBUFF_EFFECT Effect;
		public int EffectValue1;
		public int EffectValue2;
	}

	[System.Serializable]
	public class StrSheet_LeaderBuff
	{
		public int LeaderBuffId;
		public string LeaderBuffName;
	}

	/// <summary>
	/// Holds plain int values for ProbLac and PickShopId. OnlyPickWeekend starts false.
	/// </summary>
	[System.Serializable]
	public class RenewalShopData
	{
		public int RenewalShopId;
		public int ProbLac;
		public int PickShopId;
		public bool OnlyPickWeekend;
	}
}
