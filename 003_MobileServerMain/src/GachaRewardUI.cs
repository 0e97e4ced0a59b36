/*
 * Shows a popup listing gacha results. The static entry point opens the window through the window
 * manager and passes a title and result list to SetReward. SetReward sets the title label and
 * fills a reusable scrolling panel. The first result's type picks the hero or item card prefab for
 * every row. Each row is filled by template id and then has its box collider removed. Closing via
 * the OK button sets the shop buy flag back to true and finishes the gacha-reward guide indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;
using static DataSheet;

public class GachaRewardUI : WindowBase
{
    public static void ShowGachaRewardUI(string titleStr, List<GachaResultData> rewardList)
    {
        GameObject gachaRewardUI = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.GachaRewardUI);
        // If the window manager returns no window, the method returns quietly and nothing is
        // shown.
        if (gachaRewardUI == null)
        {
            return;
        }

        var gachaRewardUcs = gachaRewardUI.Component<GachaRewardUI>();
        gachaRewardUcs.SetReward(titleStr, rewardList);
    }

    protected override void OnAwake()
    {
        gameObject.FindChildAndDoAction("70_OK_btn", delegate(GameObject sender)
        {
            sender.OnClickEvent(delegate (GameObject buttonSender)
            {
                CloseWindow();
            });
        });
    }

    protected override void OnAfterWindowClose()
    {
        // Runs on every close path, including the OK button, so purchases are only flagged as
        // allowed again after this window closes.
        ShopItem.IsCanBuyItem = true;

        UnitySingletonPersistent<PlayGuideHelper>.Ins().FinishIndicateUI(E_INDICATE_UI.GACHA_REWARD);
    }

    private void SetReward(string titleStr, List<GachaResultData> rewardList)
    {
        gameObject.FindChildAndComponentDoAction<UILabel>("50_Label_title", delegate(UILabel sender)
        {
            sender.text = titleStr;
        });

        gameObject.FindChildAndComponentDoAction<UIReuseDraggablePanel>("GachaResultList", delegate (UIReuseDraggablePanel reuseDraggablePanel)
        {
            var rewardFirstData = rewardList.FirstElement<GachaResultData>();
            // With an empty list this returns before Init, so the panel is never initialized.
            if (rewardFirstData == null)
            {
                return;
            }

            // Only the first result's type is read, so every row, in both the prefab choice and
            // the switch below, is treated as this type.
            E_RESULT_TYPE type = (E_RESULT_TYPE)rewardFirstData.GachaResultType;

            reuseDraggablePanel.templatePrefabDelegate = delegate ()
            {
                return type == E_RESULT_TYPE.HERO ? CardHelper.GetHeroCardPrefab() : CardHelper.GetItemCardPrefab();
            };

            reuseDraggablePanel.Init(rewardList.Count, delegate (UIListItem item, int index)
            {
                var rewardData = rewardList.GetValue<GachaResultData>(index);
                if (rewardData == null)
                {
                    DebugLogHelper.LogError($"GachaRewardUI data is null");
                    return;
                }

                // A type other than HERO or ITEM matches no case, leaving the row unfilled, though
                // its collider is still removed.
                switch (type)
                {
                    case E_RESULT_TYPE.HERO:
                        {
                            var heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(rewardData.TemplateId);
                            CardHelper.CardTemplateInit(item.Target, heroData);
                            break;
                        }
                    case E_RESULT_TYPE.ITEM:
                        {
                            ItemCardTemplate itemCardTemplate = item.Target.Component<ItemCardTemplate>();
                            itemCardTemplate.SetItemTempalteId(rewardData.TemplateId);
                            break;
                        }
                }

                // DestroyImmediate removes the collider at once rather than at the end of the
                // frame.
                RemoveBoxCollider(item.Target);
            });
        });
    }

    private void RemoveBoxCollider(GameObject targetObject)
    {
        BoxCollider boxCollider = targetObject.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            DestroyImmediate(boxCollider);
        }
    }
}

/// <summary>
/// Read-only pair of result type and template id, set once in the constructor.
/// </summary>
public class GachaResultData
{
    public readonly E_RESULT_TYPE GachaResultType;
    public readonly int TemplateId;

    public GachaResultData(E_RESULT_TYPE type, int templateId)
    {
        GachaResultType = type;
        TemplateId = templateId;
        
    }
}
