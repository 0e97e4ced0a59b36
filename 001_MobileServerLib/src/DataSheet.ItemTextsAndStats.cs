/*
 * Loads item-related spreadsheet rows from XML nodes into DataSheet's lookup dictionaries, and
 * answers lookups from those dictionaries. Each Parse method takes one row node, ignores nodes
 * with a different name, skips rows whose key column is empty, and logs errors instead of throwing
 * them. The item string sheet writes display names into ItemData entries that are already in
 * mItemDataDictionary, so item data has to be loaded before it. Buff and debuff text is matched
 * case-insensitively to E_BUFF_DEBUFF_TYPE by three copies of the same switch, and stat rows are
 * grouped into lists per key. On a miss, the getters return null, a fresh default object, or a
 * fresh empty list; the dictionary getters hand out the live dictionaries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// Looks the id up through GetItemData. An unknown id gives string.Empty rather than null, so a
	/// caller can't tell an unknown id from an item whose name is empty. ItemDispName is
	/// overwritten by ParseStrSheet_ItemData, so the result depends on whether that sheet has been
	/// parsed yet.
	/// </summary>
	public string								GetItemDataDispString(int itemTemplateId)								{	ItemData itemTemplateData = GetItemData(itemTemplateId);	if (itemTemplateData != null)	return itemTemplateData.ItemDispName;		return string.Empty;		}
	/// <summary>
	/// TryGetValue sets the out value to null on a miss, so an unknown id returns null.
	/// </summary>
	public ItemData								GetItemData(int itemTemplateId)											{	ItemData itemTemplateData = null;		mItemDataDictionary.TryGetValue(itemTemplateId, out itemTemplateData);			return itemTemplateData;		}
	/// <summary>
	/// On a miss, returns a new default ItemData that is not added to the dictionary. Changes made
	/// to it are lost, and two misses give two separate objects.
	/// </summary>
	public ItemData								GetItemDataOrNotNull(int itemTemplateId)								{	ItemData itemTemplateData = GetItemData(itemTemplateId) ?? new ItemData();		return itemTemplateData;		}
	/// <summary>
	/// Returns the dictionary itself, not a copy, so anything a caller adds or removes changes what
	/// every lookup in this class sees.
	/// </summary>
	public Dictionary<int, ItemData>			GetItemDataDictionary()													{	return mItemDataDictionary;		}
	
	/// <summary>
	/// Handles one row of the item string sheet. It accepts a row only if its id already exists in
	/// mItemDataDictionary, copies the display name onto that ItemData, and also keeps the row in
	/// mStrSheet_ItemDataDictionary.
	/// </summary>
	public void									ParseStrSheet_ItemData(XmlNode node)
	{
		if (node == null)			return;
		// A node from another sheet is ignored without any log.
		if (node.Name != "StrSheet_ItemData")		return;

		try
		{
			string			itemTemplateIdProcessString		=	GetNodeFieldValue(node, "itemTemplateId", string.Empty);
			// The literal's length is always above zero, so this test only checks for an empty
			// itemTemplateId, and such a row is skipped without a log.
			if ("itemTemplateId".Length > 0 && itemTemplateIdProcessString.Length < 1)		return;

			StrSheet_ItemData	aStrSheet_ItemData		=	new StrSheet_ItemData();
		
			// The converted int, not the raw text, is the key used for every lookup and store
			// below.
			aStrSheet_ItemData.ItemTemplateId			=	GetNodeFieldValue(node, "itemTemplateId", string.Empty).ToInt32(0);
			aStrSheet_ItemData.ItemDispName			=	GetNodeFieldValue(node, "itemDispName", string.Empty);
			// Order rule: the item data sheet must be parsed first. A row whose id is not in
			// mItemDataDictionary yet is logged as an invalid key and dropped; nothing is stored
			// for it.
			if (!mItemDataDictionary.ContainsKey(aStrSheet_ItemData.ItemTemplateId))
			{
				ExceptionLog.LogString("[StrSheet_ItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("itemTemplateId has invalid key:" + aStrSheet_ItemData.ItemTemplateId + System.Environment.NewLine + System.Environment.NewLine);
				return;
			}
			// The name is written before the duplicate check, so a repeated id still overwrites
			// it. For example, rows for id 1001 with names "A" and then "B" leave ItemData showing
			// "B".
			mItemDataDictionary[aStrSheet_ItemData.ItemTemplateId].ItemDispName = aStrSheet_ItemData.ItemDispName;

			var isKeyAlreadyExist = mStrSheet_ItemDataDictionary.ContainsKey(aStrSheet_ItemData.ItemTemplateId);
			if (isKeyAlreadyExist)
			{
				ExceptionLog.LogString("[StrSheet_ItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("itemTemplateId has duplicated key:" + aStrSheet_ItemData.ItemTemplateId + System.Environment.NewLine + System.Environment.NewLine);
			}
			// A duplicate is only logged, and the row is still passed to AddVal. What the stored
			// entry ends up as for a repeated key is decided by AddVal.
			mStrSheet_ItemDataDictionary.AddVal(aStrSheet_ItemData.ItemTemplateId, aStrSheet_ItemData);
		}
		catch (System.Exception e)
		{
			// The failing row is dropped, and later calls carry on. If the exception comes after
			// the display name was written, that name stays on the ItemData even though no
			// string-sheet entry was stored.
			ExceptionLog.Log(e);
		}
	}
	/// <summary>
	/// TryGetValue leaves the result null when the id has no string-sheet row.
	/// </summary>
	public StrSheet_ItemData									GetStrSheet_ItemData(int itemTemplateId)						{	StrSheet_ItemData StrSheet_ItemData = null;		mStrSheet_ItemDataDictionary.TryGetValue(itemTemplateId, out StrSheet_ItemData);			return StrSheet_ItemData;		}
	/// <summary>
	/// A miss gives a new, unstored StrSheet_ItemData, so callers can read its fields without a
	/// null check.
	/// </summary>
	public StrSheet_ItemData									GetStrSheet_ItemDataOrNotNull(int itemTemplateId)				{	StrSheet_ItemData StrSheet_ItemData = GetStrSheet_ItemData(itemTemplateId) ?? new StrSheet_ItemData();		return StrSheet_ItemData;		}
	/// <summary>
	/// Hands out the live dictionary; changes made through it are seen by the getters above.
	/// </summary>
	public Dictionary<int, StrSheet_ItemData>					GetStrSheet_ItemDataDictionary()								{	return mStrSheet_ItemDataDictionary;		}
	
	/// <summary>
	/// Handles one row of the buff/debuff text sheet. It has one entry per E_BUFF_DEBUFF_TYPE,
	/// holding the buff text, debuff text and help text for that type.
	/// </summary>
	public void									ParseStrSheet_ItemBuffDebuff(XmlNode node)
	{
		if (node == null)			return;
		if (node.Name != "StrSheet_ItemBuffDebuff")		return;

		try
		{
			string			buffDebuffTypeProcessString		=	GetNodeFieldValue(node, "buffDebuffType", string.Empty);
			// A row with an empty buffDebuffType is skipped without a log, before any object is
			// built.
			if ("buffDebuffType".Length > 0 && buffDebuffTypeProcessString.Length < 1)		return;

			StrSheet_ItemBuffDebuff	aStrSheet_ItemBuffDebuff = new StrSheet_ItemBuffDebuff();

			// Uppercasing makes the match case-insensitive. For example, "maxHp" becomes "MAXHP"
			// and maps to MaxHP, while "Max_HP" matches no case. These cases must stay in step
			// with E_BUFF_DEBUFF_TYPE and with the two other copies of this switch below; an enum
			// value that is not listed here always falls to default.
			switch (GetNodeFieldValue(node, "buffDebuffType", string.Empty).ToUpper())
			{
			case "NONE":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.NONE;																break;
			case "MAXHP":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.MaxHP;																break;
			case "SPEED":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.Speed;															break;
			case "AGGRO":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.Aggro;															break;
			case "ATTACK":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.Attack;															break;
			case "DEFENCE":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.Defence;														break;
			case "CRITICALPROBPERCENT":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.CriticalProbPercent;						break;
			case "REGISTCRITICALPROB":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.RegistCriticalProb;								break;
			case "EVADEPROBPERCENT":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.EvadeProbPercent;									break;
			case "COUNTERPROBPERCENT":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.CounterProbPercent;								break;
			case "CONCENTRATION":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.Concentration;												break;
			case "DOUBLEATTACK":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.DoubleAttack;													break;
			case "REGISTDOT":												aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.RegistDOT;														break;
			case "REGISTDEBUFF":												aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.RegistDebuff;													break;
			case "REGISTCC":													aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.RegistCC;														break;
			case "REGISTDISTURB":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.RegistDisturb;													break;
			case "REGISTDISPEL":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.RegistDispel;												break;
			case "ADDPICKFRONTROW":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.AddPickFrontRow;											break;
			case "ADDPICKBACKROW":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.AddPickBackRow;												break;
			case "REDUCESKILLCOOLPERCENT":									aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;								break;
			case "FRONTROWADDDAMAGE":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;												break;
			case "BACKROWADDDAMAGE":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.BackRowAddDamage;												break;
			case "SOLOTARGETADDDAMAGE":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;										break;
			case "MANYTARGETADDDAMAGE":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;										break;
			case "PENETRATEADD":											aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.PenetrateAdd;												break;
			case "CRITICALATTACKBOOST":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;								break;
			case "NORMALATTACKEVADEADD":									aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;										break;
			case "SOLOTARGETADDHEAL":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;											break;
			case "MANYTARGETADDHEAL":										aStrSheet_ItemBuffDebuff.BuffDebuffType		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;											break;
			default:
				// Empty text has already returned above, so here any unmatched value is logged.
				// The row is not dropped: it keeps the BuffDebuffType that a new
				// StrSheet_ItemBuffDebuff starts with, and it is stored under that key.
				if (GetNodeFieldValue(node, "buffDebuffType", string.Empty).Length > 0)		ExceptionLog.LogString("StrSheet_ItemBuffDebuff invalid colType: E_BUFF_DEBUFF_TYPE : " + GetNodeFieldValue(node, "buffDebuffType", string.Empty) + System.Environment.NewLine);
				break;
			}
			// A missing column becomes an empty string, so these three fields are never null.
			aStrSheet_ItemBuffDebuff.BuffStr			=	GetNodeFieldValue(node, "buffStr", string.Empty);
			aStrSheet_ItemBuffDebuff.DebuffStr			=	GetNodeFieldValue(node, "debuffStr", string.Empty);
			aStrSheet_ItemBuffDebuff.Help				=	GetNodeFieldValue(node, "help", string.Empty);

			// Every unmatched type falls back to the same starting value. So two misspelled rows
			// collide here with each other, and also with a valid row that has that value.
			var isKeyAlreadyExist = mStrSheet_ItemBuffDebuffDictionary.ContainsKey(aStrSheet_ItemBuffDebuff.BuffDebuffType);
			if (isKeyAlreadyExist)
			{
				ExceptionLog.LogString("[StrSheet_ItemBuffDebuff] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString("buffDebuffType has duplicated key:" + aStrSheet_ItemBuffDebuff.BuffDebuffType + System.Environment.NewLine + System.Environment.NewLine);
			}
			// The row is handed to AddVal even when the key was already present.
			mStrSheet_ItemBuffDebuffDictionary.AddVal(aStrSheet_ItemBuffDebuff.BuffDebuffType, aStrSheet_ItemBuffDebuff);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	/// <summary>
	/// A type with no text row returns null.
	/// </summary>
	public StrSheet_ItemBuffDebuff							GetStrSheet_ItemBuffDebuff(E_BUFF_DEBUFF_TYPE buffDebuffType)							{	StrSheet_ItemBuffDebuff StrSheet_ItemBuffDebuff = null;		mStrSheet_ItemBuffDebuffDictionary.TryGetValue(buffDebuffType, out StrSheet_ItemBuffDebuff);			return StrSheet_ItemBuffDebuff;		}
	/// <summary>
	/// A miss gives a new, unstored object whose fields keep their defaults.
	/// </summary>
	public StrSheet_ItemBuffDebuff							GetStrSheet_ItemBuffDebuffOrNotNull(E_BUFF_DEBUFF_TYPE buffDebuffType)					{	StrSheet_ItemBuffDebuff StrSheet_ItemBuffDebuff = GetStrSheet_ItemBuffDebuff(buffDebuffType) ?? new StrSheet_ItemBuffDebuff();		return StrSheet_ItemBuffDebuff;		}
	/// <summary>
	/// Returns the live dictionary keyed by enum value.
	/// </summary>
	public Dictionary<E_BUFF_DEBUFF_TYPE, StrSheet_ItemBuffDebuff>		GetStrSheet_ItemBuffDebuffDictionary()														{	return mStrSheet_ItemBuffDebuffDictionary;		}
	
	/// <summary>
	/// Handles one row of the random stat sheet. Rows are grouped by their randomStat text, and
	/// several rows per key are expected, so there is no duplicate check. Each row holds one effect
	/// type and a min/max range for each of six star levels.
	/// </summary>
	public void									ParseItemStat(XmlNode node)
	{
		if (node == null)			return;
		if (node.Name != "ItemStat")		return;

		try
		{
			string			randomStatProcessString		=	GetNodeFieldValue(node, "randomStat", string.Empty);
			// A row with an empty randomStat is skipped without a log, because it would have no
			// group to go in.
			if ("randomStat".Length > 0 && randomStatProcessString.Length < 1)		return;

			ItemStat	aItemStat		=	new ItemStat();
		
			// The text is stored as written, not uppercased, so this key is case-sensitive.
			// GetItemStat must be given exactly the same spelling, unlike the effect columns.
			aItemStat.RandomStat			=	GetNodeFieldValue(node, "randomStat", string.Empty);
			aItemStat.RandomPortion			=	GetNodeFieldValue(node, "randomPortion", string.Empty).ToInt32(0);

			// An empty randomEffect does not skip the row. It falls to default with no log and
			// keeps the starting RandomEffect value; a non-empty unknown value is logged and kept
			// the same way.
			switch (GetNodeFieldValue(node, "randomEffect", string.Empty).ToUpper())
			{
			case "NONE":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.NONE;																break;
			case "MAXHP":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.MaxHP;																break;
			case "SPEED":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.Speed;															break;
			case "AGGRO":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.Aggro;															break;
			case "ATTACK":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.Attack;															break;
			case "DEFENCE":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.Defence;														break;
			case "CRITICALPROBPERCENT":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.CriticalProbPercent;						break;
			case "REGISTCRITICALPROB":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.RegistCriticalProb;								break;
			case "EVADEPROBPERCENT":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.EvadeProbPercent;									break;
			case "COUNTERPROBPERCENT":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.CounterProbPercent;								break;
			case "CONCENTRATION":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.Concentration;												break;
			case "DOUBLEATTACK":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.DoubleAttack;													break;
			case "REGISTDOT":												aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.RegistDOT;														break;
			case "REGISTDEBUFF":												aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.RegistDebuff;													break;
			case "REGISTCC":													aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.RegistCC;														break;
			case "REGISTDISTURB":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.RegistDisturb;													break;
			case "REGISTDISPEL":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.RegistDispel;												break;
			case "ADDPICKFRONTROW":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.AddPickFrontRow;											break;
			case "ADDPICKBACKROW":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.AddPickBackRow;												break;
			case "REDUCESKILLCOOLPERCENT":									aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;								break;
			case "FRONTROWADDDAMAGE":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;												break;
			case "BACKROWADDDAMAGE":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.BackRowAddDamage;												break;
			case "SOLOTARGETADDDAMAGE":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;										break;
			case "MANYTARGETADDDAMAGE":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;										break;
			case "PENETRATEADD":											aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.PenetrateAdd;												break;
			case "CRITICALATTACKBOOST":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;								break;
			case "NORMALATTACKEVADEADD":									aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;										break;
			case "SOLOTARGETADDHEAL":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;											break;
			case "MANYTARGETADDHEAL":										aItemStat.RandomEffect		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;											break;
			default:
				if (GetNodeFieldValue(node, "randomEffect", string.Empty).Length > 0)		ExceptionLog.LogString("ItemStat invalid colType: E_BUFF_DEBUFF_TYPE : " + GetNodeFieldValue(node, "randomEffect", string.Empty) + System.Environment.NewLine);
				break;
			}
			// The six star levels each get an independent min and max. Nothing checks that min is
			// at most max, or that the levels rise from star 1 to star 6.
			aItemStat.RandomStar1Min		=	GetNodeFieldValue(node, "randomStar1Min", string.Empty).ToInt32(0);
			aItemStat.RandomStar1Max		=	GetNodeFieldValue(node, "randomStar1Max", string.Empty).ToInt32(0);
			aItemStat.RandomStar2Min		=	GetNodeFieldValue(node, "randomStar2Min", string.Empty).ToInt32(0);
			aItemStat.RandomStar2Max		=	GetNodeFieldValue(node, "randomStar2Max", string.Empty).ToInt32(0);
			aItemStat.RandomStar3Min		=	GetNodeFieldValue(node, "randomStar3Min", string.Empty).ToInt32(0);
			aItemStat.RandomStar3Max		=	GetNodeFieldValue(node, "randomStar3Max", string.Empty).ToInt32(0);
			aItemStat.RandomStar4Min		=	GetNodeFieldValue(node, "randomStar4Min", string.Empty).ToInt32(0);
			aItemStat.RandomStar4Max		=	GetNodeFieldValue(node, "randomStar4Max", string.Empty).ToInt32(0);
			aItemStat.RandomStar5Min		=	GetNodeFieldValue(node, "randomStar5Min", string.Empty).ToInt32(0);
			aItemStat.RandomStar5Max		=	GetNodeFieldValue(node, "randomStar5Max", string.Empty).ToInt32(0);
			aItemStat.RandomStar6Min		=	GetNodeFieldValue(node, "randomStar6Min", string.Empty).ToInt32(0);
			aItemStat.RandomStar6Max		=	GetNodeFieldValue(node, "randomStar6Max", string.Empty).ToInt32(0);

			// AddList files the row in the list for its randomStat, so all rows sharing that text
			// stay together under one key.
			mItemStatDictionary.AddList(aItemStat.RandomStat, aItemStat);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	/// <summary>
	/// On a hit, returns the stored list itself, so changes to it affect later lookups. On a miss,
	/// returns a new empty list that is not stored, so callers never get null, and adding to that
	/// list stores nothing.
	/// </summary>
	public List<ItemStat>										GetItemStat(string randomStat)						{	List<ItemStat> itemStatList = null;		if (mItemStatDictionary.TryGetValue(randomStat, out itemStatList))			return itemStatList;		return new List<ItemStat>();		}
	/// <summary>
	/// Returns the live dictionary of lists keyed by randomStat text.
	/// </summary>
	public Dictionary<string, List<ItemStat>>					GetItemStatDictionary()								{	return mItemStatDictionary;		}
	
	/// <summary>
	/// Handles one row of the exclusive stat sheet. Each row pairs a statEffect with an
	/// exclusiveEfect, both parsed as E_BUFF_DEBUFF_TYPE, and rows are grouped into lists by
	/// statEffect.
	/// </summary>
	public void									ParseItemExclusiveStat(XmlNode node)
	{
		if (node == null)			return;
		if (node.Name != "ItemExclusiveStat")		return;

		try
		{
			string			statEffectProcessString		=	GetNodeFieldValue(node, "statEffect", string.Empty);
			// Only statEffect is required; an empty one skips the row without a log.
			if ("statEffect".Length > 0 && statEffectProcessString.Length < 1)		return;

			ItemExclusiveStat	aItemExclusiveStat		=	new ItemExclusiveStat();
		
			// An unknown statEffect is logged but not rejected. The row keeps the starting
			// StatEffect value and is grouped under that key, mixed with any valid rows of that
			// type.
			switch (GetNodeFieldValue(node, "statEffect", string.Empty).ToUpper())
			{
			case "NONE":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.NONE;																break;
			case "MAXHP":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.MaxHP;																break;
			case "SPEED":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.Speed;															break;
			case "AGGRO":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.Aggro;															break;
			case "ATTACK":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.Attack;															break;
			case "DEFENCE":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.Defence;														break;
			case "CRITICALPROBPERCENT":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.CriticalProbPercent;						break;
			case "REGISTCRITICALPROB":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.RegistCriticalProb;								break;
			case "EVADEPROBPERCENT":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.EvadeProbPercent;									break;
			case "COUNTERPROBPERCENT":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.CounterProbPercent;								break;
			case "CONCENTRATION":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.Concentration;												break;
			case "DOUBLEATTACK":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.DoubleAttack;													break;
			case "REGISTDOT":												aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.RegistDOT;														break;
			case "REGISTDEBUFF":												aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.RegistDebuff;													break;
			case "REGISTCC":													aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.RegistCC;														break;
			case "REGISTDISTURB":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.RegistDisturb;													break;
			case "REGISTDISPEL":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.RegistDispel;												break;
			case "ADDPICKFRONTROW":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.AddPickFrontRow;											break;
			case "ADDPICKBACKROW":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.AddPickBackRow;												break;
			case "REDUCESKILLCOOLPERCENT":									aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;								break;
			case "FRONTROWADDDAMAGE":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;												break;
			case "BACKROWADDDAMAGE":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.BackRowAddDamage;												break;
			case "SOLOTARGETADDDAMAGE":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;										break;
			case "MANYTARGETADDDAMAGE":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;										break;
			case "PENETRATEADD":											aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.PenetrateAdd;												break;
			case "CRITICALATTACKBOOST":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;								break;
			case "NORMALATTACKEVADEADD":									aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;										break;
			case "SOLOTARGETADDHEAL":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;											break;
			case "MANYTARGETADDHEAL":										aItemExclusiveStat.StatEffect		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;											break;
			default:
				if (GetNodeFieldValue(node, "statEffect", string.Empty).Length > 0)		ExceptionLog.LogString("ItemExclusiveStat invalid colType: E_BUFF_DEBUFF_TYPE : " + GetNodeFieldValue(node, "statEffect", string.Empty) + System.Environment.NewLine);
				break;
			}
			// The column and property are spelled exclusiveEfect, and the XML field must use that
			// exact name. If it is missing or empty, the row keeps the starting ExclusiveEfect
			// value with no log. Both default branches log the same prefix, so a message shows the
			// bad value but not which column it came from.
			switch (GetNodeFieldValue(node, "exclusiveEfect", string.Empty).ToUpper())
			{
			case "NONE":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.NONE;																break;
			case "MAXHP":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.MaxHP;																break;
			case "SPEED":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.Speed;															break;
			case "AGGRO":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.Aggro;															break;
			case "ATTACK":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.Attack;															break;
			case "DEFENCE":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.Defence;														break;
			case "CRITICALPROBPERCENT":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.CriticalProbPercent;						break;
			case "REGISTCRITICALPROB":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.RegistCriticalProb;								break;
			case "EVADEPROBPERCENT":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.EvadeProbPercent;									break;
			case "COUNTERPROBPERCENT":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.CounterProbPercent;								break;
			case "CONCENTRATION":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.Concentration;												break;
			case "DOUBLEATTACK":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.DoubleAttack;													break;
			case "REGISTDOT":												aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.RegistDOT;														break;
			case "REGISTDEBUFF":												aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.RegistDebuff;													break;
			case "REGISTCC":													aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.RegistCC;														break;
			case "REGISTDISTURB":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.RegistDisturb;													break;
			case "REGISTDISPEL":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.RegistDispel;												break;
			case "ADDPICKFRONTROW":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.AddPickFrontRow;											break;
			case "ADDPICKBACKROW":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.AddPickBackRow;												break;
			case "REDUCESKILLCOOLPERCENT":									aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;								break;
			case "FRONTROWADDDAMAGE":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;												break;
			case "BACKROWADDDAMAGE":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.BackRowAddDamage;												break;
			case "SOLOTARGETADDDAMAGE":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;										break;
			case "MANYTARGETADDDAMAGE":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;										break;
			case "PENETRATEADD":											aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.PenetrateAdd;												break;
			case "CRITICALATTACKBOOST":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;								break;
			case "NORMALATTACKEVADEADD":									aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;										break;
			case "SOLOTARGETADDHEAL":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;											break;
			case "MANYTARGETADDHEAL":										aItemExclusiveStat.ExclusiveEfect		=	E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;											break;
			default:
				if (GetNodeFieldValue(node, "exclusiveEfect", string.Empty).Length > 0)		ExceptionLog.LogString("ItemExclusiveStat invalid colType: E_BUFF_DEBUFF_TYPE : " + GetNodeFieldValue(node, "exclusiveEfect", string.Empty) + System.Environment.NewLine);
				break;
			}

			// Rows are grouped by statEffect only; exclusiveEfect plays no part in the key.
			mItemExclusiveStatDictionary.AddList(aItemExclusiveStat.StatEffect, aItemExclusiveStat);
		}
		catch (System.Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	/// <summary>
	/// As with GetItemStat, a hit returns the live stored list, and a miss returns a new empty list
	/// that is not stored, so the result is never null.
	/// </summary>
	public List<ItemExclusiveStat>								GetItemExclusiveStat(E_BUFF_DEBUFF_TYPE statEffect)						{	List<ItemExclusiveStat> itemExclusiveStatList = null;		if (mItemExclusiveStatDictionary.TryGetValue(statEffect, out itemExclusiveStatList))			return itemExclusiveStatList;		return new List<ItemExclusiveStat>();		}
	/// <summary>
	/// Returns the live dictionary of lists keyed by statEffect.
	/// </summary>
	public Dictionary<E_BUFF_DEBUFF_TYPE, List<ItemExclusiveStat>>		GetItemExclusiveStatDictionary()													{	return mItemExclusiveStatDictionary;		}
}
