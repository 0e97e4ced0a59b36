/*
 * Animates a battle text by the TickManager's delta time. Update turns elapsed time into a 0 to 1
 * rate that drives the rise, the fade and, for a critical hit, a shrink from CriticalScale to
 * normal size. It destroys the object when the rate reaches 1. SetOnAnimation restarts the clock.
 */
using UnityEngine;

/// <summary>
/// A floating battle text: with its animation it rises from its place plus RandomVector and
/// fades out over FloatTime, then goes; a critical hit also grows. Without the animation it just
/// shows for FloatTime.
/// </summary>
public class FloatingText : MMBehavior
{
    public float FloatTime = 1f;
    public float RiseHeight = 40f;
    public float CriticalScale = 1.5f;
    public Vector3 RandomVector = Vector3.zero;

    private bool mIsOnAnimation;
    private bool mIsCriticalAttack;
    private float mElapsed;
    private Vector3 mStartPosition;
    private Vector3 mStartScale;

    public string Text
    {
        get { UILabel label = GetComponentInChildren<UILabel>(); return label == null ? string.Empty : label.text; }
        set { UILabel label = GetComponentInChildren<UILabel>(); label.SetText(value); }
    }

    public Color TextColor
    {
        set { UILabel label = GetComponentInChildren<UILabel>(); if (label != null) label.color = value; }
    }

    public void SetOnAnimation(bool IsOnAnimation)
    {
        mIsOnAnimation = IsOnAnimation;
        mElapsed = 0f;
    }

    public void SetCriticalAttack(bool IsCriticalAttack)
    {
        mIsCriticalAttack = IsCriticalAttack;
    }

    void Start()
    {
        // The random offset is added once, at Start, so it shifts the whole path rather than
        // jittering each frame.
        mStartPosition = transform.localPosition + RandomVector;
        mStartScale = transform.localScale;
    }

    void Update()
    {
        mElapsed += UnitySingletonPersistent<TickManager>.Ins().deltaTime;
        // E.g. with FloatTime 1 and 0.25 s elapsed the rate is 0.25: the text is 10 of 40 units
        // up, at alpha 0.75, and a critical text is at 1.375 times its start scale.
        float rate = Mathf.Clamp01(mElapsed / FloatTime);
        if (mIsOnAnimation)
        {
            transform.localPosition = mStartPosition + new Vector3(0f, RiseHeight * rate, 0f);
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>())
            {
                widget.alpha = 1f - rate;
            }
            if (mIsCriticalAttack)
            {
                transform.localScale = mStartScale * Mathf.Lerp(CriticalScale, 1f, rate);
            }
        }
        if (rate >= 1f)
        {
            Destroy(gameObject);
        }
    }
}
