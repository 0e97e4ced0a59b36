using UnityEngine;

/// <summary>
/// The animation that opens a battle; it is valid when it has an animation with a clip to play.
/// </summary>
public class BattleStartAni : MMBehavior
{
    public bool IsValidate()
    {
        Animation startAnimation = GetComponent<Animation>();
        return startAnimation != null && startAnimation.clip != null;
    }
}
