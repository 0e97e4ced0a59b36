using UnityEngine;

/// <summary>
/// Shows the battle's effect prefabs on a hero: one that follows the hero, or one left where the
/// hero stood; it goes away by itself after the effects' time unless it is kept. Throws
/// projectiles.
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

    // The effect under the name, so RemoveEffect can take it off again.
    public GameObject CreateEffectWithName(string effectPath, GameObject target, E_EFFECT_STATUS effectStatus, string effectName)
    {
        GameObject effect = CreateEffect(effectPath, target, effectStatus);
        if (effect != null)
        {
            effect.name = effectName;
        }
        return effect;
    }

    public GameObject CreateEffectObjectFromEffectCreatorStruct(EffectCreator effectCreator, GameObject target, E_EFFECT_STATUS effectStatus, string effectName)
    {
        return CreateEffectWithName(effectCreator.EffectPath, target, effectStatus, effectName);
    }

    public void RemoveEffect(GameObject target, string effectName)
    {
        GameObject effect;
        while ((effect = target.FindChild(effectName)) != null)
        {
            Object.DestroyImmediate(effect);
        }
    }

    // Throws the projectile from the thrower to the end at the speed (units a second), then calls
    // back as it lands; a speed of 0 or less lands at once.
    public void CreateProjectTile(string projectilePath, GameObject thrower, Vector3 endPosition, int speed, System.Action arriveCallback)
    {
        GameObject projectile = speed <= 0 ? null : UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate(projectilePath);
        if (projectile == null)
        {
            arriveCallback.SafeInvoke();
            return;
        }
        UnitySingletonPersistent<CoroutineTimer>.Ins().StartCoroutine(FlyProjectile(projectile, thrower.transform.position, endPosition, speed, arriveCallback));
    }

    private System.Collections.IEnumerator FlyProjectile(GameObject projectile, Vector3 startPosition, Vector3 endPosition, int speed, System.Action arriveCallback)
    {
        float flyTime = Vector3.Distance(startPosition, endPosition) / speed;
        for (float elapsed = 0f; elapsed < flyTime; elapsed += Time.deltaTime)
        {
            projectile.transform.position = Vector3.Lerp(startPosition, endPosition, elapsed / flyTime);
            yield return null;
        }
        Object.Destroy(projectile);
        arriveCallback.SafeInvoke();
    }
}
