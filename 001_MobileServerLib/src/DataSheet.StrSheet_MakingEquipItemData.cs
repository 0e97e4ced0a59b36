/*
 * Reads one localized-text row for craftable equipment from XML and copies its name, description
 * and stat-override text onto the matching entry in mMakingEquipItemDataDictionary. It also stores
 * the row in its own dictionary keyed by the same id, where the three getters below read it. Rows
 * can only be applied once the base making-equip-item data has been loaded, because an id with no
 * base entry is logged and dropped.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using LogType = ExceptionLog.LogType;

#endregion

public partial class DataSheet : SingletonFactory<DataSheet>
{


    /// <summary>
    /// Ignores a null node or one with another element name; any exception thrown while parsing is
    /// logged by the catch block and not rethrown.
    /// </summary>
    public void ParseStrSheet_MakingEquipItemData(XmlNode node)
    {
        if (node == null || node.Name != "StrSheet_MakingEquipItemData")
        {
            return;
        }

        try
        {
            // A missing or empty id ends parsing of this row before anything is written.
            var makingEquipItemId = GetNodeFieldValue(node, "makingEquipItemId", string.Empty);
            if ("makingEquipItemId".Length > 0 && makingEquipItemId.Length < 1)
            {
                return;
            }

            var data = new StrSheet_MakingEquipItemData();

            data.MakingEquipItemId = GetNodeFieldValue(node, "makingEquipItemId", string.Empty).ToInt32(0);
            data.MakingEquipItemName = GetNodeFieldValue(node, "makingEquipItemName", string.Empty);
            // The id must already exist in the base dictionary; otherwise two error lines are
            // logged and the row is skipped entirely.
            if (!mMakingEquipItemDataDictionary.ContainsKey(data.MakingEquipItemId))
            {
                ExceptionLog.LogString(
                    "[StrSheet_MakingEquipItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " +
                    Environment.NewLine);
                ExceptionLog.LogString("makingEquipItemId has invalid key:" + data.MakingEquipItemId +
                                       Environment.NewLine + Environment.NewLine);
                return;
            }

            // This writes straight into the shared base entry, so the name stays applied even if a
            // later step returns early.
            mMakingEquipItemDataDictionary[data.MakingEquipItemId].MakingEquipItemName = data.MakingEquipItemName;
            data.MakingEquipItemDescription = GetNodeFieldValue(node, "makingEquipItemDescription", string.Empty);
            if (!mMakingEquipItemDataDictionary.ContainsKey(data.MakingEquipItemId))
            {
                ExceptionLog.LogString(
                    "[StrSheet_MakingEquipItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " +
                    Environment.NewLine);
                ExceptionLog.LogString("makingEquipItemId has invalid key:" + data.MakingEquipItemId +
                                       Environment.NewLine + Environment.NewLine);
                return;
            }

            mMakingEquipItemDataDictionary[data.MakingEquipItemId].MakingEquipItemDescription =
                data.MakingEquipItemDescription;
            data.MakingEquipItemBasicStatOverride =
                GetNodeFieldValue(node, "makingEquipItemBasicStatOverride", string.Empty);
            if (!mMakingEquipItemDataDictionary.ContainsKey(data.MakingEquipItemId))
            {
                ExceptionLog.LogString(
                    "[StrSheet_MakingEquipItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " +
                    Environment.NewLine);
                ExceptionLog.LogString("makingEquipItemId has invalid key:" + data.MakingEquipItemId +
                                       Environment.NewLine + Environment.NewLine);
                return;
            }

            mMakingEquipItemDataDictionary[data.MakingEquipItemId].MakingEquipItemBasicStatOverride =
                data.MakingEquipItemBasicStatOverride;
            // A repeated id is only logged here; execution still continues to AddVal.
            if (mStrSheet_MakingEquipItemDataDictionary.ContainsKey(data.MakingEquipItemId))
            {
                ExceptionLog.LogString(
                    "[StrSheet_MakingEquipItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " +
                    Environment.NewLine);
                ExceptionLog.LogString("makingEquipItemId has duplicated key:" + data.MakingEquipItemId +
                                       Environment.NewLine + Environment.NewLine);
            }

            mStrSheet_MakingEquipItemDataDictionary.AddVal(data.MakingEquipItemId, data, null);
        }
        catch (Exception e)
        {
            ExceptionLog.Log(e);
        }
    }

    /// <summary>
    /// Returns null when no row with this id was parsed.
    /// </summary>
    public StrSheet_MakingEquipItemData GetStrSheet_MakingEquipItemData(int makingEquipItemId)
    {
        StrSheet_MakingEquipItemData data = null;
        mStrSheet_MakingEquipItemDataDictionary.TryGetValue(makingEquipItemId, out data);

        return data;
    }

    /// <summary>
    /// For an unknown id this returns a fresh, empty instance that is not stored in the dictionary,
    /// so changes to it do not persist.
    /// </summary>
    public StrSheet_MakingEquipItemData GetStrSheet_MakingEquipItemDataOrNotNull(int makingEquipItemId)
    {
        return GetStrSheet_MakingEquipItemData(makingEquipItemId) ?? new StrSheet_MakingEquipItemData();
    }

    /// <summary>
    /// Returns the dictionary itself rather than a copy, so a caller that modifies it changes the
    /// data every getter here sees.
    /// </summary>
    public Dictionary<int, StrSheet_MakingEquipItemData> GetStrSheet_MakingEquipItemDataDictionary()
    {
        return mStrSheet_MakingEquipItemDataDictionary;
    }
}
