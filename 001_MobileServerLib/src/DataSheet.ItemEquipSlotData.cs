using System;
using System.Collections.Generic;
using System.Xml;

//////////////////////////////////////////////////////////////////////////
// DataSheet: the equipment slots and the order the crafting window lists them in.
public partial class DataSheet
{
	[Serializable]
	public class ItemEquipSlotData
	{
		public E_ITEM_EQUIP_SLOT ItemEquipSlot;
		public int SortOrder;
	}

	private Dictionary<E_ITEM_EQUIP_SLOT, ItemEquipSlotData> mItemEquipSlotDataDictionary = new Dictionary<E_ITEM_EQUIP_SLOT, ItemEquipSlotData>();

	/// <summary>
	/// One row a slot, keyed by itemEquipSlot (a slot name); rows with an unknown slot are logged
	/// and dropped.
	/// </summary>
	public void ParseItemEquipSlotData(XmlNode node)
	{
		if (node == null || node.Name != "ItemEquipSlotData")
			return;

		ItemEquipSlotData data = new ItemEquipSlotData();
		string slot = GetNodeFieldValue(node, "itemEquipSlot", string.Empty);
		try
		{
			data.ItemEquipSlot = (E_ITEM_EQUIP_SLOT)Enum.Parse(typeof(E_ITEM_EQUIP_SLOT), slot, true);
		}
		catch (ArgumentException)
		{
			ExceptionLog.LogString("ItemEquipSlotData invalid colType: E_ITEM_EQUIP_SLOT : " + slot + Environment.NewLine);
			return;
		}
		data.SortOrder = GetNodeFieldValue(node, "sortOrder", string.Empty).ToInt32(0);
		mItemEquipSlotDataDictionary[data.ItemEquipSlot] = data;
	}

	public Dictionary<E_ITEM_EQUIP_SLOT, ItemEquipSlotData> GetItemEquipSlotDataDictionary()
	{
		return mItemEquipSlotDataDictionary;
	}
}
