using UnityEngine;

/// <summary>
/// The dark filter over the screen while the tutorial points at one button: the button gets a
/// panel of its own so it shows above the filter.
/// </summary>
public class TutorialCameraFilter : MMBehavior
{
    public GameObject TargetGameObject { get; private set; }

    public static TutorialCameraFilter CreateTutorialCameraFilter(GameObject target)
    {
        GameObject filterObject = NGUITools.AddChild(NGUITools.GetRoot(target));
        filterObject.name = "TutorialCameraFilter";
        filterObject.AddComponent<UISprite>().color = new Color(0f, 0f, 0f, 0.6f);
        TutorialCameraFilter filter = filterObject.AddComponent<TutorialCameraFilter>();
        filter.TargetGameObject = target;
        if (target.GetComponent<UIPanel>() == null)
        {
            target.AddComponent<UIPanel>();
        }
        return filter;
    }
}
