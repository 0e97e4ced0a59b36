/*
 * Counts the distinct hero ids listed across all character book entries and exposes that count.
 * AfterReadDataSheet_PostProcessing computes it, so CollectionHeroCount stays 0 until that call.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterBookDataManager : SingletonFactory<CharacterBookDataManager>
{
	private int mCollectionHeroCount;
	public int CollectionHeroCount
	{
		get
		{
			return mCollectionHeroCount;
		}
	}
	
	public override void AfterReadDataSheet_PostProcessing()
	{
		SetCollectionHeroCount();
	}
	
	void SetCollectionHeroCount()
	{
		// One shared set makes a hero listed in several books count once; for example, books [1,2]
		// and [2,3] give 3.
		HashSet<int> collectionHeroSet = new HashSet<int>();
		foreach (KeyValuePair<int,DataSheet.CharacterBook> kv in SingletonFactory<DataSheet>.Ins().GetCharacterBookDictionary())
		{
			DataSheet.CharacterBook data = kv.Value;
			HashSet<int> characterSet = data.CharacterList.ToHashSet();
			foreach (int heroId in characterSet)
			{
				collectionHeroSet.AddHashSet(heroId);
			}
		}
		
		mCollectionHeroCount = collectionHeroSet.Count;
	}
}
