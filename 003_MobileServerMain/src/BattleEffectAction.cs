using UnityEngine;

/// <summary>
/// Shows the battle's effect prefabs on a hero: one that follows the hero, or one left where the
/// hero stood; it goes away by itself after the effects' time unless it is kept.
/// </summary>
public class BattleEffectAction
{
    public GameObject CreateEffect(string effectPath, GameObject target, E_EFFECT_STATUS effectStatus = E_EFFECT_STATUS.EES_AUTO_DESTROY, bool isStayAtTargetPosition = false)
    {
        if (string.IsNullOrEmpty(effectPath) || target == null)
        {
            return null;
        }
        GameObject effect = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate(effectPath);
        if (effect == null)
        {
            return null;
        }
        effect.transform.position = target.transform.position;
        if (!isStayAtTargetPosition)
        {
            effect.transform.parent = target.transform;
        }
        switch (effectStatus)
        {
            case E_EFFECT_STATUS.EES_AUTO_DESTROY:
                Object.Destroy(effect, EffectConfig.MAX_TOTAL_EFFECT_TIME);
                break;
            case E_EFFECT_STATUS.EES_AUTO_DESTROY_AFTER_FIXED_UPDATE:
                Object.Destroy(effect, Time.fixedDeltaTime);
                break;
        }
        return effect;
    }
}
