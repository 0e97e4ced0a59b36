using System.Collections.Generic;

/// <summary>
/// The heroes whose skill the user has asked to cast, in the order asked.
/// </summary>
public class RequestUseSkill
{
    public Queue<HERO_POS> RequestedHeroPos = new Queue<HERO_POS>();

    public bool HasRequestedSkill()
    {
        return RequestedHeroPos.Count > 0;
    }
}
