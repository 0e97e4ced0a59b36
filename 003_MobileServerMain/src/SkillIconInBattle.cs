using UnityEngine;

/// <summary>
/// A hero's skill button in battle: the skill's icon, the cool time filling over it, a mark when
/// the skill is ready, a blink while the skill waits its turn, and a grey look when it can't be
/// used.
/// </summary>
public class SkillIconInBattle : MMBehavior
{
    public void SetSkillTemplateId(int skillTemplateId)
    {
        DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
        Unity3dHelper.FindChildAndComponentDoAction<UISprite>(gameObject, "Icon_Sprite", sender => sender.spriteName = skillData == null ? string.Empty : skillData.SkillIcon);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Disable"), false);
    }

    public void DecreaseSkillCool_UpdateSlider(float deltaTime, SkillCoolTimeData coolTimeData, bool IsCanUseSkill)
    {
        coolTimeData.DecreaseCoolTime(deltaTime);
        Unity3dHelper.FindChildAndComponentDoAction<UISlider>(gameObject, "CoolTime_Slider", sender => sender.value = coolTimeData.GetLeftCoolTimeRatio());
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Ready"), IsCanUseSkill && !coolTimeData.IsOnCoolTime());
    }

    public void SetBlinkSkillIcon(bool IsBlink)
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Blink"), IsBlink);
    }

    public void SetDisableBlinkUISprite()
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Blink"), false);
    }

    public void SetDisable()
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Disable"), true);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Ready"), false);
    }

    public void SetTouchEnable(bool IsEnable)
    {
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = IsEnable;
        }
        if (IsEnable)
        {
            Unity3dHelper.SetSafeActive(gameObject.FindChild("Disable"), false);
        }
    }
}
