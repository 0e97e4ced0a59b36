using UnityEngine;

/// <summary>
/// Where a battle position stands and which way a hero there faces.
/// </summary>
public class HeroPosData
{
    public Vector3 WorldPos;
    public Quaternion WorldRotation;
}
