/*
 * Each subclass builds one clickable NGUI label under a given parent and rewrites its text in
 * Refresh_View. Depending on the subclass, a click flips a BHSAdminOption flag on
 * PersistantFromLobby, cycles the frame rate target, or sends a server packet or admin command.
 * Make_ClickableView creates nothing when the parent or font is null, which leaves label null so
 * Refresh_View does nothing. Text is set before MakePixelPerfect and AddWidgetCollider, so the
 * label and its collider are sized to the first text.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class OptionSelectBase
{
	/// <summary>
	/// This field is assigned only by Make_ClickableView, so it stays null until that method
	/// succeeds.
	/// </summary>
	public UILabel label;

	public abstract void Make_ClickableView(GameObject parent, UIFont font);

	protected abstract void Refresh_View();
}

public class OptionSelect_ViewAllMessages : OptionSelectBase
{
	public OptionSelect_ViewAllMessages() : base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(font == null || parent == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, buttonSender =>
		{
			// The flag lives on a shared singleton rather than on this object, so every view of it
			// reads the same value.
			SingletonFactory<PersistantFromLobby>.Ins().BHSOption.VIEW_ALL_MESSAGES = !SingletonFactory<PersistantFromLobby>.Ins().BHSOption.VIEW_ALL_MESSAGES;
			Refresh_View();
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		if(SingletonFactory<PersistantFromLobby>.Ins().BHSOption.VIEW_ALL_MESSAGES)
		{
			label.text = "View All Messages";
		}
		else
		{
			label.text = "View Chatting";
		}
	}
}

public class OptionSelect_MakeDebugLog : OptionSelectBase
{
	public OptionSelect_MakeDebugLog() : base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(parent == null || font == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, buttonSender =>
		{
			SingletonFactory<PersistantFromLobby>.Ins().BHSOption.MakeDebugLog = !SingletonFactory<PersistantFromLobby>.Ins().BHSOption.MakeDebugLog;
			Refresh_View();
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		if(SingletonFactory<PersistantFromLobby>.Ins().BHSOption.MakeDebugLog)
		{
			label.text = "make debug log";
		}
		else
		{
			label.text = "NO debug log";
		}
	}
}

public class OptionSelect_FrameRate : OptionSelectBase
{
	public OptionSelect_FrameRate() : base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(parent == null || font == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, sender =>
		{
			// The click cycles FPS_25 to FPS_40 to FPS_MAX and back to FPS_25. Any other value
			// passes through unchanged.
			var targetFps = SingletonFactory<PlayerData>.Ins().PlayerGameOption.TargetFrameRate;

			switch(targetFps)
			{
				case GameOption.E_TARGET_FPS.FPS_25:
					targetFps = GameOption.E_TARGET_FPS.FPS_40;
					break;
				case GameOption.E_TARGET_FPS.FPS_40:
					targetFps = GameOption.E_TARGET_FPS.FPS_MAX;
					break;
				case GameOption.E_TARGET_FPS.FPS_MAX:
					targetFps = GameOption.E_TARGET_FPS.FPS_25;
					break;
			}

			// SetTargetFrameRate applies the new rate at once; the separate save call is what
			// persists the options.
			SingletonFactory<PlayerData>.Ins().PlayerGameOption.SetTargetFrameRate(targetFps);
			SingletonFactory<PlayerData>.Ins().SaveIntoUserOptionPref();

			Refresh_View();
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		label.text = string.Format("Frame Rate Target\n{0}", (SingletonFactory<PlayerData>.Ins().PlayerGameOption.TargetFrameRate).ToString());
	}
}

public class OptionSelect_ConnectedCount : OptionSelectBase
{
	public OptionSelect_ConnectedCount() : base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(parent == null || font == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, sender =>
		{
			UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_CONNECTED_ACCOUNTS();
			// The label text is fixed, so refreshing it does not show the count.
			Refresh_View();
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		label.text = "Connected Count";
	}
}

public class OptionSelect_OpenAllMaps : OptionSelectBase
{
	public OptionSelect_OpenAllMaps() : base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(parent == null || font == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, sender =>
		{
			// This command uses none of its numeric arguments, so all of them are zero.
			UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_ADMINCOMMAND(ADMINCOMMAND.TG_CS_OPENALLMAPS, 0, 0, 0f, 0f);
			Refresh_View();
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		label.text = "Open All Maps";
	}
}

public class OptionSelect_ClearMapId : OptionSelectBase
{
	public OptionSelect_ClearMapId() : base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(parent == null || font == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, sender =>
		{
			// The handler walks up from the clicked label to the owning OptionUI. If there is
			// none, the click does nothing.
			var option = NGUITools.FindInParents<OptionUI>(sender);

			if(option != null)
			{
				// The map list opens only from the callback passed to ForceCloseWindow.
				option.ForceCloseWindow(() =>
				{
					var mapNameList = new List<string>();
					var mapIndexIdMap = new Dictionary<int, int>();

					foreach(var pair in SingletonFactory<DataSheet>.Ins().GetMapDataDictionary())
					{
						mapNameList.AddListVal(MapDataHelper.GetMapName(pair.Value));
						// Each list position maps to its dictionary key, in enumeration order. For
						// example, the third name added sits at index 2 and maps to that entry's
						// key, so choosing row 2 sends that map id.
						mapIndexIdMap.AddVal(mapNameList.Count - 1, pair.Key);
					}

					ChannelUI.ShowChannelUI(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.OPTION_HEROSELECTLEVEL_WINDOW_TITLE), mapNameList, (channelBtn, index) =>
					{
						// The chosen index is the row's position in mapNameList, translated back
						// to the map's key before sending.
						UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_ADMINCOMMAND(ADMINCOMMAND.TG_CS_CLEARMAPID, mapIndexIdMap.GetVal(index), 0, 0f, 0f);
					});
				});
			}
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		label.text = "ClearMapId";
	}
}

public class OptionSelect_SetHighLevel : OptionSelectBase
{
	public OptionSelect_SetHighLevel()
		: base()
	{
	}

	public override void Make_ClickableView(GameObject parent, UIFont font)
	{
		if(parent == null || font == null)
		{
			return;
		}

		label = NGUITools.AddChild<UILabel>(parent);
		label.name = GetType().Name;
		label.bitmapFont = font;
		Refresh_View();

		label.MakePixelPerfect();
		NGUITools.AddWidgetCollider(label.gameObject);

		UIEventListenerHelper.OnClickEvent(label.gameObject, sender =>
		{
			// No target or amount is passed; every numeric argument is zero.
			UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_ADMINCOMMAND(ADMINCOMMAND.TG_CS_SETHIGHLEVEL, 0, 0, 0f, 0f);
			Refresh_View();
		});
	}

	protected override void Refresh_View()
	{
		if(label == null)
		{
			return;
		}

		label.text = "set high level";
	}
}
