/// <summary>
/// A part of a window shown on a layer of its own (a hero model over the UI).
/// </summary>
public class GameObjectLayerVisible : MMBehavior
{
}
