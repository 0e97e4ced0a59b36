using UnityEngine;

/// <summary>
/// The effect tool's hand-set effect for a preview: the effect prefab to show on the hero when its
/// animation starts.
/// </summary>
public class EffectCreator : MonoBehaviour
{
    public string EffectPath;
}
