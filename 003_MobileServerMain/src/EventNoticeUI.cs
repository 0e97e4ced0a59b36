/*
 * Shows an event notice window whose text is built from static title and contents strings, which
 * are joined only when both are non-empty. Callers set the two strings and then call ShowNoticeUI,
 * which rebuilds noticeText and either opens the notice window or, when the text is empty, sets
 * isClosed at once. The close button sets isClosed and destroys the window, and OnDestroy then
 * pops it from the window manager.
 */
using System;
using UnityEngine;

internal class EventNoticeUI : MMBehavior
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

	/// <summary>
	/// Set true both when there is nothing to show and when the close button is pressed; nothing in
	/// this class sets it back to false.
	/// </summary>
	public static bool isClosed = false;

	private void Awake()
	{
		StaticClassDataHelper<EventNoticeUI>.SetStaticClass(this);
		Unity3dHelper.FindChildAndDoAction(base.gameObject, "Panel", delegate(GameObject sender)
		{
			mContentsLabel = Unity3dHelper.FindChildAndComponent<UILabel>(sender, "Notice_Label");
			mContentsLabel.SetText(noticeText);
		});
		NGUIExtensionHelper.FindChildAndAddClickEvent(base.gameObject, "60_Close_btn", NoticeUICloseButtonEvent, DataSheet.E_SYSTEM_SOUND.BUTTON_TAB);
		MakeNoticeText();
	}

	private static void MakeNoticeText()
	{
		noticeText = string.Empty;
		if (noticeTitleText == null)
		{
			noticeTitleText = string.Empty;
		}
		if (noticeContentsText == null)
		{
			noticeContentsText = string.Empty;
		}
		// Example: a title "A" with null contents becomes "A" plus an empty string, so noticeText
		// stays empty and ShowNoticeUI opens no window.
		if (noticeTitleText.Length > 0 && noticeContentsText.Length > 0)
		{
			noticeText = string.Format("{0} \n\n\n {1}", noticeTitleText, noticeContentsText);
		}
		// mContentsLabel is set by Awake; before any instance has woken SetText skips the null
		// label and Awake applies the text instead.
		mContentsLabel.SetText(noticeText);
	}

	public static void ShowNoticeUI()
	{
		MakeNoticeText();
		if (noticeText.Length <= 0)
		{
			isClosed = true;
			return;
		}
		GameObject gameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.NoticeUI);
		if (!(gameObject == null))
		{
			Unity3dHelper.Component<EventNoticeUI>(gameObject);
		}
	}

	private void NoticeUICloseButtonEvent(GameObject sender)
	{
		isClosed = true;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnDestroy()
	{
		StaticClassDataHelper<EventNoticeUI>.Clear();
		// Destroy is the only close path here, so popping the window in OnDestroy keeps the window
		// manager's stack in step with the destroyed object.
		SingletonFactory<WindowManager>.Ins().CloseAndPopWindow();
	}
}
