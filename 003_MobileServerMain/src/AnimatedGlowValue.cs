/*
 * Scrolls the "_flowTex" texture offset from StartOffset toward EndOffset each frame, also in edit
 * mode, on every shared material of this object's renderer. The scroll restarts after
 * AnimationLength of scaled time. A nonzero RepeatCnt stops it after that many passes and leaves
 * the last offset in place.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AnimatedGlowValue : MonoBehaviour {

    public Vector2 Tiling = new Vector2 (0.7f, 0.7f);
    public Vector2 StartOffset = new Vector2 (0.12f, 0.92f);
    public Vector2 EndOffset = new Vector2 (0.12f, -1);
    private float time;

    public int RepeatCnt;
    private int currentRepeatCnt;

    public float TimeScale = 1;
    public float AnimationLength = 1;
    private Renderer cachedRen;

    private Renderer CachedRenderer {
        get {
            if (cachedRen == null) {
                cachedRen = gameObject.GetComponent<Renderer> ();
            }
            return cachedRen;
        }
    }

    void Update () {
        if (CachedRenderer == null) {
            return;
        }
        // A RepeatCnt of zero loops forever.
        if (RepeatCnt != 0 && currentRepeatCnt >= RepeatCnt) {
            return;
        }
        time += Time.smoothDeltaTime * TimeScale;
        if (time >= AnimationLength) {
            currentRepeatCnt++;
            if (RepeatCnt != 0 && currentRepeatCnt >= RepeatCnt) {
                return;
            }
            // Keeping the overshoot preserves timing: time 1.05 with length 1 wraps to 0.05.
            time = (time - AnimationLength);
        }
        foreach (Material aMaterial in CachedRenderer.sharedMaterials) {
            // Vector2.Lerp clamps time to 0..1.
            aMaterial.SetTextureOffset ("_flowTex", Vector2.Lerp (StartOffset, EndOffset, time));
            aMaterial.SetTextureScale ("_flowTex", Tiling);
        }
    }
}
