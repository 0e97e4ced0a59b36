/*
 * Shows a game server notice in the same NoticeUI window, joining static title and contents
 * strings only when both are non-empty. ShowNoticeUI rebuilds noticeText first, then either opens
 * the window or, if the text is empty, marks isClosed without opening anything. Closing destroys
 * the object, and OnDestroy clears the static instance and pops the window.
 */
using System;
using UnityEngine;

internal class GameServerNoticeUI : MMBehavior
{
	public static bool isUpdated;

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
	/// Becomes true when the notice is skipped for empty text or closed by the button; it is never
	/// reset to false in this class.
	/// </summary>
	public static bool isClosed = false;

	private void Awake()
	{
		StaticClassDataHelper<GameServerNoticeUI>.SetStaticClass(this);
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
		// Example: an empty title with contents "B" leaves noticeText empty, so the check in
		// ShowNoticeUI treats the notice as already closed.
		if (noticeTitleText.Length > 0 && noticeContentsText.Length > 0)
		{
			noticeText = string.Format("{0} \n\n\n {1}", noticeTitleText, noticeContentsText);
		}
		// SetText skips the label if no instance has set mContentsLabel yet; Awake applies
		// noticeText then.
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
			Unity3dHelper.Component<GameServerNoticeUI>(gameObject);
		}
	}

	private void NoticeUICloseButtonEvent(GameObject sender)
	{
		isClosed = true;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnDestroy()
	{
		StaticClassDataHelper<GameServerNoticeUI>.Clear();
		// The close button only destroys the object, so the window manager pops its window here
		// instead.
		SingletonFactory<WindowManager>.Ins().CloseAndPopWindow();
	}
}
