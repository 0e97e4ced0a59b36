using UnityEngine;

/// <summary>
/// A script that redraws a time once a second, as long as it is enabled.
/// </summary>
public abstract class DateTimeTick : MMBehavior
{
    private float mElapsed;

    protected abstract void SecondUpdate();

    void Update()
    {
        mElapsed += Time.unscaledDeltaTime;
        if (mElapsed >= 1f)
        {
            mElapsed -= 1f;
            SecondUpdate();
        }
    }
}
