/*
 * Stores an opened state per UI in PlayerData prefs, keyed by the enum member's name. It can also
 * queue an image text view event, built from the DataSheet's first-open data for that UI, into
 * NpcEventManager. SetOpenedUI is the public entry point and always records EUO_ALREADY_OPENED.
 */
using UnityEngine;

public class FirstOpenUIChecker
	: SingletonFactory<FirstOpenUIChecker>
{
	/// <summary>
	/// States are saved as their int values, so renumbering members changes what existing saved
	/// data means.
	/// </summary>
	enum E_UI_OPENED_STATE
	{
		EUO_NOT_OPENED = 0,
		EUO_SAVE_SHOW_EVENT = 1,
		EUO_ALREADY_OPENED = 2,
	}

	void AddFirstOpenImageTextViewId(DataSheet.E_UI_NAME uiName)
	{
		var firstOpenUIEventData = SingletonFactory<DataSheet>.Ins().GetFirstOpenUIEventData(uiName);

		// A UI with no first-open entry in the sheet queues nothing.
		if(firstOpenUIEventData == null)
		{
			return;
		}

		UnitySingletonPersistent<NpcEventManager>.Ins().AddEventId(new ImageTextViewEventData(firstOpenUIEventData.ImageTextViewId, ImageTextViewEventData.E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT.EFW_FIRST_OPENED_EVENT));
	}

	E_UI_OPENED_STATE GetUIOpenedState(DataSheet.E_UI_NAME uiName)
	{
		// The key is the enum member's name. A UI that was never saved reads back the
		// EUO_NOT_OPENED default.
		var uiKey = string.Format("{0}", uiName);
		return (E_UI_OPENED_STATE)SingletonFactory<PlayerData>.Ins().GetIntValuePrefs(uiKey, (int)E_UI_OPENED_STATE.EUO_NOT_OPENED);
	}

	void SaveUIState(DataSheet.E_UI_NAME uiName, E_UI_OPENED_STATE uiOpenedState)
	{
		var uiKey = string.Format("{0}", uiName);
		SingletonFactory<PlayerData>.Ins().SetIntValuePrefs(uiKey, (int)uiOpenedState);
	}

	public void SetOpenedUI(DataSheet.E_UI_NAME uiName)
	{
		SaveUIState(uiName, E_UI_OPENED_STATE.EUO_ALREADY_OPENED);
	}
}
