/// <summary>
/// Shows, above the target, the data sheet's display string for the effect type that was resisted;
/// nothing is shown when the sheet has no valid string. EffectType holds the same cast as the base
/// effect type.
/// </summary>
public class ImmunityToEffect : BehavioralEffectsBase
{
    public readonly DataSheet.E_EFFECT_TYPE EffectType;

    public ImmunityToEffect(ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple effectTuple) : base(effectTuple)
    {
        EffectType = (DataSheet.E_EFFECT_TYPE)effectTuple.skillEffectType;
    }

    #region BehavioralEffects.Overrides

    public override E_BEHAVIORAL_TYPE GetBehavioralType()
    {
        return E_BEHAVIORAL_TYPE.IMMUNITY_TO_EFFECTS;
    }

    protected override void BehavioralEffectsWork()
    {
        var sheet = SingletonFactory<DataSheet>.Ins();

        var str = sheet.GetImmunityDataDispString(EffectType);
        if (!str.IsValidString())
            return;

        Action.Instance<BattleShowDamageAction>().OnShowMessageFont(mTargetHeroPos, str);
    }

    #endregion
}
