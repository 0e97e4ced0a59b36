using UnityEngine;

/// <summary>
/// The texts that float over a hero in battle (through its ShowFontHud): damage, heals, the name
/// of a skill effect put on it, and messages.
/// </summary>
public class BattleShowDamageAction
{
    public const string BATTLE_FONT_PREFAB = "Art/UI/Battle/BattleFont";
    static readonly Color HEAL_FONT_COLOR = Color.green;

    public void OnShowDamageFont(HERO_POS heroPos, int damage, bool isCritical)
    {
        AddFont(heroPos, isCritical ? ShowFontData.E_SHOW_FONT_TYPE.CRITICAL_DAMAGE_FONT : ShowFontData.E_SHOW_FONT_TYPE.DAMAGE_FONT, damage.ToString(), Color.white);
    }

    // The HP won ("+120", green; a critical heal floats as a critical), then the effect that
    // changed the heal, if one did.
    public void OnShowHealSkillEffectText(HERO_POS heroPos, int skillEffectId, int hpDelta, int appliedHealEffect, bool isCritical)
    {
        AddFont(heroPos, isCritical ? ShowFontData.E_SHOW_FONT_TYPE.CRITICAL_DAMAGE_FONT : ShowFontData.E_SHOW_FONT_TYPE.NORMAL_FONT_WITH_COLOR, "+" + hpDelta, HEAL_FONT_COLOR);
        if (appliedHealEffect != 0)
        {
            OnShowSkillEffectText(heroPos, appliedHealEffect, 0, false);
        }
    }

    // The effect's name, with its value when it has one ("Revive 500"); an immunity shows its name.
    public void OnShowSkillEffectText(HERO_POS heroPos, int skillEffectId, int value, bool isImmune)
    {
        DataSheet.SkillEffect skillEffect = SingletonFactory<DataSheet>.Ins().GetSkillEffect(skillEffectId);
        if (skillEffect == null || string.IsNullOrEmpty(skillEffect.SkillEffectDispName))
        {
            return;
        }
        OnShowMessageFont(heroPos, isImmune || value == 0 ? skillEffect.SkillEffectDispName : skillEffect.SkillEffectDispName + " " + value);
    }

    public void OnShowMessageFont(HERO_POS heroPos, string message)
    {
        AddFont(heroPos, ShowFontData.E_SHOW_FONT_TYPE.NORMAL_FONT_NO_COLOR, message, Color.white);
    }

    private void AddFont(HERO_POS heroPos, ShowFontData.E_SHOW_FONT_TYPE fontType, string message, Color fontColor)
    {
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        ShowFontHud fontHud = hero == null ? null : hero.GetComponentInChildren<ShowFontHud>();
        if (fontHud == null)
        {
            return;
        }
        fontHud.AddShowFontData(new ShowFontData { FontType = fontType, PrefabPath = BATTLE_FONT_PREFAB, ShowMessage = message, IsUseAnimation = true, FontColor = fontColor });
    }
}
