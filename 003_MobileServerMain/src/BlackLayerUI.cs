/*
 * A persistent full-screen overlay that fades black or white widgets in and out. Ins instantiates
 * it from a prefab on first use, and Awake records camera depth and each widget's starting alpha,
 * then hides it by zeroing culling masks and disabling panels. Each fade method asks WindowManager
 * to set the overlay's camera depth against open windows, shows cameras and panels, tints the
 * widgets, and starts a TweenAlpha on each panel. The caller's finish callback hangs on the first
 * panel's tween only.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlackLayerUI : MMBehavior
{
    private const string BLACK_LAYER_PREFAB_LOCATION = "Art/UI/BlackLayer/BlackLayerUI";

    /// <summary>
    /// Alpha each widget had at Awake, restored by InitPanel whenever the overlay goes from hidden
    /// to visible.
    /// </summary>
    private Dictionary<UIWidget, float> mWidgetDefaultAlphaMap = new Dictionary<UIWidget, float>();

    /// <summary>
    /// Highest depth among the overlay's cameras, seeded from the field's prior value of 0. Cameras
    /// at depths 5 and 12 give 12, and all-negative depths leave it at 0.
    /// </summary>
    public static float BLACK_LAYER_MAX_CAMERA_DEPTH;

    /// <summary>
    /// Starts true so that the SetCameraVisible(false) call at the end of Awake passes the equality
    /// guard and really hides the overlay.
    /// </summary>
    public bool IsCameraVisible = true;
    private List<Camera> mCameraList = new List<Camera>();

    #region Singleton
    static BlackLayerUI _ins = null;
    public static BlackLayerUI Ins()
    {
        // Loads the prefab when no instance exists yet. If loading fails it logs and returns null,
        // so callers can receive null.
        if (_ins == null)
        {
            GameObject res = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate(BLACK_LAYER_PREFAB_LOCATION);
            if (res == null)
            {
                DebugLogHelper.LogError(string.Format("{0} Prefab Is null!!", BLACK_LAYER_PREFAB_LOCATION));
                return null;
            }
            _ins = Unity3dHelper.Component<BlackLayerUI>(res);
        }

        return _ins;
    }

    void Awake()
    {
        if (_ins == null)
        {
            _ins = this;
        }
        else
        {
            // A second instance removes itself and skips all setup, leaving the first as the
            // singleton.
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

        foreach (Camera cam in gameObject.GetComponentsInChildren<Camera>())
        {
            BLACK_LAYER_MAX_CAMERA_DEPTH = cam.depth > BLACK_LAYER_MAX_CAMERA_DEPTH ? cam.depth : BLACK_LAYER_MAX_CAMERA_DEPTH;
        }

        foreach (UIWidget widget in gameObject.GetComponentsInChildren<UIWidget>())
        {
            mWidgetDefaultAlphaMap.AddVal(widget, widget.alpha);
        }

        foreach (Camera cam in gameObject.GetComponentsInChildren<Camera>())
        {
            mCameraList.AddListVal(cam);
        }

        SetCameraVisible(false);
    }
    #endregion

    public bool IsContainCamera(Camera cam)
    {
        return mCameraList.Contains(cam);
    }

    public void SetCameraDepth(float depth)
    {
        foreach (Camera cam in gameObject.GetComponentsInChildren<Camera>())
        {
            cam.depth = depth;
        }
    }

    public void SetCameraVisible(bool bValue)
    {
        // Repeated calls with the same value do nothing, so widget alphas are reset only on a real
        // hidden-to-visible change.
        if (IsCameraVisible == bValue) return;

        SetPanelVisible(bValue);
        if (bValue)
        {
            InitPanel();
        }
        IsCameraVisible = bValue;

        foreach (Camera cam in gameObject.GetComponentsInChildren<Camera>())
        {
            // When visible the cameras render only the overlay's own layer. When hidden a mask of
            // 0 renders nothing.
            cam.cullingMask = IsCameraVisible ? Unity3dHelper.GetLayerBit(gameObject.layer) : 0;
        }
    }

    void SetPanelVisible(bool bValue)
    {
        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>())
        {
            panel.enabled = bValue;
            panel.alpha = bValue ? 1f : 0f;
        }
    }

    #region TWEEN ALPHA

    #region 共用
    public void InitPanel()
    {
        foreach (KeyValuePair<UIWidget, float> kv in mWidgetDefaultAlphaMap)
        {
            // Skips widgets that were destroyed after Awake recorded them.
            if (kv.Key == null)
            {
                continue;
            }

            kv.Key.color = Color.black;
            kv.Key.alpha = kv.Value;
        }
    }

    void SetDefaultWidgetColor(Color color)
    {
        foreach (KeyValuePair<UIWidget, float> kv in mWidgetDefaultAlphaMap)
        {
            if (kv.Key == null)
            {
                continue;
            }

            kv.Key.color = color;
        }
    }
    #endregion   

    public void StartTweenAlpha(float alpha, float duration, System.Action finishCallback)
    {
        SingletonFactory<WindowManager>.Ins().SetCameraDepthMaxInOpendWindows(gameObject);
        SetCameraVisible(true);
        SetDefaultWidgetColor(Color.black);

        // Only the first panel's tween gets the callback, so finishCallback runs once however many
        // panels exist.
        bool isSetCallback = false;
        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>(true))
        {
            panel.alpha = 0f;
            TweenAlpha tween = TweenAlpha.Begin(panel.gameObject, duration, alpha);
            // A target of 1 fades up from 0, and any other target fades down from 1. For example,
            // alpha 0.5 tweens from 1 to 0.5.
            tween.from = alpha == 1f ? 0f : 1f;
            tween.delay = 0f;

            if (isSetCallback == false)
            {
                isSetCallback = true;
                tween.SetOnFinished(NGUIHelper.OneShotEventDelegate(() =>
                {
                    // The callback is not run inside the tween's finish event but queued through
                    // CoroutineTimer's after-frame call.
                    UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterFrame(finishCallback);
                }));
            }
        }
    }

    public void FadeOutAndInForPlayGuide(float fadeInTime, System.Action fadeOutCallback, System.Action fadeInOutFinishCallback)
    {
        
        SingletonFactory<WindowManager>.Ins().SetCameraDepthMaxInOpendWindows(gameObject);
        SetCameraVisible(true);
        SetDefaultWidgetColor(Color.black);

        bool isSetCallback = false;

        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>(true))
        {
            panel.alpha = 0f;
            // Unlike StartTweenAlpha, this reuses the panel's tween and sets from, to and duration
            // by hand, so it can be reversed later.
            TweenAlpha tween = Unity3dHelper.Component<TweenAlpha>(panel);
            tween.to = 1f;
            tween.from = 0f;
            tween.delay = 0f;
            tween.duration = 1f;
            float time = tween.amountPerDelta;

            tween.duration = fadeInTime;
            if (isSetCallback == false)
            {
                isSetCallback = true;
                // On fade-in end, fadeOutCallback runs and the handler is replaced. Toggle
                // reverses direction and ResetToBeginning restarts, so the tween fades back to 0
                // with the configured delay and duration, then calls fadeInOutFinishCallback.
                tween.SetOnFinished(NGUIHelper.OneShotEventDelegate(() =>
                {
                    Unity3dHelper.SafeInvoke(fadeOutCallback);

                    /////FadeOut
                    tween.SetOnFinished(NGUIHelper.OneShotEventDelegate(() =>
                    {
                        Unity3dHelper.SafeInvoke(fadeInOutFinishCallback);                       
                    }));
                    tween.delay = PlayGuideConfig.Ins.FadeOutDelayForPlayGuideStart;
                    tween.duration = PlayGuideConfig.Ins.FadeOutDurationForPlayGuideStart;
                    tween.Toggle();
                    tween.ResetToBeginning();                    
                }));
            }
            tween.Play(true);
        }

    }


    public void StartFadeOutForGoWorldBoss(System.Action finishFadeOutCallback)
    {
        SingletonFactory<WindowManager>.Ins().SetCameraDepthMaxInOpendWindows(gameObject);
        SetCameraVisible(true);
        SetDefaultWidgetColor(Color.black);

        bool isSetCallback = false;
        // Without the includeInactive argument, inactive panels are left out, unlike the two fades
        // above.
        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>())
        {
            panel.alpha = 0f;
            TweenAlpha tween = TweenAlpha.Begin(panel.gameObject, PlayGuideConfig.Ins.RunAway_FadeOutDuration, 1f);

            tween.delay = PlayGuideConfig.Ins.RunAway_FadeOutDelay;

            if (isSetCallback == false)
            {
                isSetCallback = true;
                tween.SetOnFinished(NGUIHelper.OneShotEventDelegate(() =>
                {
                    StaticClassDataHelper<BattleStageManager>.DoAction((bsManager) => bsManager.SetBattleAndUIVisibleBlack());
                    Unity3dHelper.SafeInvoke(finishFadeOutCallback);
                }));
            }
        }
    }

    public void StartWhiteFadeOut(System.Action callback)
    {
        SingletonFactory<WindowManager>.Ins().SetCameraDepthMaxInOpendWindows(gameObject);
        SetCameraVisible(true);
        SetDefaultWidgetColor(Color.white);

        bool isSetCallback = false;
        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>())
        {
            panel.alpha = 0f;
            TweenAlpha tween = TweenAlpha.Begin(panel.gameObject, PlayGuideConfig.Ins.WorldBossRun_FadeOutDuration, 1f);

            tween.delay = PlayGuideConfig.Ins.WorldBossRun_FadeOutDelay;

            if (isSetCallback == false)
            {
                isSetCallback = true;
                tween.SetOnFinished(NGUIHelper.OneShotEventDelegate(() =>
                {
                    // After the fade, it waits the configured time before running the callback. It
                    // then puts the tint back to black, the colour InitPanel also uses.
                    UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterTimer(PlayGuideConfig.Ins.WorldBossRun_NextEventWaitTime,
                        ()=>
                    {
                        Unity3dHelper.SafeInvoke(callback);
                        SetDefaultWidgetColor(Color.black);
                    });
                }));
            }
        }
    }
    #endregion

}
