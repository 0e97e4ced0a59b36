/*
 * Fills a skill description label from sheet data and the hero's current stats, then fades the
 * popup's widgets out after a pause. Awake records each active child widget's starting alpha, so
 * every showing starts from those values rather than from the faded state.
 */
using UnityEngine;
using System.Collections.Generic;

// Skill의 Explain 팝업에 붙는다.
public class SkillExplainEffect : MMBehavior
{    
    UILabel skillExplainLabel;
    Dictionary<UIWidget, float> mBasicAlphaDict = new Dictionary<UIWidget, float>();
    
    void Awake()
    {
        skillExplainLabel = gameObject.GetComponentInChildren<UILabel>();
        
        var uiWidgets = gameObject.GetComponentsInChildren<UIWidget>();
        foreach(var pair in uiWidgets) {
            mBasicAlphaDict.AddVal(pair, pair.alpha);
        }
    }
    /// <summary>
    /// Widgets not recorded in Awake, such as ones that were inactive then, start from full
    /// opacity.
    /// </summary>
    float GetBasicAlphaValue(UIWidget widget) {
        float basicAlpha = 1.0f;
        if (mBasicAlphaDict.TryGetValue(widget, out basicAlpha)) {
            return basicAlpha;
        }
        return 1.0f;
    }
    
    public void SetSkillExplain_AndShow(HERO_POS heroPos, int skillTemplateId, int heroTemplateId, int heroLevel, int heroEnchantNo, int reduceSkillCoolPercent) {
        var heroData = SingletonFactory<PersistantFromLobby>.Ins()
            .CurrentUserBattleContext.GetHeroData(heroPos);
        // Missing hero or skill data leaves the popup hidden and the label unchanged.
        if (heroData == null) {
            return;
        }

        var skillSheetData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
        if (skillSheetData == null) {
            return;
        }

        gameObject.SetActive(true);
        
        skillExplainLabel.SetText(SkillDataHelper.GetSkillExplain(
                skillSheetData,
                heroData.Defence.CurrentValue, 
                heroData.Attack.CurrentValue,
                heroTemplateId,
                heroLevel,
                heroEnchantNo,
                reduceSkillCoolPercent));
        
        var uiWidgets = gameObject.GetComponentsInChildren<UIWidget>();
        foreach(var pair in uiWidgets) {
            // Each showing restores the saved alpha, then fades it to 0 over one second after a
            // one-second delay.
            pair.alpha = GetBasicAlphaValue(pair);
            
            TweenAlpha tweenAlpha = UITweener.Begin<TweenAlpha>(pair.gameObject, 1f);
            tweenAlpha.from = pair.alpha;
            tweenAlpha.to = 0f;
            tweenAlpha.delay = 1f;
        }       
    }    
}
