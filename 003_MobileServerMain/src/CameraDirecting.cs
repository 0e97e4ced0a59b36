using UnityEngine;

/// <summary>
/// The effect tool's hand-set camera directing of a final skill: how long the direct lasts.
/// </summary>
public class CameraDirecting : MonoBehaviour
{
    public float DirectTime = 1f;
}
