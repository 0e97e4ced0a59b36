/// <summary>
/// Base for UI effects; StartAnimation does nothing unless overridden.
/// </summary>
public class IUIEffectBehavior : MMBehavior 
{	
	public virtual void StartAnimation()
	{}
}
