using System.Collections.Generic;

/// <summary>
/// The achievements waiting to be shown to the user as attained.
/// </summary>
public class AchievementShow : MMBehavior
{
    public Queue<int> PendingAchievementIds = new Queue<int>();

    void Awake()
    {
        StaticClassDataHelper<AchievementShow>.SetStaticClass(this);
    }

    void OnDestroy()
    {
        StaticClassDataHelper<AchievementShow>.Clear();
    }

    public void Clear()
    {
        PendingAchievementIds.Clear();
    }
}
