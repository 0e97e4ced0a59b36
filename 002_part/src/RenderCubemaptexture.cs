[global::System.Serializable]
public partial class RenderCubemaptexture : global::UnityEngine.MonoBehaviour {
    public RenderCubemaptexture() => cubemapSize = 128;
    /// <summary>
    /// 63 sets all six face bits, so every cubemap face renders at startup.
    /// </summary>
    public virtual void Start() => UpdateCubemap(63);
    public virtual void LateUpdate() {
        if (oneFacePerFrame) {
            int faceIndex = global::UnityEngine.Time.frameCount % 6;
            // Frame 14 gives face 2 and mask 4, so each face refreshes once every six frames.
            int mask = 1 << faceIndex;
            UpdateCubemap(mask);
        } else UpdateCubemap(63);
    }
    public virtual void UpdateCubemap(int faceMask) => cam.RenderToCubemap(cube, faceMask);
    public virtual void OnDisable() {
    }
}
