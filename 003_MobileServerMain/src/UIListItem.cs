/// <summary>
/// One row of a UIReuseDraggablePanel: the object made from the row template and its place.
/// </summary>
public class UIListItem
{
    public UnityEngine.GameObject Target;
    public int Index;
}
