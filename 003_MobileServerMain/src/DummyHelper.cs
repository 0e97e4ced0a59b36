using UnityEngine;

/// <summary>
/// Finds a model's dummies: the named bones or points under it (e.g. "Bip01 Pelvis").
/// </summary>
public class DummyHelper
{
    // The dummy anywhere under the model, or null when it has none.
    public Transform GetDummy(GameObject model, string dummyName)
    {
        GameObject dummy = model.FindChild(dummyName);
        return dummy == null ? null : dummy.transform;
    }
}
