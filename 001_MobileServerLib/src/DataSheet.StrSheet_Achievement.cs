/*
 * Looks up achievement records by integer id and fills in their localized display strings from XML
 * rows. Each StrSheet_Achievement row has its id and three strings read. The strings are copied
 * onto the Achievement record with the same id in mAchievementDictionary, and the row is also
 * stored in mStrSheet_AchievementDictionary. The achievement dictionary must be filled before
 * these rows are parsed; otherwise every row is logged and dropped.
 */
using System;
using System.Xml;
using System.Collections.Generic;
public partial class DataSheet
{
	#region Achievement
	/// <summary>
	/// Returns null when the id is absent, because TryGetValue leaves the out value at its default.
	/// </summary>
	public DataSheet.Achievement GetAchievement(int achievementId)
	{
		DataSheet.Achievement achievement = null;
		mAchievementDictionary.TryGetValue(achievementId, out achievement);
		return achievement;
	}
	
	/// <summary>
	/// For an unknown id, callers get a new empty Achievement instead of null; it is not stored, so
	/// changes to it are lost.
	/// </summary>
	public DataSheet.Achievement GetAchievementOrNotNull(int achievementId)
	{
		DataSheet.Achievement achievement = GetAchievement(achievementId);
		return (achievement != null) ? achievement : new DataSheet.Achievement();
	}
	
	/// <summary>
	/// Returns the live dictionary, so changes callers make to it affect later lookups.
	/// </summary>
	public Dictionary<int, DataSheet.Achievement> GetAchievementDictionary()
	{
		return mAchievementDictionary;
	}
	#endregion
	
	#region StrSheet_Achievement
	/// <summary>
	/// Nodes with any other name are ignored silently, and any exception while reading fields is
	/// logged through ExceptionLog.Log rather than rethrown.
	/// </summary>
	public void ParseStrSheet_Achievement(XmlNode node)
	{
		if(node == null || node.Name != "StrSheet_Achievement")
		{
			return;
		}
		try
		{
			if("achievementId".Length > 0)
			{
				string achievementIdToString = GetNodeFieldValue(node, "achievementId", string.Empty);
				// A row with an empty achievementId is skipped without logging.
				if(achievementIdToString.Length < 1)
				{
					return;
				}
			}
			DataSheet.StrSheet_Achievement temp = new DataSheet.StrSheet_Achievement();
			temp.AchievementId = GetNodeFieldValue(node, "achievementId", string.Empty).ToInt32(0);
			temp.AchievementDispName = GetNodeFieldValue(node, "achievementDispName", string.Empty);
			// An id with no Achievement record is logged and the row dropped; nothing from that
			// row is copied or stored.
			if(!mAchievementDictionary.ContainsKey(temp.AchievementId))
			{
				ExceptionLog.LogString("[StrSheet_Achievement] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("achievementId has invalid key:" + temp.AchievementId + Environment.NewLine + Environment.NewLine);
				return;
			}
			// Each string is written onto the shared Achievement record as soon as it is read, so
			// it is visible through GetAchievement even before the row itself is stored.
			mAchievementDictionary[temp.AchievementId].AchievementDispName = temp.AchievementDispName;
			temp.RewardDispName = GetNodeFieldValue(node, "rewardDispName", string.Empty);
			if(!mAchievementDictionary.ContainsKey(temp.AchievementId))
			{
				ExceptionLog.LogString("[StrSheet_Achievement] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("achievementId has invalid key:" + temp.AchievementId + Environment.NewLine + Environment.NewLine);
				return;
			}
			mAchievementDictionary[temp.AchievementId].RewardDispName = temp.RewardDispName;
			temp.NpcDispScript = GetNodeFieldValue(node, "npcDispScript", string.Empty);
			if(!mAchievementDictionary.ContainsKey(temp.AchievementId))
			{
				ExceptionLog.LogString("[StrSheet_Achievement] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("achievementId has invalid key:" + temp.AchievementId + Environment.NewLine + Environment.NewLine);
				return;
			}
			mAchievementDictionary[temp.AchievementId].NpcDispScript = temp.NpcDispScript;
			// A duplicate id is logged, but the row is still passed to AddVal.
			if(mStrSheet_AchievementDictionary.ContainsKey(temp.AchievementId))
			{
				ExceptionLog.LogString("[StrSheet_Achievement] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
				ExceptionLog.LogString("achievementId has duplicated key:" + temp.AchievementId + Environment.NewLine + Environment.NewLine);
			}
			mStrSheet_AchievementDictionary.AddVal(temp.AchievementId, temp, null);
		}
		catch(Exception ex)
		{
			ExceptionLog.Log(ex);
		}
	}
	
	public DataSheet.StrSheet_Achievement GetStrSheet_Achievement(int achievementId)
	{
		DataSheet.StrSheet_Achievement StrSheet_Achievement = null;
		mStrSheet_AchievementDictionary.TryGetValue(achievementId, out StrSheet_Achievement);
		return StrSheet_Achievement;
	}
	
	/// <summary>
	/// Follows the same null-avoiding pattern as GetAchievementOrNotNull, and the empty fallback is
	/// likewise not stored.
	/// </summary>
	public DataSheet.StrSheet_Achievement GetStrSheet_AchievementOrNotNull(int achievementId)
	{
		DataSheet.StrSheet_Achievement StrSheet_Achievement = GetStrSheet_Achievement(achievementId);
		return (StrSheet_Achievement != null) ? StrSheet_Achievement : new DataSheet.StrSheet_Achievement();
	}
	
	public Dictionary<int, DataSheet.StrSheet_Achievement> GetStrSheet_AchievementDictionary()
	{
		return mStrSheet_AchievementDictionary;
	}
	#endregion
}
