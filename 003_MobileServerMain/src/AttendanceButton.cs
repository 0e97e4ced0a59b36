/*
 * Fills one attendance-day slot from a DataSheet.AttendanceEvent by setting its name, reward
 * label, day label and reward sprite, then styles it by comparing the event's day with the lobby's
 * UserAttendanceDay. SetAttendanceData gets that comparison once from GetAttendanceCompleteType,
 * and the result drives the reward tint, the background sprite and the completion widgets. The
 * tweens it starts are kept in fields so that a later call on the same slot can remove them before
 * styling it again.
 */
using System.Collections.Generic;
using UnityEngine;

public class AttendanceButton : MMBehavior
{

////////////////////////////////////////
	#region variables

	private enum E_ATTENDANCE_COMPLETE_TYPE
	{
		/// <summary>
		/// Chosen by GetAttendanceCompleteType: a later day is not yet complete, an earlier day is
		/// complete, and the user's current day is now complete.
		/// </summary>
		EACT_NOT_YET_COMPLETE,
		EACT_COMPLETE,
		EACT_NOW_COMPLETE
	}


	private TweenWidgetColor tweenWidgetColor = null;
	private Color disableColor = new Color(0.2f, 0.2f, 0.2f);
	private List<TweenAlpha> tweenAlphaList = new List<TweenAlpha>();

	#endregion




////////////////////////////////////////
	#region method

	 


	public void SetAttendanceData(DataSheet.AttendanceEvent data, bool IsShowTweenAction)
	{
		if(data == null)
		{
			return;
		}
		
		// 오른쪽 정리 부분 수치 세팅. 라벨 및 스프라이트 변경 부분
		gameObject.name = string.Format("{0}_Attendance",Unity3dHelper.ToZeroPaddingString(data.AttendDay, 2));
		Unity3dHelper.FindChildAndComponentDoAction<UILabel>( gameObject, "Reward_Label", (UILabel sender) =>
		{
			sender.text = data.AttendanceRewardDispName;
		});
		Unity3dHelper.FindChildAndComponentDoAction<UILabel>( gameObject, "Daliy_Label", (UILabel sender) =>
		{
			sender.text = data.AttendDay.ToString();
		});

		Unity3dHelper.FindChildAndComponentDoAction<UISprite>( gameObject, "Sprite (Reward)", (UISprite sender) =>
		{
			sender.spriteName = RewardSpriteDataHelper.GetSmallRewardSpriteName(data.RewardResType, data.RewardTemplateId);
		});

		// 각 출석별 상황마다 다른 UI 작업.
		E_ATTENDANCE_COMPLETE_TYPE eact = GetAttendanceCompleteType(data);
		Unity3dHelper.FindChildAndDoAction(gameObject, "RewardWidgets", (GameObject sender)=> 
		{
			UIWidgetEnableColor uiWidgetEnableColor = Unity3dHelper.Component<UIWidgetEnableColor>(sender);
			uiWidgetEnableColor.DisableColor = disableColor;
			// Both completed states enable the reward widgets, and disabled widgets use the
			// disableColor assigned just above.
			uiWidgetEnableColor.SetWidgetEnable(eact != E_ATTENDANCE_COMPLETE_TYPE.EACT_NOT_YET_COMPLETE);
			// The old color tween is removed on every call, before a new one may start, so a slot
			// that is filled again does not keep a running tween.
			if(tweenWidgetColor != null) 
			{
				UnityEngine.GameObject.DestroyImmediate(tweenWidgetColor);
				tweenWidgetColor = null;
			}
			if(IsShowTweenAction && eact == E_ATTENDANCE_COMPLETE_TYPE.EACT_NOW_COMPLETE)
			{
				tweenWidgetColor = TweenWidgetColor.Begin(sender, UISettingConfig.Ins.AttendanceEnableDuration, disableColor, Color.white);
				// The fade from dark to white waits AttendanceWaitTime and then runs for
				// AttendanceEnableDuration.
				tweenWidgetColor.delay = UISettingConfig.Ins.AttendanceWaitTime;
			}
		});
		Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject,"30_ListPad",(UISprite sender)=> 
		{
			string spriteName = string.Empty;
			// 0번은 아직 완료가 되지 않음 1은 완료, 2는 현재 완료됨으로 나머지 이미지 변경
			if(eact == E_ATTENDANCE_COMPLETE_TYPE.EACT_NOT_YET_COMPLETE)
			{
				spriteName = AtlasConfig.Ins.BeforeAttendanceSpriteName;
			}
			else
			{
				spriteName = AtlasConfig.Ins.AfterAttendanceSpriteName;
			}
			NGUIExtensionHelper.SetSafeSpriteName(sender, spriteName);
		});
		 
		Unity3dHelper.FindChildAndDoAction(gameObject, "CompleteWidgets", (GameObject sender)=>
		{
			sender.SetActive(eact != E_ATTENDANCE_COMPLETE_TYPE.EACT_NOT_YET_COMPLETE);
			
			if(IsShowTweenAction && eact == E_ATTENDANCE_COMPLETE_TYPE.EACT_NOW_COMPLETE)
			{
				UIWidget[] widgetList = sender.GetComponentsInChildren<UIWidget>();
				foreach(UIWidget widget in widgetList)
				{
					// Each widget starts hidden, and its fade-in delay equals wait plus enable
					// duration, so it begins when the color tween ends; with a wait of 0.5 and a
					// duration of 1, the color runs from 0.5 to 1.5 and the fade starts at 1.5.
					widget.alpha = 0;
					TweenAlpha tmpTweenAlpha = TweenAlpha.Begin( widget.gameObject, UISettingConfig.Ins.AttendanceCompleteAlphaDuration, 1f);
					tmpTweenAlpha.delay = UISettingConfig.Ins.AttendanceEnableDuration + UISettingConfig.Ins.AttendanceWaitTime;

					tweenAlphaList.AddListVal(tmpTweenAlpha);
				}
			}
			else if(eact == E_ATTENDANCE_COMPLETE_TYPE.EACT_COMPLETE || eact == E_ATTENDANCE_COMPLETE_TYPE.EACT_NOW_COMPLETE)
			{
				// This branch covers earlier days and the current day shown without animation:
				// pending fades are destroyed and every widget is shown at full alpha.
				foreach(TweenAlpha tweenAlpha in tweenAlphaList)
				{
					UnityEngine.GameObject.DestroyImmediate(tweenAlpha);
				}
				tweenAlphaList.Clear();
				
				UIWidget[] widgetList = sender.GetComponentsInChildren<UIWidget>();
				foreach(UIWidget widget in widgetList)
				{
					widget.alpha = 1;
				}
			}
		});
	
	}



	// 각 출석별 상황마다 다른 UI 작업.
	private E_ATTENDANCE_COMPLETE_TYPE GetAttendanceCompleteType(DataSheet.AttendanceEvent data)
	{
		if(data == null)
		{
			return E_ATTENDANCE_COMPLETE_TYPE.EACT_NOT_YET_COMPLETE;
		}
		int userAttendanceDay = SingletonFactory<PersistantFromLobby>.Ins().UserAttendanceDay;
		
		// With UserAttendanceDay 3, day 3 gives NOW_COMPLETE, day 2 gives COMPLETE and day 5 gives
		// NOT_YET_COMPLETE.
		if(data.AttendDay == userAttendanceDay)
		{
			return E_ATTENDANCE_COMPLETE_TYPE.EACT_NOW_COMPLETE;
		}
		else if(data.AttendDay < userAttendanceDay)
		{
			return E_ATTENDANCE_COMPLETE_TYPE.EACT_COMPLETE;
		}
		else
		{
			return E_ATTENDANCE_COMPLETE_TYPE.EACT_NOT_YET_COMPLETE;
		}
	}

	#endregion 
////////////////////////////////////////		
}
