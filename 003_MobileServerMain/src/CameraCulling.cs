/*
 * Saves the camera's culling mask in Awake, then switches rendering off (mask 0) or back on;
 * nothing happens without a Camera.
 */
using UnityEngine;

public class CameraCulling : MMBehavior
{
    private Camera mCam;
    private int defaultCullingMask;

    // Use this for initialization
    void Awake()
    {
        mCam = gameObject.GetComponent<Camera>();
        if (mCam == null)
            return;
        defaultCullingMask = mCam.cullingMask;
    }


    public void SetCameraVisible(bool IsVisible)
    {
        if (mCam == null)
            return;

        mCam.cullingMask = IsVisible ? defaultCullingMask : 0;
    }
}
