/*
 * Loads two string sheets from XML rows into DataSheet lookup tables and answers lookups on them.
 * Each parse call handles one row node: it skips rows whose key field is empty, logs key problems
 * through ExceptionLog and stores the row with AddVal. Ultimate item pool rows also copy their
 * description onto the matching entry of mUltimateItemPoolDictionary, so that dictionary must be
 * filled before these rows are parsed. An exception in a row is logged and swallowed, and parsing
 * goes on with the next call.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{	
	public void ParseStrSheet_UltimateItemPool(XmlNode node)
	{
		if (node == null || node.Name != "StrSheet_UltimateItemPool")
		{
			return;
		}
			
		try
		{
			string field0 = GetNodeFieldValue(node, "ultimateItemId", string.Empty);
			// A row with an empty ultimateItemId is skipped without any log entry.
			if ("ultimateItemId".Length > 0 && field0.Length < 1)
				return;

			StrSheet_UltimateItemPool element = new StrSheet_UltimateItemPool();
			element.UltimateItemId = GetNodeFieldValue(node, "ultimateItemId", string.Empty).ToInt32(0);
			element.UltimateItemDescription = GetNodeFieldValue(node, "ultimateItemDescription", string.Empty);

			// A row whose id has no entry in the item pool is logged and dropped, so it never
			// reaches the string dictionary.
			if (!mUltimateItemPoolDictionary.ContainsKey(element.UltimateItemId))
			{
				ExceptionLog.LogString("[StrSheet_UltimateItemPool] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("ultimateItemId has invalid key:" + element.UltimateItemId + Environment.NewLine + Environment.NewLine);
				return;
			}
			
			mUltimateItemPoolDictionary[element.UltimateItemId].UltimateItemDescription = element.UltimateItemDescription;

			// A duplicate id is only logged. The row still goes to AddVal below, and this row has
			// already overwritten the pool entry's description.
			if (mStrSheet_UltimateItemPoolDictionary.ContainsKey(element.UltimateItemId))
			{
				ExceptionLog.LogString("[StrSheet_UltimateItemPool] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("ultimateItemId has duplicated key:" + element.UltimateItemId + Environment.NewLine + Environment.NewLine);
			}
			
			mStrSheet_UltimateItemPoolDictionary.AddVal(element.UltimateItemId, element, null);
		}
		catch (Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	
	public StrSheet_UltimateItemPool GetStrSheet_UltimateItemPool(int ultimateItemId)
	{
		StrSheet_UltimateItemPool data = null;
		// On a miss, TryGetValue leaves data null, so unknown ids return null.
		mStrSheet_UltimateItemPoolDictionary.TryGetValue(ultimateItemId, out data);
		return data;
	}

	public StrSheet_UltimateItemPool GetStrSheet_UltimateItemPoolOrNotNull(int ultimateItemId)
	{
		// The fallback is a new empty object on each call and is not added to the dictionary.
		return GetStrSheet_UltimateItemPool(ultimateItemId) ?? new StrSheet_UltimateItemPool();
	}

	public Dictionary<int, StrSheet_UltimateItemPool> GetStrSheet_UltimateItemPoolDictionary()
	{
		// Returns the stored field itself, so changes made by callers alter the lookup table.
		return mStrSheet_UltimateItemPoolDictionary;
	}
	
	public void ParseStrSheet_LabelDisplay(XmlNode node)
	{
		if (node == null || node.Name != "StrSheet_LabelDisplay")
		{
			return;
		}
			
		try
		{
			string field0 = GetNodeFieldValue(node, "labelName", string.Empty);
			if ("labelName".Length > 0 && field0.Length < 1)
				return;

			StrSheet_LabelDisplay element = new StrSheet_LabelDisplay();
			element.LabelName = GetNodeFieldValue(node, "labelName", string.Empty);
			element.DisplayStr = GetNodeFieldValue(node, "displayStr", string.Empty);

			// A duplicate label name is logged but not rejected.
			if (mStrSheet_LabelDisplayDictionary.ContainsKey(element.LabelName))
			{
				ExceptionLog.LogString("[StrSheet_LabelDisplay] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("labelName has duplicated key:" + element.LabelName + Environment.NewLine + Environment.NewLine);
			}
			
			mStrSheet_LabelDisplayDictionary.AddVal(element.LabelName, element, null);
		}
		catch (Exception e)
		{
			ExceptionLog.Log(e);
		}
	}
	
	public StrSheet_LabelDisplay GetStrSheet_LabelDisplay(string labelName)
	{
		StrSheet_LabelDisplay data = null;
		mStrSheet_LabelDisplayDictionary.TryGetValue(labelName, out data);
		return data;
	}

	public StrSheet_LabelDisplay GetStrSheet_LabelDisplayOrNotNull(string labelName)
	{
		return GetStrSheet_LabelDisplay(labelName) ?? new StrSheet_LabelDisplay();
	}

	public Dictionary<string, StrSheet_LabelDisplay> GetStrSheet_LabelDisplayDictionary()
	{
		return mStrSheet_LabelDisplayDictionary;
	}
}
