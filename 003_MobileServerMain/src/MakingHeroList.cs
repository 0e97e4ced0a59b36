/*
 * Shows one hero-making entry: a thumbnail, the hero's name, a progress bar of how many material
 * stack items the user holds against the required amount, and buttons to make the hero or view its
 * info and drop sources. Awake finds the widgets and builds the thumbnail. SetMakigHeroId fills
 * them from the data sheet and the user's item count. The click handlers look up the stored id
 * again when pressed.
 */
using UnityEngine;

public class MakingHeroList : MMBehavior
{
	/// <summary>
	/// Read by every click handler, so it must be set through SetMakigHeroId before any button is
	/// pressed.
	/// </summary>
	private int makingHeroId;
	private ThumbnailInCharacterBook heroThumbnail;
	private UILabel nameLabel;
	private UIButton heroSpwanButton;
	private UIProgressBar progressBar;
	private UILabel progressLabel;
	private GameObject spawnButtonGo;

	private void Awake()
	{
		Unity3dHelper.FindChildAndDoAction(base.gameObject, "ItemThumnail_Parents", delegate(GameObject sender)
		{
			this.InstantiateHeroThumbnail(sender.transform);
		});
		// make_Button is looked up twice: here as a UIButton, and below as a GameObject that gets
		// the click handler and the enable state.
		Unity3dHelper.FindChildAndComponentDoAction<UIButton>(base.gameObject, "make_Button", delegate(UIButton sender)
		{
			this.heroSpwanButton = sender;
		});
		NGUIExtensionHelper.FindChildAndAddClickEvent(base.gameObject, "HeroInfo_Button", new UIEventListener.VoidDelegate(this.ClickHeroDetailInfoButton), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
		NGUIExtensionHelper.FindChildAndAddClickEvent(base.gameObject, "DropInfo_Button", new UIEventListener.VoidDelegate(this.ClickHeroDropInfoButton), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
		Unity3dHelper.FindChildAndDoAction(base.gameObject, "make_Button", delegate(GameObject sender)
		{
			this.spawnButtonGo = sender;
			UIEventListenerHelper.OnClickEvent(this.spawnButtonGo, new UIEventListener.VoidDelegate(this.ClickHeroSpawnButton), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
		});
		this.nameLabel = Unity3dHelper.FindChildAndComponent<UILabel>(base.gameObject, "Name_Label");
		this.progressBar = Unity3dHelper.FindChildAndComponent<UIProgressBar>(base.gameObject, "Make_Progress Bar");
		this.progressLabel = Unity3dHelper.FindChildAndComponent<UILabel>(base.gameObject, "makeProgress_Label");
	}

	private void InstantiateHeroThumbnail(Transform parent)
	{
		if (null == parent)
		{
			return;
		}
		// Clears the parent first so repeated calls leave just one thumbnail. If adding the child
		// fails, heroThumbnail stays null and SetMakigHeroId skips it.
		Unity3dHelper.RemoveAllChild(parent);
		GameObject gameObject = Unity3dHelperEx.AddChild(parent, "Art/UI/BookThumnail_square");
		if (null == gameObject)
		{
			return;
		}
		this.heroThumbnail = Unity3dHelper.Component<ThumbnailInCharacterBook>(gameObject);
		this.heroThumbnail.SetVisibleThumbnailInfo(false, false, false, false);
	}

	public void SetMakigHeroId(int makingHeroId)
	{
		// Stored before the lookups, so the click handlers see the new id even when its data is
		// missing and the widgets are left unchanged.
		this.makingHeroId = makingHeroId;
		DataSheet.MakingHeroData makingHeroData = SingletonFactory<DataSheet>.Ins().GetMakingHeroData(makingHeroId);
		if (null == makingHeroData)
		{
			return;
		}
		DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(makingHeroData.HeroTemplateId);
		if (null == heroData)
		{
			return;
		}
		NGUIExtensionHelper.SetText(this.nameLabel, HeroHelper.GetHeroDispName(heroData));
		if (null != this.heroThumbnail)
		{
			this.heroThumbnail.SetHeroTemplateId(makingHeroData.HeroTemplateId);
			this.heroThumbnail.SetHeroLevelAndEnchantNo(0, 0);
			this.heroThumbnail.SetHeroPieceTemplate();
		}
		// Held count of the material stack item. For example, 30 held with Amount 50 shows 30/50
		// and the make button is disabled; 50 or more enables it.
		long stackItem = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(makingHeroData.StackItemId);
		this.SetProgressValues(stackItem, makingHeroData.Amount);
		if (null != this.spawnButtonGo)
		{
			Unity3dHelper.Component<UIButtonEnable>(this.spawnButtonGo).SetButtonEnable(stackItem >= makingHeroData.Amount);
		}
	}

	/// <summary>
	/// For example, 30 and 50 set the bar to 0.6 and the label to "30/50". The division is done in
	/// float.
	/// </summary>
	private void SetProgressValues(long currentValue, long maxValue)
	{
		if (null != this.progressBar)
		{
			this.progressBar.value = (float)currentValue / (float)maxValue;
		}
		NGUIExtensionHelper.SetText(this.progressLabel, string.Format("{0}/{1}", currentValue, maxValue));
	}

	/// <summary>
	/// Checks the count again from current user data rather than trusting the button state set
	/// earlier, and shows an alert instead of sending when materials fall short.
	/// </summary>
	private void ClickHeroSpawnButton(GameObject sender)
	{
		DataSheet.MakingHeroData makingHeroData = SingletonFactory<DataSheet>.Ins().GetMakingHeroData(this.makingHeroId);
		if (null == makingHeroData)
		{
			return;
		}
		long stackItem = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken.GetStackItem(makingHeroData.StackItemId);
		if (stackItem < makingHeroData.Amount)
		{
			PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_MAKING_HERO_LOW_MATERIAL), null);
			return;
		}
		// Stops without sending when the hero inventory check for one more hero fails.
		if (!SingletonFactory<PersistantFromLobby>.Ins().IsPermitHeroInven(1, true))
		{
			return;
		}
		// The request goes to the server only after both checks pass.
		UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_MAKING_HERO(this.makingHeroId);
	}

	private void ClickHeroDropInfoButton(GameObject sender)
	{
		DropInfoUI.ShowHeroPieceDropInfoUI(this.makingHeroId);
	}

	/// <summary>
	/// Opens the character info for the hero this entry makes, looked up from the stored making id.
	/// </summary>
	private void ClickHeroDetailInfoButton(GameObject sender)
	{
		DataSheet.MakingHeroData makingHeroData = SingletonFactory<DataSheet>.Ins().GetMakingHeroData(this.makingHeroId);
		if (null == makingHeroData)
		{
			return;
		}
		CharacterInfoInCharacterBook.ShowCharacterInfo(makingHeroData.HeroTemplateId, true);
	}
}
