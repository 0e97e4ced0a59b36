using System.Collections;
using UnityEngine;

/// <summary>
/// Plays a hero's animator states and calls back when a state has played through; moves the hero.
/// A cancelable state's end callback is dropped once another state is played over it.
/// </summary>
public class HeroAnimation : MMBehavior
{
    // How a move goes: a helper coming on stage, a near skill reaching its target, or a plain move.
    public enum HeroMoveType
    {
        EHMT_NONE,
        EHMT_STAGE_HELPER_COME,
        EHMT_SKILL_NEAR_ATTACK,
    }

    // The effect a state shows on the hero, by the state's name hash (none when it gives no path).
    public System.Func<int, string> AnimEffectPath;

    private int mPlayCount;

    public void PlayAnimation(int stateNameHash, float normalizedTime = float.NegativeInfinity)
    {
        ++mPlayCount;
        Unity3dHelper.Component<Animator>(gameObject).Play(stateNameHash, -1, normalizedTime);
        string effectPath = AnimEffectPath == null ? null : AnimEffectPath(stateNameHash);
        if (!string.IsNullOrEmpty(effectPath))
        {
            Action.Instance<BattleEffectAction>().CreateEffect(effectPath, gameObject);
        }
    }

    public void PlayAnimationCancelable(int stateNameHash, System.Action startCallback, System.Action finishCallback)
    {
        PlayAnimationWithCallback(stateNameHash, float.NegativeInfinity, true, startCallback, finishCallback);
    }

    public void PlayAnimationNotCancelable(int stateNameHash, System.Action startCallback, System.Action finishCallback)
    {
        PlayAnimationWithCallback(stateNameHash, 0f, false, startCallback, finishCallback);
    }

    public void PlayAnimationAndNotCancelCallback(int stateNameHash, float normalizedTime, System.Action startCallback, System.Action finishCallback)
    {
        PlayAnimationWithCallback(stateNameHash, normalizedTime, false, startCallback, finishCallback);
    }

    private void PlayAnimationWithCallback(int stateNameHash, float normalizedTime, bool isCancelable, System.Action startCallback, System.Action finishCallback)
    {
        PlayAnimation(stateNameHash, normalizedTime);
        startCallback.SafeInvoke();
        StartCoroutine(WaitAnimationEnd(mPlayCount, isCancelable, finishCallback));
    }

    private IEnumerator WaitAnimationEnd(int playCount, bool isCancelable, System.Action finishCallback)
    {
        yield return new WaitForSeconds(AniHelper.GetCurrentRemainAnimationLength(Unity3dHelper.Component<Animator>(gameObject)));
        if (!isCancelable || playCount == mPlayCount)
        {
            finishCallback.SafeInvoke();
        }
    }

    // Moves the hero to the position in the given seconds, then calls back; every kind moves alike.
    public void SetItweenMoveTo(Vector3 position, float moveTime, HeroMoveType moveType, System.Action completeCallback = null)
    {
        StartCoroutine(MoveTo(position, moveTime, completeCallback));
    }

    private IEnumerator MoveTo(Vector3 position, float moveTime, System.Action completeCallback)
    {
        Vector3 from = CachedTransform.position;
        for (float elapsed = 0f; elapsed < moveTime; elapsed += Time.deltaTime)
        {
            CachedTransform.position = Vector3.Lerp(from, position, elapsed / moveTime);
            yield return null;
        }
        CachedTransform.position = position;
        completeCallback.SafeInvoke();
    }
}
