using UnityEngine;

/// <summary>
/// Keeps how an effect's particle systems start, so the effect can be hidden and shown again as
/// it first played.
/// </summary>
public class ParticleSystemCachedInitInfo : MonoBehaviour
{
    ParticleSystem[] mParticles;
    float[] mStartSizes;

    void Awake()
    {
        mParticles = GetComponentsInChildren<ParticleSystem>(true);
        mStartSizes = new float[mParticles.Length];
        for (int i = 0; i < mParticles.Length; i++)
        {
            mStartSizes[i] = mParticles[i].startSize;
        }
    }

    public void SetEffectVisible(bool isVisible)
    {
        if (mParticles == null)
        {
            Awake();
        }
        for (int i = 0; i < mParticles.Length; i++)
        {
            mParticles[i].enableEmission = isVisible;
            mParticles[i].Clear();
            if (isVisible)
            {
                mParticles[i].startSize = mStartSizes[i];
                mParticles[i].Play();
            }
        }
    }
}
