/////////////////////////////////////////////////////////////////////
//
// 엑셀 문서의 내용을 자동 Parsing하여 사용하기 쉽도록 만든 class.
//
/////////////////////////////////////////////////////////////////////
#region 네임스페이스
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
#endregion
//////////////////////////////////////////////////////////////////////////////////////////
//
// 테이블
//
//////////////////////////////////////////////////////////////////////////////////////////
public partial class DataSheet : SingletonFactory<DataSheet>
{
	#region ShopSubscription
	//! @brief 인앱결제항목 중 정기구독 데이터 구조체
	public ShopSubscription GetShopSubscription(int shopSubscriptionId)
	{
		// Starts as null so that a missing id returns null. TryGetValue also writes the type's
		// default into its out argument on a miss.
		ShopSubscription ret = null;
		mShopSubscriptionDictionary.TryGetValue(shopSubscriptionId, out ret);

		return ret;
	}

	/// <summary>
	/// Callers that must not handle null use this variant instead of GetShopSubscription.
	/// </summary>
	public ShopSubscription GetShopSubscriptionOrNotNull(int shopSubscriptionId)
	{
		// On a miss this builds a new empty ShopSubscription on every call and does not store it
		// in mShopSubscriptionDictionary, so edits to the returned object are not kept anywhere.
		return GetShopSubscription(shopSubscriptionId) ?? new ShopSubscription();
	}	

	public Dictionary<int, ShopSubscription> GetShopSubscriptionDictionary()
	{
		// Returns the dictionary instance itself, not a copy, so anything a caller adds or removes
		// changes what every later GetShopSubscription call sees.
		return mShopSubscriptionDictionary;
	}
	#endregion
	#region Area
	//! @brief 지역 및 스테이지 정보 데이터 구조체
	public void ParseArea(XmlNode node)
	{ 
		// A node whose element name is not "Area" is ignored without logging, so passing a node
		// from another table here does nothing.
		if(node == null || node.Name != "Area")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "areaNumber", string.Empty);
			// The literal's length is always positive, so in practice the row is skipped exactly
			// when areaNumber is missing or empty. A missing field comes back as string.Empty
			// because that is the default passed in.
			if("areaNumber".Length > 0 && tDeterminant.Length < 1)
				return;

			// Each row gets its own Area object, and that same object is later stored and shared
			// by GetArea and by ParseStrSheet_Area.
			Area data = new Area();

			// areaNumber is read a second time and converted with 0 as the default handed to
			// ToInt32. For example, the text "12" gives key 12.
			data.AreaNumber = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "areaNumber", string.Empty), 0);
			data.AreaDispName = GetNodeFieldValue(node, "areaDispName", string.Empty);
			data.BackSpriteName = GetNodeFieldValue(node, "backSpriteName", string.Empty);
			data.AreaTypePrefabPath = GetNodeFieldValue(node, "areaTypePrefabPath", string.Empty);
			// Upper-casing the cell before the switch makes the match ignore case, so "lobby_bgm"
			// and "Lobby_Bgm" both become E_BGM_TYPE.LOBBY_BGM.
			switch(GetNodeFieldValue(node, "bgmType", string.Empty).ToUpper())
				{
				case "NONE": data.BgmType = E_BGM_TYPE.NONE; break;
				case "NOT_CHANGE_BGM": data.BgmType = E_BGM_TYPE.NOT_CHANGE_BGM; break;
				case "BATTLE_DARK_BGM": data.BgmType = E_BGM_TYPE.BATTLE_DARK_BGM; break;
				case "BATTLE_LIGHT_BGM": data.BgmType = E_BGM_TYPE.BATTLE_LIGHT_BGM; break;
				case "WORLD_BOSS_BGM": data.BgmType = E_BGM_TYPE.WORLD_BOSS_BGM; break;
				case "INTRO_BGM": data.BgmType = E_BGM_TYPE.INTRO_BGM; break;
				case "LOBBY_BGM": data.BgmType = E_BGM_TYPE.LOBBY_BGM; break;
				case "BATTLE_WIN_BGM": data.BgmType = E_BGM_TYPE.BATTLE_WIN_BGM; break;
				case "BATTLE_LOSE_BGM": data.BgmType = E_BGM_TYPE.BATTLE_LOSE_BGM; break;
				case "BATTLE_RESULT_BGM": data.BgmType = E_BGM_TYPE.BATTLE_RESULT_BGM; break;
				case "HERO_SUMMON_BGM": data.BgmType = E_BGM_TYPE.HERO_SUMMON_BGM; break;
				case "TOWER_BATTLE_BGM": data.BgmType = E_BGM_TYPE.TOWER_BATTLE_BGM; break;
				case "PVP_BATTLE_BGM": data.BgmType = E_BGM_TYPE.PVP_BATTLE_BGM; break;
				case "GOLD_DUNGEON_BGM": data.BgmType = E_BGM_TYPE.GOLD_DUNGEON_BGM; break;
				// Any value not listed falls here and leaves BgmType at whatever a new Area starts
				// with.
				default:
				{
					// An empty bgmType cell is allowed silently. Only a non-empty unknown value
					// such as a misspelling is logged, and the row is still kept.
					if (GetNodeFieldValue(node, "bgmType", string.Empty).Length > 0)
					{
					ExceptionLog.LogString("Area invalid colType: E_BGM_TYPE : " + GetNodeFieldValue(node, "bgmType", string.Empty) + System.Environment.NewLine);
					}
					break;
				}
				}
			// areaDispNumber is a separate integer from the areaNumber key and defaults to 0 when
			// the cell is empty.
			data.AreaDispNumber = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "areaDispNumber", string.Empty), 0);
			// A repeated areaNumber is only logged. The row is still passed to AddVal below, so
			// how the earlier entry is treated depends on AddVal.
			if(mAreaDictionary.ContainsKey(data.AreaNumber))
			{
				ExceptionLog.LogString("[Area] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("areaNumber has duplicated key:" + data.AreaNumber + System.Environment.NewLine + System.Environment.NewLine);
			}

			mAreaDictionary.AddVal(data.AreaNumber, data, null);
		}
		catch(Exception e)
		{
			// Any exception while reading this one row is logged and swallowed. A row that throws
			// before AddVal is never stored, and the caller carries on with the next node.
			ExceptionLog.Log(e);
		}
	}

	public Area GetArea(int areaNumber)
	{
		// Null result on a miss; use GetAreaOrNotNull when a non-null default object is needed.
		Area ret = null;
		mAreaDictionary.TryGetValue(areaNumber, out ret);

		return ret;
	}

	public Area GetAreaOrNotNull(int areaNumber)
	{
		// The fallback Area is new on each miss and never added to mAreaDictionary.
		return GetArea(areaNumber) ?? new Area();
	}	

	public Dictionary<int, Area> GetAreaDictionary()
	{
		// Live reference: ParseStrSheet_Area writes display names into the Area objects held here.
		return mAreaDictionary;
	}
	#endregion
	#region UnicodeCharacterSet
	//! @brief Language PreLaod 하기 위해 필요한 정보들 정리한 테이블
	public void ParseUnicodeCharacterSet(XmlNode node)
	{ 
		if(node == null || node.Name != "UnicodeCharacterSet")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "CharSetNumber", string.Empty);
			// As with Area, the row is dropped only when CharSetNumber is empty or missing.
			if("CharSetNumber".Length > 0 && tDeterminant.Length < 1)
				return;

			UnicodeCharacterSet data = new UnicodeCharacterSet();

			data.CharSetNumber = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "CharSetNumber", string.Empty), 0);
			data.CharSetName = GetNodeFieldValue(node, "CharSetName", string.Empty);
			// MinimumChar and MaximumChar are parsed as plain integers with default 0. Nothing
			// here checks that the minimum is not above the maximum.
			data.MinimumChar = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "MinimumChar", string.Empty), 0);
			data.MaximumChar = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "MaximumChar", string.Empty), 0);
			// A duplicate CharSetNumber is logged but the row is still handed to AddVal.
			if(mUnicodeCharacterSetDictionary.ContainsKey(data.CharSetNumber))
			{
				ExceptionLog.LogString("[UnicodeCharacterSet] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("CharSetNumber has duplicated key:" + data.CharSetNumber + System.Environment.NewLine + System.Environment.NewLine);
			}

			mUnicodeCharacterSetDictionary.AddVal(data.CharSetNumber, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public UnicodeCharacterSet GetUnicodeCharacterSet(int CharSetNumber)
	{
		UnicodeCharacterSet ret = null;
		mUnicodeCharacterSetDictionary.TryGetValue(CharSetNumber, out ret);

		return ret;
	}

	public UnicodeCharacterSet GetUnicodeCharacterSetOrNotNull(int CharSetNumber)
	{
		// A miss returns a fresh empty UnicodeCharacterSet that is not cached.
		return GetUnicodeCharacterSet(CharSetNumber) ?? new UnicodeCharacterSet();
	}	

	public Dictionary<int, UnicodeCharacterSet> GetUnicodeCharacterSetDictionary()
	{
		return mUnicodeCharacterSetDictionary;
	}
	#endregion
	#region StrSheet_Area
	/// <summary>
	/// Text rows that are applied onto existing Area entries, so ParseArea must have loaded the
	/// matching areaNumber before this runs.
	/// </summary>
	public void ParseStrSheet_Area(XmlNode node)
	{ 
		if(node == null || node.Name != "StrSheet_Area")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "areaNumber", string.Empty);
			// Rows with an empty areaNumber are skipped before any lookup.
			if("areaNumber".Length > 0 && tDeterminant.Length < 1)
				return;

			StrSheet_Area data = new StrSheet_Area();

			data.AreaNumber = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "areaNumber", string.Empty), 0);
			data.AreaDispName = GetNodeFieldValue(node, "areaDispName", string.Empty);
			// A text row whose areaNumber has no Area yet is logged and dropped entirely. For
			// example, a row for area 7 parsed before Area 7 exists is not stored in either
			// dictionary.
			if(!mAreaDictionary.ContainsKey(data.AreaNumber))
			{
				ExceptionLog.LogString("[StrSheet_Area] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("areaNumber has invalid key:" + data.AreaNumber + System.Environment.NewLine + System.Environment.NewLine);
				return;
			}

			// This overwrites the display name on the shared Area object, so
			// GetArea(n).AreaDispName now returns the text sheet's value. An empty areaDispName
			// cell therefore blanks the name, because string.Empty is the default read.
			mAreaDictionary[data.AreaNumber].AreaDispName = data.AreaDispName;
			// The text row is also kept in its own dictionary. A duplicate is logged after the
			// Area has already been overwritten, so the last row parsed decides the name on the
			// Area.
			if(mStrSheet_AreaDictionary.ContainsKey(data.AreaNumber))
			{
				ExceptionLog.LogString("[StrSheet_Area] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("areaNumber has duplicated key:" + data.AreaNumber + System.Environment.NewLine + System.Environment.NewLine);
			}

			mStrSheet_AreaDictionary.AddVal(data.AreaNumber, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public StrSheet_Area GetStrSheet_Area(int areaNumber)
	{
		StrSheet_Area ret = null;
		mStrSheet_AreaDictionary.TryGetValue(areaNumber, out ret);

		return ret;
	}

	public StrSheet_Area GetStrSheet_AreaOrNotNull(int areaNumber)
	{
		// The fallback is a new empty StrSheet_Area on each miss and is never stored.
		return GetStrSheet_Area(areaNumber) ?? new StrSheet_Area();
	}	

	public Dictionary<int, StrSheet_Area> GetStrSheet_AreaDictionary()
	{
		return mStrSheet_AreaDictionary;
	}
	#endregion
	#region BgmData
	/// <summary>
	/// Unlike the other tables, this one is keyed by the E_BGM_TYPE value parsed from the bgmType
	/// text rather than by an integer id.
	/// </summary>
	public void ParseBgmData(XmlNode node)
	{ 
		if(node == null || node.Name != "BgmData")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "bgmType", string.Empty);
			// The row is skipped only when bgmType is empty, so a non-empty but unknown name still
			// reaches the switch.
			if("bgmType".Length > 0 && tDeterminant.Length < 1)
				return;

			BgmData data = new BgmData();

			switch(GetNodeFieldValue(node, "bgmType", string.Empty).ToUpper())
				{
				case "NONE": data.BgmType = E_BGM_TYPE.NONE; break;
				case "NOT_CHANGE_BGM": data.BgmType = E_BGM_TYPE.NOT_CHANGE_BGM; break;
				case "BATTLE_DARK_BGM": data.BgmType = E_BGM_TYPE.BATTLE_DARK_BGM; break;
				case "BATTLE_LIGHT_BGM": data.BgmType = E_BGM_TYPE.BATTLE_LIGHT_BGM; break;
				case "WORLD_BOSS_BGM": data.BgmType = E_BGM_TYPE.WORLD_BOSS_BGM; break;
				case "INTRO_BGM": data.BgmType = E_BGM_TYPE.INTRO_BGM; break;
				case "LOBBY_BGM": data.BgmType = E_BGM_TYPE.LOBBY_BGM; break;
				case "BATTLE_WIN_BGM": data.BgmType = E_BGM_TYPE.BATTLE_WIN_BGM; break;
				case "BATTLE_LOSE_BGM": data.BgmType = E_BGM_TYPE.BATTLE_LOSE_BGM; break;
				case "BATTLE_RESULT_BGM": data.BgmType = E_BGM_TYPE.BATTLE_RESULT_BGM; break;
				case "HERO_SUMMON_BGM": data.BgmType = E_BGM_TYPE.HERO_SUMMON_BGM; break;
				case "TOWER_BATTLE_BGM": data.BgmType = E_BGM_TYPE.TOWER_BATTLE_BGM; break;
				case "PVP_BATTLE_BGM": data.BgmType = E_BGM_TYPE.PVP_BATTLE_BGM; break;
				case "GOLD_DUNGEON_BGM": data.BgmType = E_BGM_TYPE.GOLD_DUNGEON_BGM; break;
				// An unknown non-empty bgmType is logged, and the row is still stored under
				// whatever BgmType a new BgmData starts with.
				default:
				{
					if (GetNodeFieldValue(node, "bgmType", string.Empty).Length > 0)
					{
					ExceptionLog.LogString("BgmData invalid colType: E_BGM_TYPE : " + GetNodeFieldValue(node, "bgmType", string.Empty) + System.Environment.NewLine);
					}
					break;
				}
				}
			// The three loop timings are floats that default to 0f when their cells are empty.
			data.BgmLoopTime = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "bgmLoopTime", string.Empty), 0f);
			data.BgmLoopStartTime = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "bgmLoopStartTime", string.Empty), 0f);
			data.BgmLoopEndTime = ExtensionHelper.ToFloat(GetNodeFieldValue(node, "bgmLoopEndTime", string.Empty), 0f);
			data.BgmPath = GetNodeFieldValue(node, "bgmPath", string.Empty);
			// Volume falls back to 50 rather than 0 when the cell is empty.
			data.Volume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "volume", string.Empty), 50);
			// Because of the case-insensitive switch, rows such as "lobby_bgm" and "LOBBY_BGM" map
			// to the same enum key and are reported here as duplicates.
			if(mBgmDataDictionary.ContainsKey(data.BgmType))
			{
				ExceptionLog.LogString("[BgmData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("bgmType has duplicated key:" + data.BgmType + System.Environment.NewLine + System.Environment.NewLine);
			}

			mBgmDataDictionary.AddVal(data.BgmType, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public BgmData GetBgmData(E_BGM_TYPE bgmType)
	{
		BgmData ret = null;
		mBgmDataDictionary.TryGetValue(bgmType, out ret);

		return ret;
	}

	public BgmData GetBgmDataOrNotNull(E_BGM_TYPE bgmType)
	{
		// The fallback BgmData is new on each miss and is not added to mBgmDataDictionary.
		return GetBgmData(bgmType) ?? new BgmData();
	}	

	public Dictionary<E_BGM_TYPE, BgmData> GetBgmDataDictionary()
	{
		// Returns the live enum-keyed dictionary, so changes a caller makes affect every later
		// GetBgmData result.
		return mBgmDataDictionary;
	}
	#endregion
	#region CharacterBook
	//! @brief 도감 정보 탭 1(영웅도감) 데이터 구조체
	public void ParseCharacterBook(XmlNode node)
	{ 
		if(node == null || node.Name != "CharacterBook")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "characterBookId", string.Empty);
			// The row is skipped when characterBookId is empty.
			if("characterBookId".Length > 0 && tDeterminant.Length < 1)
				return;

			CharacterBook data = new CharacterBook();

			data.CharacterBookId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "characterBookId", string.Empty), 0);
			// characterbookTab is matched case-insensitively against the five ECT_TAB values. An
			// empty cell leaves the field at its initial value without logging.
			switch(GetNodeFieldValue(node, "characterbookTab", string.Empty).ToUpper())
				{
				case "ECT_TAB_1": data.CharacterbookTab = E_CHARACTERBOOK_TAB.ECT_TAB_1; break;
				case "ECT_TAB_2": data.CharacterbookTab = E_CHARACTERBOOK_TAB.ECT_TAB_2; break;
				case "ECT_TAB_3": data.CharacterbookTab = E_CHARACTERBOOK_TAB.ECT_TAB_3; break;
				case "ECT_TAB_4": data.CharacterbookTab = E_CHARACTERBOOK_TAB.ECT_TAB_4; break;
				case "ECT_TAB_5": data.CharacterbookTab = E_CHARACTERBOOK_TAB.ECT_TAB_5; break;
				default:
				{
					if (GetNodeFieldValue(node, "characterbookTab", string.Empty).Length > 0)
					{
					ExceptionLog.LogString("CharacterBook invalid colType: E_CHARACTERBOOK_TAB : " + GetNodeFieldValue(node, "characterbookTab", string.Empty) + System.Environment.NewLine);
					}
					break;
				}
				}
			data.CharacterBookName = GetNodeFieldValue(node, "characterBookName", string.Empty);
			// characterList is read as a list of integers by GetInt32ListNodeFieldValue rather
			// than as a single value.
			data.CharacterList = GetInt32ListNodeFieldValue(node, "characterList");
			data.RewardHeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardHeroTemplateId", string.Empty), 0);
			// A duplicate characterBookId is logged but still passed to AddVal.
			if(mCharacterBookDictionary.ContainsKey(data.CharacterBookId))
			{
				ExceptionLog.LogString("[CharacterBook] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("characterBookId has duplicated key:" + data.CharacterBookId + System.Environment.NewLine + System.Environment.NewLine);
			}

			mCharacterBookDictionary.AddVal(data.CharacterBookId, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public CharacterBook GetCharacterBook(int characterBookId)
	{
		CharacterBook ret = null;
		mCharacterBookDictionary.TryGetValue(characterBookId, out ret);

		return ret;
	}

	public CharacterBook GetCharacterBookOrNotNull(int characterBookId)
	{
		// A miss yields a fresh empty CharacterBook that is not cached.
		return GetCharacterBook(characterBookId) ?? new CharacterBook();
	}	

	public Dictionary<int, CharacterBook> GetCharacterBookDictionary()
	{
		return mCharacterBookDictionary;
	}
	#endregion
	#region StrSheet_CharacterBook
	//! @brief 도감 정보 탭 1(영웅도감) 데이터 구조체
	public void ParseStrSheet_CharacterBook(XmlNode node)
	{ 
		if(node == null || node.Name != "StrSheet_CharacterBook")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "characterBookId", string.Empty);
			// Rows with an empty characterBookId are skipped.
			if("characterBookId".Length > 0 && tDeterminant.Length < 1)
				return;

			StrSheet_CharacterBook data = new StrSheet_CharacterBook();

			data.CharacterBookId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "characterBookId", string.Empty), 0);
			data.CharacterBookName = GetNodeFieldValue(node, "characterBookName", string.Empty);
			// Requires ParseCharacterBook to have stored this id first. Otherwise the text row is
			// logged and discarded without being stored anywhere.
			if(!mCharacterBookDictionary.ContainsKey(data.CharacterBookId))
			{
				ExceptionLog.LogString("[StrSheet_CharacterBook] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("characterBookId has invalid key:" + data.CharacterBookId + System.Environment.NewLine + System.Environment.NewLine);
				return;
			}

			// This copies the name into the shared CharacterBook object, replacing whatever
			// ParseCharacterBook read, including with an empty string.
			mCharacterBookDictionary[data.CharacterBookId].CharacterBookName = data.CharacterBookName;
			// A repeated id is logged after the CharacterBook name has already been replaced, so
			// the last row parsed wins on the CharacterBook.
			if(mStrSheet_CharacterBookDictionary.ContainsKey(data.CharacterBookId))
			{
				ExceptionLog.LogString("[StrSheet_CharacterBook] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("characterBookId has duplicated key:" + data.CharacterBookId + System.Environment.NewLine + System.Environment.NewLine);
			}

			mStrSheet_CharacterBookDictionary.AddVal(data.CharacterBookId, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public StrSheet_CharacterBook GetStrSheet_CharacterBook(int characterBookId)
	{
		StrSheet_CharacterBook ret = null;
		mStrSheet_CharacterBookDictionary.TryGetValue(characterBookId, out ret);

		return ret;
	}

	public StrSheet_CharacterBook GetStrSheet_CharacterBookOrNotNull(int characterBookId)
	{
		// A miss returns a new empty StrSheet_CharacterBook each call.
		return GetStrSheet_CharacterBook(characterBookId) ?? new StrSheet_CharacterBook();
	}	

	public Dictionary<int, StrSheet_CharacterBook> GetStrSheet_CharacterBookDictionary()
	{
		return mStrSheet_CharacterBookDictionary;
	}
	#endregion
	#region FellowShip
	// 일행모집
	public void ParseFellowShip(XmlNode node)
	{ 
		if(node == null || node.Name != "FellowShip")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "fellowShipId", string.Empty);
			// The row is skipped when fellowShipId is empty.
			if("fellowShipId".Length > 0 && tDeterminant.Length < 1)
				return;

			FellowShip data = new FellowShip();

			data.FellowShipId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "fellowShipId", string.Empty), 0);
			data.FellowShipName = GetNodeFieldValue(node, "fellowShipName", string.Empty);
			data.FellowShipRewardName = GetNodeFieldValue(node, "fellowShipRewardName", string.Empty);
			// conquerSeconds and sendCost default to 0 when their cells are empty.
			data.ConquerSeconds = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "conquerSeconds", string.Empty), 0);
			data.SendCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "sendCost", string.Empty), 0);
			// completeCostGem falls back to 30, not 0, when its cell is empty.
			data.CompleteCostGem = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "completeCostGem", string.Empty), 30);
			data.RewardIncreaseHeroLevel = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardIncreaseHeroLevel", string.Empty), 0);
			data.RewardHeroExp = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardHeroExp", string.Empty), 0);
			// The minimum and maximum money rewards are read independently, and nothing here
			// requires the minimum to be at most the maximum.
			data.RewardMoneyMin = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardMoneyMin", string.Empty), 0);
			data.RewardMoneyMax = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardMoneyMax", string.Empty), 0);
			// rewardIndunKeyCount falls back to 3 when its cell is empty.
			data.RewardIndunKeyCount = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardIndunKeyCount", string.Empty), 3);
			data.RewardDropBoxId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "rewardDropBoxId", string.Empty), 0);
			// A duplicate fellowShipId is logged but still handed to AddVal.
			if(mFellowShipDictionary.ContainsKey(data.FellowShipId))
			{
				ExceptionLog.LogString("[FellowShip] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("fellowShipId has duplicated key:" + data.FellowShipId + System.Environment.NewLine + System.Environment.NewLine);
			}

			mFellowShipDictionary.AddVal(data.FellowShipId, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public FellowShip GetFellowShip(int fellowShipId)
	{
		FellowShip ret = null;
		mFellowShipDictionary.TryGetValue(fellowShipId, out ret);

		return ret;
	}

	public FellowShip GetFellowShipOrNotNull(int fellowShipId)
	{
		// The fallback FellowShip is new on each miss and never stored.
		return GetFellowShip(fellowShipId) ?? new FellowShip();
	}	

	public Dictionary<int, FellowShip> GetFellowShipDictionary()
	{
		return mFellowShipDictionary;
	}
	#endregion
	#region StrSheet_FellowShip
	//! @brief 일행모집 텍스트 테이블
	public void ParseStrSheet_FellowShip(XmlNode node)
	{ 
		if(node == null || node.Name != "StrSheet_FellowShip")
			return;
 
		try
		{
			string tDeterminant = GetNodeFieldValue(node, "fellowShipId", string.Empty);
			// Rows with an empty fellowShipId are skipped.
			if("fellowShipId".Length > 0 && tDeterminant.Length < 1)
				return;

			StrSheet_FellowShip data = new StrSheet_FellowShip();

			data.FellowShipId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "fellowShipId", string.Empty), 0);
			data.FellowShipName = GetNodeFieldValue(node, "fellowShipName", string.Empty);
			// Needs the matching FellowShip to be loaded already. Otherwise the row is logged and
			// nothing is written to either dictionary.
			if(!mFellowShipDictionary.ContainsKey(data.FellowShipId))
			{
				ExceptionLog.LogString("[StrSheet_FellowShip] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("fellowShipId has invalid key:" + data.FellowShipId + System.Environment.NewLine + System.Environment.NewLine);
				return;
			}

			// The name is written onto the shared FellowShip before the reward name is read. If a
			// later step throws, this name change stays while the text row itself is not stored.
			mFellowShipDictionary[data.FellowShipId].FellowShipName = data.FellowShipName;
			// Only the reward name is read after the first write, so both text columns end up on
			// the FellowShip object.
			data.FellowShipRewardName = GetNodeFieldValue(node, "fellowShipRewardName", string.Empty);
			if(!mFellowShipDictionary.ContainsKey(data.FellowShipId))
			{
				ExceptionLog.LogString("[StrSheet_FellowShip] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("fellowShipId has invalid key:" + data.FellowShipId + System.Environment.NewLine + System.Environment.NewLine);
				return;
			}

			// This overwrites the reward name on the shared FellowShip, so afterwards both
			// FellowShipName and FellowShipRewardName come from this text sheet, empty cells
			// included.
			mFellowShipDictionary[data.FellowShipId].FellowShipRewardName = data.FellowShipRewardName;
			// A duplicate id is logged after both FellowShip fields have already been overwritten,
			// so the last row parsed wins there.
			if(mStrSheet_FellowShipDictionary.ContainsKey(data.FellowShipId))
			{
				ExceptionLog.LogString("[StrSheet_FellowShip] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("fellowShipId has duplicated key:" + data.FellowShipId + System.Environment.NewLine + System.Environment.NewLine);
			}

			// The text row is also kept separately, so the same strings can be read through
			// GetStrSheet_FellowShip or through the FellowShip entry.
			mStrSheet_FellowShipDictionary.AddVal(data.FellowShipId, data, null);
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e);
		}
	}

	public StrSheet_FellowShip GetStrSheet_FellowShip(int fellowShipId)
	{
		StrSheet_FellowShip ret = null;
		mStrSheet_FellowShipDictionary.TryGetValue(fellowShipId, out ret);

		return ret;
	}

	public StrSheet_FellowShip GetStrSheet_FellowShipOrNotNull(int fellowShipId)
	{
		// A miss returns a new empty StrSheet_FellowShip that is not added to the dictionary.
		return GetStrSheet_FellowShip(fellowShipId) ?? new StrSheet_FellowShip();
	}	

	public Dictionary<int, StrSheet_FellowShip> GetStrSheet_FellowShipDictionary()
	{
		// Returns the dictionary instance itself, so edits by callers change what
		// GetStrSheet_FellowShip returns later.
		return mStrSheet_FellowShipDictionary;
	}
	#endregion
}
