/*
 * On Awake, this behaviour finds the HeroListParents panel, gives it a template loader for list
 * items, and fills it with one row per making-hero id from the DataSheet. It also subscribes to
 * the user stack item packet event, which reruns every row's setup. MakingHeroList relies on the
 * find callback having already set heroScrollView.
 */
using UnityEngine;

public class MakingHeroUI
	: MMBehavior
{
	UIReuseDraggablePanel heroScrollView;

	void Awake()
	{
		Unity3dHelper.FindChildAndComponentDoAction<UIReuseDraggablePanel>(gameObject, "HeroListParents", sender =>
		{
			heroScrollView = sender;
			// Each row's prefab is loaded on demand through AssetBundleManager, from an asset
			// bundle or from Resources.
			heroScrollView.templatePrefabDelegate = () =>
			{
				return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Making/HeroListUI");
			};
		});

		// This must run after the find. If the child is missing, heroScrollView stays null and no
		// list is built.
		MakingHeroList();

		var observer = Unity3dHelper.Component<ObserverManagerBehavior>(gameObject);
		observer.AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERSTACKITEM_PACKET, OnEventFromObserver);
	}

	void OnEventFromObserver(E_OBSERVER_EVENT eventType, ObserverEventData data)
	{
		switch (eventType)
		{
			case E_OBSERVER_EVENT.EOE_RECEIVE_USERSTACKITEM_PACKET:
				if(heroScrollView != null)
				{
					heroScrollView.AgainAllExeCall();
				}
				break;
		}
	}

	void MakingHeroList()
	{
		if(heroScrollView == null)
		{
			return;
		}

		var makingHeroIdList = SingletonFactory<DataSheet>.Ins().GetMakingHeroDataDictionary().ToKeyList<int, DataSheet.MakingHeroData>();

		// The row count equals the number of sheet keys, and each row index picks the id at that
		// position in the key list.
		heroScrollView.Init(makingHeroIdList.Count, (item, index) =>
		{
			if(item.Target == null)
			{
				return;
			}

			var makeHeroList = Unity3dHelper.Component<MakingHeroList>(item.Target);
			makeHeroList.SetMakigHeroId(makingHeroIdList.GetValue(index));
			foreach(var col in makeHeroList.GetComponentsInChildren<Collider>(true))
			{
				// Pointing every collider's drag component at this panel, inactive children
				// included, lets dragging any part of a row scroll the list.
				Unity3dHelper.Component<UIDragScrollView>(col).scrollView = heroScrollView;
			}
		});
		NGUIHelper.AddDragScrollComponent_IfHasAnchorTarget(heroScrollView);
	}
}
