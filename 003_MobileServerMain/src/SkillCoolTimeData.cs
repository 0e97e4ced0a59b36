/// <summary>
/// A skill slot's cool time: the skill in the slot, the time left and the whole time.
/// </summary>
public class SkillCoolTimeData
{
    private int mSkillTemplateId;
    private float mLeftMilliSeconds;
    private int mTotalMilliSeconds;

    public int GetSkillTemplateId()
    {
        return mSkillTemplateId;
    }

    public bool IsAvaliableSkillTemplateId()
    {
        return mSkillTemplateId != 0;
    }

    public void SetSkillCoolTime(int skillTemplateId, int leftMilliSeconds, int totalMilliSeconds)
    {
        mSkillTemplateId = skillTemplateId;
        mLeftMilliSeconds = leftMilliSeconds;
        mTotalMilliSeconds = totalMilliSeconds;
    }

    public bool IsOnCoolTime()
    {
        return mLeftMilliSeconds > 0f;
    }

    public void DecreaseCoolTime(float deltaSeconds)
    {
        mLeftMilliSeconds = System.Math.Max(0f, mLeftMilliSeconds - deltaSeconds * 1000f);
    }

    // The share of the cool time still to run, 0 when the skill is ready.
    public float GetLeftCoolTimeRatio()
    {
        return mTotalMilliSeconds <= 0 ? 0f : mLeftMilliSeconds / mTotalMilliSeconds;
    }
}
