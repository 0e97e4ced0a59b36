public static class EffectConfig
{
    /// <summary>
    /// Upper bound in seconds, shared by every effect, on the total time an effect may run.
    /// </summary>
    public const float MAX_TOTAL_EFFECT_TIME = 1f;   // NOTE : 모든 이펙트 최대 총 시간.
}
