using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Attendance calendar popup; call ShowAttendanceUI to open it and fill it for the user's
/// attendance type.
/// </summary>
public class AttendanceUI : WindowBase
{

	#region variables

	private System.Action mCloseCallback = null;

	// 출석 데이터 셋팅.
	private UIReuseDraggablePanel reuseDraggablePanel = null;
	private UIScrollBar scrollBar = null;
	private UILabel dayCounter = null;
	 
	// 출석 UI 중간에 선물로 주는 아이템을 설명해주는 라벨.
	private UILabel lastRewardLabel1 = null;
	private UILabel lastRewardLabel2 = null;
	private UILabel titleLabel = null;

	// 해당 인덱스에 출석 애님을 보여줍니다.
	HashSet<int> ShowAttendanceAnim = new HashSet<int>();
	 
	// 선물로 줄 캐릭터 인스턴스를 생성하는 스크립트.
	CharacterSpwanTemplate characterSpwanTemplate = null;
	GameObjectLayerVisible characterHeaderPanel = null;
	CharacterInfoHeader characterInfoHeader = null;
	int lastRewardHeroTemplateId = 0;

	GameObjectLayerVisible cardPanel = null;
	ShopItem card = null;

	#endregion


	#region method

	 
	public static void ShowAttendanceUI(System.Action closeCallback, bool IsShowAttendanceAnim)
	{
		GameObject targetGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.AttendanceUI);

		if (targetGameObject == null)
		{
			return;
		}

		AttendanceUI component = Unity3dHelper.Component<AttendanceUI>(targetGameObject);

		// Items are built before the close callback is stored, so a window that fails to build
		// still gets the callback on close.
		component.CreateAttendanceItems(SingletonFactory<PersistantFromLobby>.Ins().UserAttendType, IsShowAttendanceAnim);

		component.mCloseCallback = closeCallback;
	}

	  
	protected override void OnAwake()
	{
		titleLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "50_Label_title");

		Unity3dHelper.FindChildAndComponentDoAction<UIReuseDraggablePanel>(gameObject, "UserCardList", (sender) =>
		{
			reuseDraggablePanel = sender;
			reuseDraggablePanel.templatePrefabDelegate = delegate()
			{
				return UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/DailyItemButton_new");
			};
		});

		Unity3dHelper.FindChildAndDoAction(gameObject, "25thTitle", (sender) =>
		{
			lastRewardLabel1 = Unity3dHelper.FindChildAndComponent<UILabel>(sender, "Label");
		});
		lastRewardLabel2 = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "25thDest");
		scrollBar = Unity3dHelper.FindChildAndComponent<UIScrollBar>(gameObject, "ScrollBar");
		dayCounter = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "DayCounter");
		  
		NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_OK_btn", (sender) =>
		{
			CloseWindow();
		}, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);

		Unity3dHelper.FindChildAndComponentDoAction<CharacterSpwanTemplate>(gameObject, "Character",(sender)=> 
		{
			characterSpwanTemplate = sender;
		});
		Unity3dHelper.FindChildAndComponentDoAction<GameObjectLayerVisible>(gameObject,"01CharacterHeader_Panel",(sender)=> 
		{
			characterHeaderPanel = sender;
			characterInfoHeader = Unity3dHelper.Component<CharacterInfoHeader>(sender);
			characterInfoHeader.ClickShowCharacterInfoCallBack = ClickShowCharacterInfo;
		});

		Unity3dHelper.FindChildAndComponentDoAction<GameObjectLayerVisible>(gameObject, "02Card_Panel", (sender) =>
		{
			cardPanel = sender;
			GameObject cardParent = Unity3dHelper.FindChild(cardPanel.gameObject,"CardParent");
			GameObject prefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Shop/Shop_ListUI");
			card = Unity3dHelper.Component<ShopItem>(NGUITools.AddChild(cardParent, prefab));
		});
		  
	}
	// 마지막에 주는 보상 캐릭터를 출석캐릭터 소개를 통해 보여줍니다. 클릭시 
	// ..현재는 캐릭터 이미지만 클릭 해서 보여줌
	void ClickShowCharacterInfo()
	{
		CharacterInfoInCharacterBook.ShowCharacterInfo(lastRewardHeroTemplateId, false);
	}
	
	// 정보 소개 통해서 출석부 전용 혜택 세팅을 세팅해줍니다.
	void RefreshOnlyHeroDisplayStat(int heroTemplateId)
	{
		if(characterInfoHeader != null)
		{
			DataSheet.HeroData tmpHeroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
			if( tmpHeroData != null )
			{
				UserHero tmpUserHero = new UserHero();
				// Holds the template id only, for display; no owned hero exists behind it.
				tmpUserHero.heroUniqueId = 0;			// 현재 출석부용 고유 아이디는 0
				tmpUserHero.heroTemplateId = heroTemplateId;
				
				characterInfoHeader.SetUserHeroDataForAttendanceUI(tmpUserHero);					// default 설정
			}
		}
		
	}

	void SetLastRewardData(DataSheet.AttendanceEvent data )
	{
		if (characterHeaderPanel != null)
		{
			Unity3dHelper.SetSafeActive(characterHeaderPanel.gameObject, data.RewardResType == DataSheet.E_RES_TYPE.ERT_HERO);
			// Only the null check on characterHeaderPanel is made here, so cardPanel must also
			// have been found in OnAwake.
			Unity3dHelper.SetSafeActive(cardPanel.gameObject, data.RewardResType != DataSheet.E_RES_TYPE.ERT_HERO);
		}
		
		if(data.RewardResType == DataSheet.E_RES_TYPE.ERT_HERO)
		{
			StartCoroutine(characterSpwanTemplate.CreateHero(data.RewardTemplateId, characterInfoHeader, 0));
			
			RefreshOnlyHeroDisplayStat(data.RewardTemplateId);		// 캐릭터 정보 소개에 대한 혜택 세팅
			lastRewardHeroTemplateId = data.RewardTemplateId;
		}
		else
		{
			lastRewardHeroTemplateId = 0;
			card.IsBuyButtonVisible = false;
			card.CanClickEvent = false;
			string spriteName = string.Empty;
			// Uses the icon of the first shop entry with the same resource type; if none match,
			// the sprite name stays empty.
			foreach(KeyValuePair<int, DataSheet.Shop> kv in SingletonFactory<DataSheet>.Ins().GetShopDictionary())
			{
				if(kv.Value.BuyResType == data.RewardResType)
				{
					spriteName = kv.Value.ShopIconSpriteName;
					break;
				}
			}
			
			card.SetData(0, 0,
			             data.AttendanceRewardDispName,
			             data.AttendanceRewardDescription,
			             0, false, false, false, string.Empty, spriteName, string.Empty);
		}
	}

	void CreateAttendanceItems(DataSheet.E_ATTENDANCE_TYPE attendType, bool IsShowAttendanceAnim)
	{
		List<DataSheet.AttendanceEvent> attendanceList = new List<DataSheet.AttendanceEvent>();
		foreach (var kv in SingletonFactory<DataSheet>.Ins().GetAttendanceEventDictionary())
		{
			if(kv.Value.AttendType == attendType)
			{
				attendanceList.AddListVal(kv.Value);
			}
		}
		// 유저의 출석정보가 없으면 특별한 경우가 아니면 잘못된 경우이므로 UserAttendType.NONE 이 나옵니다.
		if(attendanceList.Count == 0 )
		{
			DebugLogHelper.LogError(string.Format("AttendanceEvent AttendType:{0} length is 0.",attendType));
			return;
		}
		
		// 출석 제일 작은 숫자부터 큰 숫자순으로 
		attendanceList.Sort(delegate(DataSheet.AttendanceEvent a, DataSheet.AttendanceEvent b)
		{
			// Subtraction as a comparer works because day numbers are small.
			return a.AttendDay - b.AttendDay;
		});

		ShowAttendanceAnim.Clear();

		// Called for each cell the panel creates or reuses, so cells only show data when they
		// scroll into view.
		reuseDraggablePanel.Init(attendanceList.Count, delegate(UIListItem item, int index)
			{
				if (item.Target == null)
				{
					DebugLogHelper.LogError(string.Format("CreateAttendanceItems Item Target is null!!"));
					return;
				}	
				Unity3dHelper.Component<AttendanceButton>(item.Target).SetAttendanceData(attendanceList[index], IsShowAttendanceAnim);
				if (IsShowAttendanceAnim)
				{
					
					ShowAttendanceAnim.AddHashSet(index);
				}	
			});

		// 유저 접속 다음날 보여지니까 1일 차를 얻는다면 해당 날짜의 위치에 시킬 수 있게 GetScrollBarPosition 함수를 마들어 줌
		// 5를 기준으로 몇페이지에 있는가에 대한 줄이 몇개가 되는지 값 찾고 그 가운데 값을 구한다. 현재는 5개만 보여주지만 5개 이상시 스크롤 해서 오른쪽으로 넘어간다.
		scrollBar.value = GetScrollBarPosition();
		// UserAttendanceDay must be between 1 and the item count, or this index is out of range.
		titleLabel.text = attendanceList[SingletonFactory<PersistantFromLobby>.Ins().UserAttendanceDay-1].AttendanceWindowTitle;
		dayCounter.text = string.Format("{0}/{1}",
		                                SingletonFactory<PersistantFromLobby>.Ins().UserAttendanceDay,
		                                reuseDraggablePanel.ItemCount);

		lastRewardLabel1.text = reuseDraggablePanel.ItemCount.ToString();
		lastRewardLabel2.text = reuseDraggablePanel.ItemCount.ToString();

		// The last element is the highest day, which is the final reward shown on the side.
		SetLastRewardData(attendanceList[attendanceList.Count - 1]);
	}
	 
	
 

	// 유저 접속 날짜 기준으로 어디를 가리킬 것인가 갈 것인가 판둔 함수.
	float GetScrollBarPosition()
	{
		// 공식 : 해당 날짜를 5의 배수로 올림 기준 -1 을 하면 현재 날짜를 필요한 줄의 갯수가 나온다.
		// 해당 줄갯수에 5 를 곱해 앞부분을 0으로 만들고 1을 더해줘서 제일 앞으로 간다.
		return GetScrollBarPositionLeft((Mathf.CeilToInt((float)SingletonFactory<PersistantFromLobby>.Ins().UserAttendanceDay / 5.0f) - 1) * 5 + 1);
	}
	
	
	/// <summary>
	/// Gets the scroll bar position center.
	/// </summary>
	/// <returns>The scroll bar position center.</returns>
	/// <param name="attendDay">현시기 출석일자에서 1만큼 빼서 넣어준다.</param>
	float GetScrollBarPositionCenter(int attendDay)
	{
		// Total content width minus the visible width is the scrollable distance, which maps to
		// the scroll bar range 0 to 1.
		float cellWidth = (float)reuseDraggablePanel.cellWidth * reuseDraggablePanel.ItemCount;
		float viewSize = reuseDraggablePanel.GetComponent<UIPanel>().GetViewSize().x;
		float posSize = cellWidth - viewSize;
		// Offsets by half the view and adds half a cell so the day's cell centre lands at the view
		// centre.
		return (((attendDay-1) * reuseDraggablePanel.cellWidth) - (viewSize / 2f) + (reuseDraggablePanel.cellWidth / 2.0f)) / posSize;
	}


	float GetScrollBarPositionLeft(int attendDay)
	{
		float cellWidth = (float)reuseDraggablePanel.cellWidth * reuseDraggablePanel.ItemCount;
		float viewSize = reuseDraggablePanel.GetComponent<UIPanel>().GetViewSize().x;
		float posSize = cellWidth - viewSize;
		// Puts the left edge of the given day's cell at the left edge of the view; when the
		// content fits the view, posSize is zero or negative.
		if (posSize <= 0f)
		{
			return 0f;
		}
		return (((attendDay-1) * reuseDraggablePanel.cellWidth)) / posSize;
	}
	  

	protected override void OnAfterWindowClose()
	{
		if (mCloseCallback != null)
		{
			mCloseCallback();
			// Cleared after calling, so the callback runs at most once per opening.
			mCloseCallback = null;
		}
	}
	

	#endregion
}
