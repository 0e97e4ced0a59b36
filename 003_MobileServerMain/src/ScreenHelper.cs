/*
 * Captures the screen size once during hold-data initialization, forced to landscape, and derives
 * UI positions and sizes as fixed fractions of that rectangle. Until InitializeHoldData runs,
 * windowRect keeps its default all-zero value, so every getter returns 0. The size is not re-read
 * later, so a resize or rotation after initialization is not reflected.
 */
using UnityEngine;

public class ScreenHelper : HoldData
{
    private Rect windowRect;

    public ScreenHelper()
    {
    }

    public override void InitializeHoldData()
    {
        // The guard makes repeated initialization keep the first captured size.
        if (!HoldDataInited)
        {
            int w = Screen.width;
            int h = Screen.height;

            // 한글 컨트롤러는 가로형이기에, 무조건 w이 h보다 높도록.
            if (w < h)
            {
                // 스왑.
                int temp_val = w;
                w = h;
                h = temp_val;
            }

            // For example, a 1080x1920 portrait screen is stored as 1920 wide by 1080 high.
            windowRect = new Rect(0.0f, 0.0f, w, h);
        }

        HoldDataInited = true;
    }

    public float GetScreenWidth()
    {
        return windowRect.width;
    }

    public float GetScreenHeight()
    {
        return windowRect.height;
    }

    private float CalcScreenXPos(float xRatio)
    {
        // An out-of-range ratio is treated as 1.0, so 1.5 gives the full width rather than a point
        // off screen.
        if (xRatio < 0.0f || xRatio > 1.0f)
            xRatio = 1.0f;

        return xRatio * windowRect.width;
    }

    private float CalcScreenYPos(float yRatio)
    {
        if (yRatio < 0.0f || yRatio > 1.0f)
            yRatio = 1.0f;

        return yRatio * windowRect.height;
    }

    public float GetUILeftButtonXPosBegin()
    {
        return 0.01f * windowRect.width;
    }
    public float GetUILeftButtonYPosBegin()
    {
        return 0.1f * windowRect.height;
    }
    public float GetUICenterButtonXPosBegin()
    {
        return 0.4f * windowRect.width;
    }
    public float GetUICenterButtonYPosBegin()
    {
        return 0.85f * windowRect.height;
    }
    public float GetUIRightButtonXPosBegin()
    {
        return 0.8f * windowRect.width;
    }
    public float GetUIRightButtonYPosBegin()
    {
        return 0.1f * windowRect.height;
    }
    public float GetUIRightCenterButtonYPosBegin()
    {
        return 0.5f * windowRect.height;
    }

    public float GetUIButtonWidth(EButtonWidth widthType)
    {
        switch (widthType)
        {
            // On a 1920-wide screen this gives 96 for short, 384 for long, and 288 for any other
            // width type.
            case EButtonWidth.EBW_SHORT: { return 0.05f * windowRect.width; }
            case EButtonWidth.EBW_LONG: { return 0.2f * windowRect.width; }
        }

        return 0.15f * windowRect.width;
    }
    public float GetUIButtonHeight(EButtonHeight heightType)
    {
        switch (heightType)
        {
            // On a 1080-high screen this gives 280.8 for long and 140.4 for any other height type.
            case EButtonHeight.EBH_LONG: { return 0.26f * windowRect.height; }
        }

        return 0.13f * windowRect.height;
    }

    public float GetUIButtonIntervalWidth()
    {
        // This gap is proportional to each axis, so it is not square unless the screen is.
        return 0.02f * windowRect.width;
    }
    public float GetUIButtonIntervalHeight()
    {
        return 0.02f * windowRect.height;
    }
}
