using UnityEngine;

/// <summary>
/// A card that CardRotation flips: it shows its "Back" or its "Front" child, and knows whether a
/// flip is under way.
/// </summary>
public class CardRotationListener : MMBehavior
{
    public bool IsRotating { get; private set; }

    public void StartRotation(bool isStart)
    {
        IsRotating = isStart;
    }

    public void SetVisiblaCardFace(bool isBack)
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Back"), isBack);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Front"), !isBack);
    }

    public void FinishRotation(bool isRotating)
    {
        IsRotating = isRotating;
    }
}
