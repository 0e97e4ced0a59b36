/*
 * Shows a notice as a WindowBase window whose text joins the static title and contents when
 * neither is null or empty. ShowNoticeUI rebuilds the text and opens the window only when the text
 * is non-empty. This class keeps no closed flag, and its close button goes through CloseWindow.
 */
using UnityEngine;

internal class NoticeUI : WindowBase
{
	private static UILabel mContentsLabel;

	public static string noticeTitleText
	{
		get;
		set;
	}

	public static string noticeContentsText
	{
		get;
		set;
	}

	public static string noticeText
	{
		get;
		set;
	}

	protected override void OnAwake()
	{
		StaticClassDataHelper<NoticeUI>.SetStaticClass(this);
		Unity3dHelper.FindChildAndDoAction(base.gameObject, "Panel", delegate(GameObject sender)
		{
			mContentsLabel = Unity3dHelper.FindChildAndComponent<UILabel>(sender, "Notice_Label");
			mContentsLabel.SetText(noticeText);
		});
		NGUIExtensionHelper.FindChildAndAddClickEvent(base.gameObject, "60_Close_btn", NoticeUICloseButtonEvent, DataSheet.E_SYSTEM_SOUND.BUTTON_TAB);
		NGUIExtensionHelper.FindChildAndAddClickEvent(base.gameObject, "Notice_Label", NoticeClickEvent);
		MakeNoticeText();
	}

	private static void MakeNoticeText()
	{
		noticeText = string.Empty;
		if (!string.IsNullOrEmpty(noticeTitleText) && !string.IsNullOrEmpty(noticeContentsText))
		{
			noticeText = string.Format("{0} \n\n\n {1}", noticeTitleText, noticeContentsText);
		}
		// mContentsLabel is static and is assigned only in OnAwake, so a call from ShowNoticeUI
		// before any window has woken reaches SetText with a null label.
		mContentsLabel.SetText(noticeText);
	}

	public static void ShowNoticeUI()
	{
		MakeNoticeText();
		// Example: a title with null contents gives Length 0, so no window opens and nothing else
		// is signalled.
		if (noticeText.Length > 0)
		{
			GameObject gameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.NoticeUI);
			if (!(gameObject == null))
			{
				Unity3dHelper.Component<NoticeUI>(gameObject);
			}
		}
	}

	private void NoticeUICloseButtonEvent(GameObject sender)
	{
		CloseWindow();
	}

	private void NoticeClickEvent(GameObject sender)
	{
	}

	private void NotShowOneDayCheckBoxClickEvent(GameObject sender)
	{
	}

	private void OnDestroy()
	{
		// Only the static instance registration is cleared here; closing the window is left to
		// CloseWindow.
		StaticClassDataHelper<NoticeUI>.Clear();
	}
}
