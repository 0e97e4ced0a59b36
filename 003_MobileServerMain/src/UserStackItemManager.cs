/*
 * After the data sheet is read, builds a map from stack item id to hero template id out of the
 * making-hero data, skipping null entries. The lookups tell whether a stack item is a hero piece
 * and which hero it makes, and return 0 for ids that are not in the map.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserStackItemManager : SingletonFactory<UserStackItemManager>
{
	Dictionary<int, int> StackItemId2HeroPieceMap = new Dictionary<int, int>();
	
	public override void AfterReadDataSheet_PostProcessing()
	{
		foreach(var element in DataSheet.Ins().GetMakingHeroDataDictionary())
		{
			if(element.Value == null)
			{
				continue;
			}
			
			StackItemId2HeroPieceMap.AddVal(element.Value.StackItemId, element.Value.HeroTemplateId);
		}
	}
	
	public bool IsStackItemHeroPiece(int stackItemId)
	{
		return StackItemId2HeroPieceMap.ContainsKey(stackItemId);
	}
	
	public int GetPieceHeroTemplateId(int stackItemId)
	{
		if(IsStackItemHeroPiece(stackItemId) == false)
		{
			return 0;
		}
		
		return StackItemId2HeroPieceMap.GetVal(stackItemId);
	}
}
