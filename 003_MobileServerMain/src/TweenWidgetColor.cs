/*
 * Tweens the DisableColor of the UIWidgetEnableColor on the same object. Begin configures the
 * tween and applies the start colour at once, and each OnUpdate lerps from the start colour to the
 * end colour and sets the widget disabled so that colour is shown.
 */
using UnityEngine;


public class TweenWidgetColor : UITweener 
{
    private UIWidgetEnableColor widgetEnable = null;
    private Color mFromWidgetColorRatio = Color.white;
    private Color mToWidgetColorRatio = Color.white;
    
	void Awake()
	{
		widgetEnable = Unity3dHelper.Component<UIWidgetEnableColor>(gameObject);		
	}
	
    protected override void OnUpdate(float factor, bool isFinished)
    {        
        Color c = Color.Lerp(mFromWidgetColorRatio, mToWidgetColorRatio, factor);
		widgetEnable.DisableColor = c;
		widgetEnable.SetWidgetEnable(false);
    }

    static public TweenWidgetColor Begin(GameObject go, float duration, Color fromWidgetColorRatio, Color toWidgetColorRatio)
    {
        TweenWidgetColor comp = UITweener.Begin<TweenWidgetColor>(go, duration);
        comp.mFromWidgetColorRatio = fromWidgetColorRatio;
        comp.mToWidgetColorRatio = toWidgetColorRatio;

		// Applied immediately, so the widget shows the start colour before the first update.
		UIWidgetEnableColor widgetEnable = Unity3dHelper.Component<UIWidgetEnableColor>(go);
		widgetEnable.DisableColor = fromWidgetColorRatio;
		widgetEnable.SetWidgetEnable(false);
        

        // A zero or negative duration jumps straight to the end colour and stops the tween.
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }

        return comp;
    }
}
