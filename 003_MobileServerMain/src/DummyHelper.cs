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

    // Where the dummy stands, or the model itself when it has none.
    public Vector3 GetPosition(string dummyName, GameObject model)
    {
        Transform dummy = GetDummy(model, dummyName);
        return dummy == null ? model.transform.position : dummy.position;
    }
}
