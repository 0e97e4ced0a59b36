/*
 * Opens the world boss info window and fills its name and description labels from the current
 * boss's hero data. Clicking the OK button, which plays the small-button sound, closes the window.
 */
using UnityEngine;

public class WorldBossInfoUI : WindowBase
{
	public static void ShowWorldBossInfoUI()
	{
		var windowGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldBossInfoUI);
		// If the window object cannot be opened, the method does nothing further.
		if (windowGameObject == null) {
			return;
		}

		windowGameObject.Component<WorldBossInfoUI>();
	}

	protected override void OnAwake()
	{
		gameObject.FindChildAndComponentDoAction<UILabel>("51_Label", sender => sender.SetTextUseLabelDisplay(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.GetWorldBossName()));
		gameObject.FindChildAndComponentDoAction<UILabel>("53_Label", sender => sender.SetTextUseLabelDisplay(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.GetWorldBossInfo()));

		gameObject.FindChildAndAddClickEvent("70_OK_btn", sender => {
			CloseWindow();
		}, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
	}
}
